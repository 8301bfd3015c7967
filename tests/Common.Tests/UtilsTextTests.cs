/*
 * Fixes the expected output of the hashing, Base64, hex-text, regex, length, URL-encoding and
 * BOM-detection helpers in Utils. The BOM fact rewrites one temporary file for each case and
 * deletes it in finally. Afterwards it checks that the deleted path throws FileNotFoundException.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Common.HelperClass;
using Xunit;

namespace Common.Tests
{
    public class UtilsTextTests
    {
        [Fact]
        public void Sha1AndBase64()
        {
            // SHA1_Encrypt returns 40 lowercase hex digits.
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Utils.SHA1_Encrypt("abc"));
            Assert.Equal("YWI=", Utils.Base64Encode("ab"));
            Assert.Equal("5Lit", Utils.Base64Encode("中"));
            // Null passes through as null and an empty string as empty.
            Assert.Null(Utils.Base64Encode(null));
            Assert.Equal("", Utils.Base64Encode(""));
        }

        [Fact]
        public void HexTextConversions()
        {
            // Expected outputs for one Latin and one CJK character; null stays null.
            Assert.Equal("650041", "A".ToUnicodeString());
            Assert.Equal("134e2d", "中".ToUnicodeString());
            Assert.Null(((string)null).ToUnicodeString());

            // Spaces or dashes separate two-digit hex groups, a doubled space adds a NUL
            // character, and a non-hex digit throws FormatException.
            Assert.Equal("AB", "41 42".FromUnicodeString());
            Assert.Equal("A\0B", "41  42".FromUnicodeString());
            Assert.Equal("ABC", "41-42-43".FromUnicodeString());
            Assert.Throws<FormatException>(() => "4G".FromUnicodeString());

            // Four hex digits make one character. Empty input gives null, and "041" throws exactly
            // System.Exception, since Assert.Throws matches the exact type.
            Assert.Equal("AB", Utils.UnicodeToUTF8("00410042"));
            Assert.Null(Utils.UnicodeToUTF8(""));
            Assert.Throws<Exception>(() => Utils.UnicodeToUTF8("041"));
        }

        [Fact]
        public void RegexExtraction()
        {
            // GetRegex returns the first match, or null when nothing matches or the input is
            // empty.
            Assert.Equal("12", Utils.GetRegex("id=12&id=34", new Regex(@"\d+")));
            Assert.Null(Utils.GetRegex("id=", new Regex(@"\d+")));
            Assert.Null(Utils.GetRegex("", new Regex(@"\d+")));

            // The third argument picks the match: 1 gives the second, an index past the end gives
            // "", and a negative index gives null.
            Assert.Equal("34", Utils.GetRegexTmall("id=12&id=34", @"\d+", 1));
            Assert.Equal("", Utils.GetRegexTmall("id=12&id=34", @"\d+", 2));
            Assert.Equal("", Utils.GetRegexTmall("id=", @"\d+", 0));
            Assert.Null(Utils.GetRegexTmall("id=12", @"\d+", -1));
            Assert.Equal("a b", Utils.GetRegexTmall("a b", @"a\ b", 0));
        }

        [Fact]
        public void StringLengthCountsAnsiBytes()
        {
            // Counts bytes in the ANSI encoding; null throws NullReferenceException rather than
            // returning 0.
            Assert.Equal(3, Utils.GetStringLength("abc"));
            Assert.Throws<NullReferenceException>(() => Utils.GetStringLength(null));
        }

        [Fact]
        public void UrlEncoding()
        {
            // In the expected result the space becomes + and = is removed; null gives an empty
            // string.
            Assert.Equal("a+bc", "a b=c".URLEn());
            Assert.Equal("", ((string)null).URLEn());
            // Escapes use the GB2312 bytes in lowercase hex, and = is removed here too.
            Assert.Equal("%d6%d0a", "中=a".URLGB2312En());
            // + becomes a space and the UTF-8 escapes decode; the literal leading = is dropped
            // while %3d decodes to =.
            Assert.Equal("a b中=", "=a+b%e4%b8%ad%3d".URLDe());
            Assert.Equal("", ((string)null).URLDe());
        }

        [Fact]
        public void EncodingFromBom()
        {
            string file = Path.GetTempFileName();
            try
            {
                Assert.Equal(Encoding.UTF8, EncodingOf(file, 0xEF, 0xBB, 0xBF));
                Assert.Equal(Encoding.BigEndianUnicode, EncodingOf(file, 0xFE, 0xFF));
                Assert.Equal(Encoding.Unicode, EncodingOf(file, 0xFF, 0xFE));
                // Bytes that form no known BOM, including a single EF byte, fall back to
                // Encoding.Default.
                Assert.Equal(Encoding.Default, EncodingOf(file, 0xFF, 0xFF));
                Assert.Equal(Encoding.Default, EncodingOf(file, (byte)'a', (byte)'b'));
                Assert.Equal(Encoding.Default, EncodingOf(file, 0xEF));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Throws<FileNotFoundException>(() => Utils.GetEncoding(file));
        }

        /// <summary>
        /// Overwrites the shared temporary file with the given bytes, then asks GetEncoding about
        /// it.
        /// </summary>
        private static Encoding EncodingOf(string file, params byte[] bytes)
        {
            File.WriteAllBytes(file, bytes);
            return Utils.GetEncoding(file);
        }
    }
}
