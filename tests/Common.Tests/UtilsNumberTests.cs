/*
 * Fixes the expected results of the number, timestamp, date and random helpers in Utils, using
 * fixed inputs. The timestamp facts compare against values built from the same DateTime, so they
 * pass in any time zone.
 */
using System;
using Common.HelperClass;
using Xunit;

namespace Common.Tests
{
    public class UtilsNumberTests
    {
        [Fact]
        public void NumberParsing()
        {
            // StrToInt cuts "12.9" down to 12 and returns the default for null, yet ".5" throws
            // FormatException.
            Assert.Equal(12, Utils.StrToInt("12.9", 5));
            Assert.Equal(-3, Utils.StrToInt("-3", 5));
            Assert.Equal(5, Utils.StrToInt(null, 5));
            Assert.Throws<FormatException>(() => Utils.StrToInt(".5", 5));
            // StrToLong accepts values beyond int's range and also truncates the fraction.
            Assert.Equal(9999999999L, Utils.StrToLong("9999999999.9", 5));
            Assert.Equal(5L, Utils.StrToLong("", 5));

            // Exponent notation parses, while text and null give 0 instead of throwing.
            Assert.Equal(1000d, "1e3".ConvertToDouble());
            Assert.Equal(0d, "abc".ConvertToDouble());
            Assert.Equal(0d, ((string)null).ConvertToDouble());

            // "-12.5" gives 125: the sign and the point are dropped, not parsed. Non-numeric text
            // and values beyond int's range give 0.
            Assert.Equal(125, "-12.5".ConvertToIntSafe());
            Assert.Equal(0, "abc".ConvertToIntSafe());
            Assert.Equal(0, "99999999999".ConvertToIntSafe());
            // The Int64 variant accepts 11 digits, but 20 digits exceed long's maximum of about
            // 9.2e18 and give 0.
            Assert.Equal(99999999999L, "99999999999".ConvertToInt64Safe());
            Assert.Equal(0L, "99999999999999999999".ConvertToInt64Safe());
            Assert.Equal(0L, ((string)null).ConvertToInt64Safe());
        }

        [Fact]
        public void TimeStampAndTimeAreInversesInMilliseconds()
        {
            DateTime time = new DateTime(2020, 5, 6, 7, 8, 9, 123);
            // 1.5 s after the Unix epoch in UTC must give "1500", so stamps are in milliseconds.
            DateTime second = new DateTime(1970, 1, 1, 0, 0, 1, 500, DateTimeKind.Utc);

            Assert.Equal("1500", Utils.GetTimeStamp(second));
            // A local time counts from the same UTC epoch, whatever the machine's time zone.
            Assert.Equal("1500", Utils.GetTimeStamp(second.ToLocalTime()));
            // GetTime returns local time, not UTC.
            Assert.Equal(second.ToLocalTime(), Utils.GetTime("1500"));
            // The round trip keeps the 123 milliseconds.
            Assert.Equal(time, Utils.GetTime(Utils.GetTimeStamp(time)));
            Assert.Throws<FormatException>(() => Utils.GetTime("abc"));
        }

        [Fact]
        public void GmtDateBecomesLocalDate()
        {
            // GMT2Local converts to local time and drops the time of day.
            Assert.Equal(new DateTime(2005, 9, 11, 4, 56, 40, DateTimeKind.Utc).ToLocalTime().Date,
                Utils.GMT2Local("Sun, 11 Sep 2005 04:56:40 GMT"));
        }

        [Fact]
        public void RandomNumberInRange()
        {
            // The upper bound is exclusive: (5, 8) gives 5, 6 or 7.
            for (int i = 0; i < 20; i++)
                Assert.InRange(Utils.GetRandomNumber(5, 8), 5, 7);
            // Equal bounds return that value, and a lower bound above the upper one throws.
            Assert.Equal(3, Utils.GetRandomNumber(3, 3));
            Assert.Throws<ArgumentOutOfRangeException>(() => Utils.GetRandomNumber(5, 1));
        }
    }
}
