/*
 * Static helpers used across the program: text-to-hex conversions, Base64, regex extraction, SHA1
 * and MD5 hex digests, GMT and millisecond timestamp conversion, lenient number parsing and URL
 * encoding, most written as string extension methods. A second group calls WinINet through
 * P/Invoke to read the cookies for a URL and write each one back with an empty value, and deletes
 * matching files from the IE cache folder. Between calls the methods keep no state except the
 * public isLogin flag, which nothing here reads. Several helpers catch exceptions and return a
 * fallback such as today's date, 0 or an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.IO;
using System.Web;
using Microsoft.Win32;

namespace Common.HelperClass
{
    public static class Utils
    {
        /// <summary>
        /// 是否已登录
        /// </summary>
        public static bool isLogin = false;

        #region 转换字符串
        /// <summary>
        /// 转换字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToUnicodeString(this string str)
        {


            // Null and empty input is returned unchanged, not converted.
            if (string.IsNullOrEmpty(str))
                return str;
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                // val is the code in hex with leading zeros removed; for code 0 it becomes empty,
                // and the padding below still gives "0000".
                string val = Convert.ToString((int)c, 16).TrimStart(new char[] { '0' });
                // Each char becomes six characters: the last two digits of its decimal code,
                // zero-padded, then its hex code padded to four digits. 'A' (65, hex 41) gives
                // "65" + "0041" = "650041"; a char with code 7 gives "07" + "0007".
                string rv = string.Format("{0}{1}", string.Format("00{0}", Convert.ToString((int)c)).Substring(Convert.ToString((int)c).Length, 2), string.Format("0000{0}", val).Substring(val.Length, 4));
                sb.Append(rv);
            }
            return sb.ToString();
        }
        #endregion

        #region 字符串转换成UNICODE
        /// <summary>
        /// 字符串转换成UNICODE
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string FromUnicodeString(this string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;

            // Dash-separated input is accepted only when it has no space: "41-42" becomes "41 42"
            // and decodes to "AB".
            if (str.IndexOf(@" ") == -1)
            {
                str = str.Replace(@"-", @" ");
            }
            string[] ss = str.Trim().Split(new char[] { ' ' });
            char[] c = new char[ss.Length];
            for (int i = 0; i < ss.Length; ++i)
            {
                // The array has one slot per token, so an empty token from repeated spaces leaves
                // a '\0' char in the result; a token that is not hex throws FormatException.
                if (!string.IsNullOrEmpty(ss[i]))
                    c[i] = (char)Convert.ToInt32(ss[i], 16);
            }
            return new string(c);
        }

        #endregion

        #region Base64编码

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Base64Encode(string str)
        {
            // Null and empty input is returned as is.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            else
            {
                try
                {
                    // Text is encoded as UTF-8 before Base64, so "ab" becomes "YWI=" and each
                    // non-ASCII char takes more than one byte.
                    byte[] encbuff = System.Text.Encoding.UTF8.GetBytes(str);
                    return Convert.ToBase64String(encbuff);
                }
                catch (Exception ex)
                {
                    // The rethrown plain Exception carries the prefix joined to the inner message,
                    // but the original exception is not attached as InnerException.
                    throw new Exception("Error in base64Encode" + ex.Message);
                }
            }
        }
        #endregion

        #region 按照正则表达式获取内容
        /// <summary>
        /// 按照正则表达式获取内容
        /// </summary>
        /// <param name="content">文本内容</param>
        /// <param name="reg">正则表达式</param>
        /// <returns>匹配字符串</returns>
        public static string GetRegex(string content, Regex reg)
        {
            // Null or empty content returns null; otherwise only the first match's text is
            // returned, or null when nothing matches.
            if (content == null || content == "") return null;
            if (content.Length <= 0) return null;

            Match match = reg.Match(content);
            if (match.Success)
                return match.Value;

            return null;
        }

        /// <summary>
        /// 按正则表达式获取匹配的内容
        /// </summary>
        /// <param name="content">文本内容</param>
        /// <param name="reg">正则表达式字符串</param>
        /// <param name="matchIndex">匹配的位置</param>
        /// <returns>匹配字符串</returns>
        public static string GetRegexTmall(string content, string reg, int matchIndex)
        {
            // A negative index or empty content returns null, while no match or an index past the
            // last match returns String.Empty, so callers see two different "not found" values.
            if (matchIndex < 0) return null;
            if (content == null || content == "") return null;
            if (content.Length <= 0) return null;

            // The pattern is built on every call with IgnorePatternWhitespace, so unescaped spaces
            // in reg are ignored and must be escaped to match.
            Regex regex = new Regex(reg, RegexOptions.IgnorePatternWhitespace);
            MatchCollection matches = regex.Matches(content);

            if (matches.Count > 0)
            {
                // With three matches, index 2 returns the third match and index 3 returns an empty
                // string.
                if (matches.Count <= matchIndex) return String.Empty;
                // With a single match the check above has already forced matchIndex to 0, so this
                // branch returns the same value as the general one.
                if (matches.Count == 1)
                {
                    return matches[0].Value;
                }
                else
                {
                    return matches[matchIndex].Value;
                }
            }

            return String.Empty;
        }

        #endregion

        #region SHA1 加密
        /// <summary>
        /// SHA1 加密
        /// </summary>
        /// <param name="Source_String"></param>
        /// <returns></returns>
        public static string SHA1_Encrypt(string Source_String)
        {
            // Bytes come from Encoding.Default, so the digest of non-ASCII text depends on the
            // machine's default encoding; the result is 40 lowercase hex chars.
            byte[] StrRes = Encoding.Default.GetBytes(Source_String);
            HashAlgorithm iSHA = new SHA1CryptoServiceProvider();
            StrRes = iSHA.ComputeHash(StrRes);
            StringBuilder EnText = new StringBuilder();
            foreach (byte iByte in StrRes)
            {
                EnText.AppendFormat("{0:x2}", iByte);
            }
            return EnText.ToString();
        }
        #endregion

        #region NTP
        /// <summary>
        /// 转NTP格式
        /// </summary>
        /// <param name="gmt"></param>
        /// <returns></returns>
        public static DateTime GMT2Local(string gmt)
        {
            // The current time is the fallback, and the early returns below hand it back with its
            // time of day and without the local-time conversion at the end.
            DateTime dt = DateTime.Now;
            try
            {
                string pattern = "";

                // Input shorter than seven characters returns the current time unchanged.
                if (gmt == null || gmt == string.Empty || gmt.Length < 7)
                    return dt;

                // Offset form: every "+0" is removed and the rest must parse as a whole number of
                // hours added to now, e.g. "+0000008" becomes "000008", so now plus 8 hours; text
                // that does not parse goes to the catch.
                if (gmt.IndexOf("+0") != -1)
                {
                    gmt = gmt.Replace("+0", "");
                    int i = int.Parse(gmt);
                    dt = dt.AddHours(i);
                    return dt;
                }

                // Same for "-0", subtracting the hours; this branch is reached only when no "+0"
                // is present.
                if (gmt.IndexOf("-0") != -1)
                {
                    gmt = gmt.Replace("-0", "");
                    int i = int.Parse(gmt);
                    dt = dt.AddHours(-i);
                    return dt;

                }

                // The first three letters must be an English day abbreviation; anything else
                // leaves pattern empty, ParseExact throws and the catch yields today's date.
                switch (gmt.Substring(0, 3))
                {
                    case "Mon":
                        pattern = "dd MMM yyyy HH:mm:ss"; // 11 Sep 2005 04:56:40
                        break;
                    case "Tue":
                        pattern = "dd MMM yyyy HH:mm:ss"; // 11 Sep 2005 04:56:40
                        break;
                    case "Wed":
                        pattern = "dd MMM yyyy HH:mm:ss"; // 11 Sep 2005 04:56:40
                        break;
                    case "Thu":
                        pattern = "dd MMM yyyy HH:mm:ss"; // 11 Sep 2005 04:56:40
                        break;
                    case "Fri":
                        pattern = "dd MMM yyyy HH:mm:ss"; // 11 Sep 2005 04:56:40
                        break;
                    case "Sat":
                        pattern = "dd MMM yyyy HH:mm:ss"; // 11 Sep 2005 04:56:40
                        break;
                    case "Sun":
                        pattern = "dd MMM yyyy HH:mm:ss"; // 11 Sep 2005 04:56:40
                        break;
                }


                // Skips the day name plus comma and space (five chars) and keeps exactly twenty
                // chars, the length of the date-time part; shorter input throws
                // ArgumentOutOfRangeException, which is caught below.
                gmt = gmt.Substring("Sun, ".Length,
                                 "11 Sep 2005 04:56:40".Length);

                // InvariantCulture lets English month abbreviations parse whatever the machine's
                // culture; the parsed value has Unspecified kind, which ToLocalTime treats as UTC.
                dt = DateTime.ParseExact(gmt, pattern, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }

            // Any exception above is swallowed and falls back to today's date. A parsed GMT time is
            // turned into local time before the time of day is dropped.
            return dt.ToLocalTime().Date;
        }
        #endregion

        #region GetTimeStamp
        /// <summary>
        /// 获得Unix时间戳   
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Passes the local current time; the overload converts it to UTC, so the result does
            // not depend on the machine's time zone.
            return GetTimeStamp(DateTime.Now);
        }
        /// <summary>
        /// 获得Unix时间戳   
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp(DateTime time)
        {
            // 621355968000000000 is the tick count of 1970-01-01. Dividing by TicksPerMillisecond
            // turns 100 ns ticks into milliseconds, so one second past the epoch gives "1000". The
            // time is converted to UTC first.
            return ((time.ToUniversalTime().Ticks - 621355968000000000) / TimeSpan.TicksPerMillisecond).ToString();
        }

        /// <summary>
        /// 获得时间戳转为c#时间  
        /// </summary>
        /// <returns></returns>
        public static DateTime GetTime(string timeStamp)
        {
            // The epoch is UTC midnight; the result is shifted into the machine's time zone.
            DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // Appending four zeros multiplies by 10,000, the ticks in one millisecond, so the
            // input is read as milliseconds as GetTimeStamp produces: "1000" becomes 10,000,000
            // ticks, one second. Non-numeric text throws FormatException and too many digits
            // overflow long.
            long lTime = long.Parse(timeStamp + "0000");

            TimeSpan toNow = new TimeSpan(lTime);

            return dtStart.Add(toNow).ToLocalTime();

        }

        #endregion

        #region 获取文本长度
        /// <summary>
        /// 获取文本长度
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int GetStringLength(string text)
        {

            int strlen = text.Length;
            int alllen = System.Text.Encoding.Default.GetByteCount(text);
            // Each char counts one, plus half of the extra bytes Encoding.Default gives the text.
            // If that encoding uses two bytes per Chinese char, "中文" has 2 chars and 4 bytes, so
            // (4-2)/2+2 = 3; pure ASCII text gives its plain length. Null text throws.
            return (alllen - strlen) / 2 + strlen;

        }
        #endregion

        #region UnicodeToUTF8
        /// <summary>
        /// UnicodeToUTF8
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string UnicodeToUTF8(string str)
        {
            // Null or empty returns null; a length not divisible by four throws a bare Exception.
            if (str == null || str.Length == 0) return null;
            if (str.Length % 4 != 0) throw new Exception();
            char[] dstcode = new char[str.Length / 4];

            for (int i = 0, len = str.Length / 4; i < len; i++)
            {
                // Each four-char group is read as a hex UTF-16 code unit: "00410042" gives "AB"; a
                // non-hex group throws FormatException.
                dstcode[i] = (char)Convert.ToInt32(str.Substring(i * 4, 4), 16);
            }
            return new string(dstcode);
        }
        #endregion

        #region 字符串转int

        /// <summary>
        /// 字符串转int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int StrToInt(string str, int defaultNum)
        {
            int num = defaultNum;

            // The default is used only for null or empty input; other text that is not an integer
            // still throws from int.Parse.
            if (str == null || str == "")
            {
                return num;
            }
            else if (str.IndexOf('.') > -1)
            {
                // Only the digits before the first '.' are parsed, so "12.9" gives 12 and "-3.7"
                // gives -3; ".5" leaves an empty string and throws.
                num = int.Parse(str.Substring(0, str.IndexOf('.')));
            }
            else
            {
                num = int.Parse(str);
            }

            return num;
        }

        /// <summary>
        /// 字符串转Long
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static long StrToLong(string str, long defaultNum)
        {
            long num = defaultNum;

            if (str == null || str == "")
            {
                return num;
            }
            else if (str.IndexOf('.') > -1)
            {
                // Same truncation for long: "9.99" gives 9.
                num = long.Parse(str.Substring(0, str.IndexOf('.')));
            }
            else
            {
                num = long.Parse(str);
            }


            return num;
        }


        #endregion

        #region 清除Cookie
        /// <summary>
        /// Reads the cookie string for a URL into a buffer the caller sizes; lpdwSize goes in as
        /// the buffer size and comes back set by the API.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetCookieEx", CharSet = CharSet.Auto, SetLastError = true)]
        private extern static bool InternetGetCookieEx(string lpszUrlName,
                string lpszCookieName, System.Text.StringBuilder lpszCookieData, ref uint lpdwSize, int dwFlags, IntPtr lpReserved);
        /// <summary>
        /// Writes one cookie for a URL; the cleaning methods below call it with an empty value for
        /// each name they find.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetSetCookieEx", CharSet = CharSet.Auto, SetLastError = true)]
        private extern static int InternetSetCookieEx(string lpszURL,
        string lpszCookieName, string lpszCookieData, Int32 dwFlags, IntPtr dwReserved);
        /// <summary>
        /// 清除Cookie
        /// </summary>
        public static void ClearCookie()
        {
        }
        /// <summary>
        /// 获取文件编码
        /// </summary>
        /// <returns></returns>
        public static Encoding GetEncoding(string filePath)
        {
            // The system default encoding is returned for files under two bytes long and for any
            // first two bytes that match none of the marks below.
            Encoding r = Encoding.Default;
            System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
            Byte[] buffer = br.ReadBytes(2);
            // Only two bytes are read; byte-order marks start with 0xEF, 0xFE or 0xFF, so a lower
            // first byte skips the checks. UTF-8 is chosen on EF BB without looking at a third
            // byte.
            if (buffer.Length >= 2 && buffer[0] >= 0xEF)
            {
                if (buffer[0] == 0xEF && buffer[1] == 0xBB)
                {
                    r = Encoding.UTF8;
                }
                else if (buffer[0] == 0xFE && buffer[1] == 0xFF)
                {
                    r = Encoding.BigEndianUnicode;
                }
                else if (buffer[0] == 0xFF && buffer[1] == 0xFE)
                {
                    r = Encoding.Unicode;
                }
                else
                {
                    r = Encoding.Default;
                }
            }
            br.Close();
            fs.Close();
            return r;
        }
        /// <summary>
        /// WinINet flag that makes InternetGetCookieEx include HttpOnly cookies in the returned
        /// string.
        /// </summary>
        const int INTERNET_COOKIE_HTTPONLY = 0x00002000;
        public static bool CleanCookies(String URLStr, int ExType)
        {
            int bufSize = 1024;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(bufSize);
            // Tries buffers of 1024, 2048 and 3072 chars; the first successful read is processed
            // and ends the loop, and if all three fail nothing is changed. The method returns true
            // either way.
            for (int i = 1; i < 4; i++)
            {
                bufSize = 1024 * i;
                sb = new System.Text.StringBuilder(bufSize);
                uint size = (uint)sb.Capacity;
                bool bRet = InternetGetCookieEx(URLStr, null, sb, ref size, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero);
                if (bRet)
                {
                    String cookiesstr = sb.ToString();
                    // Cookie text looks like "a=1; b=2": splitting on ';' and cutting at the first
                    // '=' gives the names "a" and " b", trimmed before use, and parts with no '='
                    // are skipped.
                    String[] acookies = cookiesstr.Split(new Char[] { ';' });
                    for (int j = 0; j < acookies.Length; j++)
                    {
                        int cpos = acookies[j].IndexOf("=");
                        if (cpos == -1) continue;
                        String cookiename = acookies[j].Substring(0, cpos);
                        if (cookiename.Trim().Length > 0)
                        {
                            // Each name is written back for the same URL with an empty value and
                            // no flags.
                            InternetSetCookieEx(URLStr, cookiename.Trim(), "", 0, IntPtr.Zero);
                        }
                    }

                    break;

                }
            }
            return true;
        }
        /// <summary>
        /// Reads the cookies for "about:blank" and writes each name, with an empty value, under a
        /// fixed site URL instead of the one read. Returns true after the first successful read and
        /// false when all three buffer sizes fail.
        /// </summary>
        public static bool CleanCookies()
        {
            for (int i = 1; i < 4; i++)
            {
                String URLStr = "about:blank";
                int bufSize = 1024 * i;
                System.Text.StringBuilder sb = new System.Text.StringBuilder(bufSize);
                uint size = (uint)sb.Capacity;
                bool bRet = InternetGetCookieEx(URLStr, null, sb, ref size, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero);
                if (bRet)
                {
                    String cookiesstr = sb.ToString();
                    String[] acookies = cookiesstr.Split(new Char[] { ';' });
                    for (int j = 0; j < acookies.Length; j++)
                    {
                        int cpos = acookies[j].IndexOf("=");
                        if (cpos == -1) continue;
                        String cookiename = acookies[j].Substring(0, cpos);
                        if (cookiename.Trim().Length > 0)
                        {
                            InternetSetCookieEx("http://www.sina.com.cn/", cookiename.Trim(), "", 0, IntPtr.Zero);
                        }
                    }

                    return true;

                }
            }
            return false;
        }

        private static bool SetIECookies(string a, string p)
        {
            return true;
        }

        public static void ClearIECookie()//清除历史信息
        {
            // Any failure, such as a missing registry key (fkey null), a missing folder or a
            // locked file, is swallowed, and files not yet reached are left in place.
            try
            {
                // The cache folder comes from CachePath under HKCU, with variables such as
                // %USERPROFILE% expanded, and falls back to a fixed per-user folder when the value
                // is missing or the folder does not exist.
                string strSubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\5.0\Cache\Content";
                RegistryKey regKey = Registry.CurrentUser;
                RegistryKey fkey = regKey.OpenSubKey(strSubKey);

                string path = "";
                if (fkey.GetValue("CachePath") != null)
                {
                    path = Environment.ExpandEnvironmentVariables(fkey.GetValue("CachePath").ToString());
                }
                else
                {
                    path = "C:\\Documents and Settings\\" + System.Environment.UserName + "\\Local Settings\\Temporary Internet Files\\";
                }
                if (!Directory.Exists(path))
                {
                    path = "C:\\Documents and Settings\\" + System.Environment.UserName + "\\Local Settings\\Temporary Internet Files\\";
                }


                // Deletes each file whose name starts with a fixed host-name prefix, then each
                // file whose name contains "@c"; only the top folder is searched, not its
                // subfolders.
                string[] filelist = Directory.GetFiles(path, "www.dim.com.cn*");

                if (filelist.Length >= 1)
                {
                    foreach (string file in filelist)
                    {
                        File.Delete(file);
                    }
                }

                string[] filelist2 = Directory.GetFiles(path, "*@c*");
                if (filelist2.Length >= 1)
                {
                    foreach (string f in filelist2)
                    {
                        File.Delete(f);
                    }
                }
            }
            catch
            { }
        }
        #endregion

        #region 获取Cookie
        /// <summary>
        /// 获取Cookie
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetCookies(string url)
        {
            // The buffer holds up to 8191 chars; the call's result is not checked, so the method
            // returns whatever text the API put in the buffer, which may be empty.
            int bufSize = 8191;
            StringBuilder sb = new StringBuilder(bufSize);
            uint size = (uint)sb.Capacity;
            InternetGetCookieEx(url, null, sb, ref size, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero);
            return sb.ToString();
        }
        #endregion

        #region GetRandomNumber

        /// <summary>
        /// 获得指定范围内的随机数
        /// </summary>
        /// <param name="min">区间最小值</param>
        /// <param name="max">区间最大值</param>
        /// <returns></returns>
        public static int GetRandomNumber(int min, int max)
        {
            // A new Random is seeded on each call from min*max, the clock ticks cut to int and a
            // fresh GUID's hash; overflow wraps silently, and the GUID makes two calls in the same
            // tick unlikely to share a seed.
            Random r = new Random(min * max * (int)DateTime.Now.Ticks + Guid.NewGuid().ToString().GetHashCode());
            // max is exclusive: (1, 6) returns 1 to 5; min equal to max returns min, and min
            // greater than max throws ArgumentOutOfRangeException.
            return r.Next(min, max);
        }

        #endregion

        #region URLEn

        /// <summary>
        /// URL转码
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string URLEn(this string key)
        {
            // Concatenating with "" turns null into an empty string, so null input returns ""
            // instead of throwing.
            key = String.Concat("", key);

            if (string.IsNullOrEmpty(key))
                return key;

            // Every '=' is removed before UTF-8 URL encoding, so "a=b c" becomes "ab+c".
            key = key.Replace("=", "");

            return HttpUtility.UrlEncode(key);
        }

        #endregion

        #region

        /// <summary>
        /// 把String 类型的数据转成 double
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static double ConvertToDouble(this string v)
        {
            double result = 0;

            // Parses with the current culture, so the decimal separator depends on the machine;
            // null or malformed text gives 0.
            try { result = double.Parse(v); }
            catch { }

            return result;
        }

        #endregion

        #region URLGB2312En

        /// <summary>
        /// URLGB2312En
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string URLGB2312En(this string key)
        {
            key = String.Concat("", key);

            if (string.IsNullOrEmpty(key))
                return key;

            key = key.Replace("=", "");
            // Same as URLEn, except that bytes come from the GB2312 code page, so each Chinese
            // character becomes two %XX escapes.
            return HttpUtility.UrlEncode(key, Encoding.GetEncoding("gb2312"));
        }

        #endregion

        #region 获取字符串的 URLDe
        /// <summary>
        /// 获取字符串的 URLDe
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string URLDe(this string key)
        {
            key = String.Concat("", key);
            if (string.IsNullOrEmpty(key))
                return key;

            // A single leading '=' is dropped before decoding: "=a%20b" gives "a b", and '+' also
            // decodes to a space.
            if (key.StartsWith("="))
                key = key.Substring(1, key.Length - 1);

            return HttpUtility.UrlDecode(key);
        }

        #endregion

        #region 转换成Int类型(不怕出异常)
        /// <summary>
        /// 转换成Int类型(不怕出异常)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ConvertToIntSafe(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            // Only digit chars are kept, so signs and decimal points vanish: "-12.5" becomes "125"
            // and "abc" gives 0.
            str = new string(str.Where(c => char.IsDigit(c)).ToArray());

            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            int result = 0;
            // Digits beyond int range, such as "3000000000", fail TryParse and give 0.
            if (!int.TryParse(str, out result))
            {
                result = 0;
            }
            return result;
        }
        #endregion

        #region 转换成Int64类型(不怕出异常)
        /// <summary>
        /// 转换成Int64类型(不怕出异常)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static long ConvertToInt64Safe(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            str = new string(str.Where(c => char.IsDigit(c)).ToArray());

            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            long result = 0;

            // A digit string above long.MaxValue fails TryParse and returns 0.
            if (long.TryParse(str, out  result))
            {
                return result;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 获取文件md5
        /// <summary>
        /// 获取文件md5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            // The file is opened for reading only. The result is 32 lowercase hex chars.
            FileStream file = new FileStream(fileName, System.IO.FileMode.Open, FileAccess.Read);
            // Same digest steps as BinarySerialize<T>.GetMD5HashFromFile; ComputeHash reads the
            // stream to its end, and a missing file throws when the stream is opened.
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }

            return sb.ToString();
        }
        #endregion
    }
}
