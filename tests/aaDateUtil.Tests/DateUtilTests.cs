/*
 * Fixes culture and local zone in the constructor, which xUnit runs before every test. It then
 * checks DateUtil against fixed inputs: the clock calls against TimeZoneInfo.Local, the
 * format-string classifier and converters, the zone-text parsers, millisecond formatting and
 * millisecond equality, and the assembly's version attributes.
 */
using System;
using System.Globalization;
using System.Reflection;
using ArchestrA.AlarmGrid.Common.Constants;
using ArchestrA.AlarmGrid.Common.Util;
using Xunit;

namespace aaDateUtil.Tests
{
    public class DateUtilTests
    {
        public DateUtilTests()
        {
            // Pin the culture, and on Unix the zone, so results do not depend on the machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Environment.SetEnvironmentVariable("TZ", "Asia/Kolkata");
            // TimeZoneInfo.Local is cached, so without clearing it a zone read before TZ changed
            // would stay in use.
            TimeZoneInfo.ClearCachedData();
        }

        [Fact]
        public void IsDate_TellsDatesFromOtherText()
        {
            Assert.True(DateUtil.IsDate("2026-12-11 08:30:00"));
            Assert.False(DateUtil.IsDate("not a date"));
        }

        [Fact]
        public void Clock_GivesLocalAndUtcTimeAndConvertsUtcToLocal()
        {
            Assert.Equal(DateTimeKind.Local, DateUtil.GetLocalCurrentTime().Kind);
            Assert.Equal(DateTimeKind.Utc, DateUtil.GetUTCCurrentTime().Kind);
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);
            // The two clock reads happen at slightly different moments, and the minute of slack
            // absorbs the gap between them. DateTime subtraction ignores Kind, so what remains is
            // the zone offset.
            Assert.InRange(DateUtil.GetLocalCurrentTime() - DateUtil.GetUTCCurrentTime(),
                offset - TimeSpan.FromMinutes(1), offset + TimeSpan.FromMinutes(1));

            var utc = new DateTime(2026, 1, 15, 12, 0, 0, DateTimeKind.Utc);
            // With the fixed zone on Unix, 12:00 UTC expects 17:30 local.
            Assert.Equal(utc + TimeZoneInfo.Local.GetUtcOffset(utc), DateUtil.ConvertUTCTimeToLocalTime(utc));
        }

        [Fact]
        public void GetCurrentTimeZone_NamesTheMachineZone()
        {
            Assert.Equal(TimeZoneInfo.Local.StandardName, DateUtil.GetCurrentTimeZone());
        }

        /// <summary>
        /// Mixing both styles, as in the third row, expects Error. Whitespace-only text expects
        /// Empty rather than Error.
        /// </summary>
        [Theory]
        [InlineData("%Y-%m-%d %H:%M:%S", TimeFormatType.GalletoFormat)]
        [InlineData("yyyy-MM-dd HH:mm:ss", TimeFormatType.NETFormat)]
        [InlineData("yyyy-%m-%d", TimeFormatType.Error)]
        [InlineData("  ", TimeFormatType.Empty)]
        public void GetFormatType_TellsTheKindOfFormatString(string format, TimeFormatType expected)
        {
            Assert.Equal(expected, DateUtil.GetFormatType(format));
        }

        [Fact]
        public void FormatStrings_ConvertBothWays()
        {
            Assert.Equal("yyyy-MM-dd hh:mm:ss.fff tt", DateUtil.ConvertTimeToNETFormatString("%Y-%m-%d %I:%M:%S.%s %p"));
            // In the reverse direction, the whole long-date run collapses to the single token %#x.
            Assert.Equal("%#x %H:%M", DateUtil.ConvertTimeToWWFormatString("dddd, MMMM dd, yyyy HH:mm"));
        }

        /// <summary>
        /// The gap is signed minutes, for example -(3*60+30) = -210. A bare "(GMT)" gives 0, a
        /// missing name gives empty text, and empty input gives 0 and empty parts.
        /// </summary>
        [Theory]
        [InlineData("(GMT+05:30) Chennai, Kolkata", 330, "GMT+05:30", "Chennai, Kolkata")]
        [InlineData("(GMT-03:30) Newfoundland", -210, "GMT-03:30", "Newfoundland")]
        [InlineData("(GMT) Casablanca", 0, "GMT", "Casablanca")]
        [InlineData("(GMT-05:00)", -300, "GMT-05:00", "")]
        [InlineData("", 0, "", "")]
        public void ZoneText_GivesGapShortZoneAndName(string zone, int gap, string shortZone, string name)
        {
            Assert.Equal(gap, DateUtil.GetTimeGap(zone));
            Assert.Equal(shortZone, DateUtil.GetShortTimeZone(zone));
            Assert.Equal(name, DateUtil.GetTimeZoneString(zone));
        }

        /// <summary>
        /// 90061001 ms splits into 1 day (86400000), 1 h (3600000), 1 min (60000), 1 s and 1 ms,
        /// giving "001 01:01:01.001". Unparsable or empty input expects empty text, not an
        /// exception.
        /// </summary>
        [Theory]
        [InlineData("90061001", "001 01:01:01.001")]
        [InlineData("not a number", "")]
        [InlineData("", "")]
        public void ConvertMSToTimeFormat_GivesDaysHoursMinutesSecondsMilliseconds(string ms, string expected)
        {
            Assert.Equal(expected, DateUtil.ConvertMSToTimeFormat(ms));
        }

        [Fact]
        public void IsDateEqual_ComparesToTheMillisecond()
        {
            var date = new DateTime(2026, 12, 11, 8, 30, 0, 250);
            // One tick is 100 ns, so 250 ms plus a tick still falls in the same millisecond.
            Assert.True(DateUtil.IsDateEqual(date, date.AddTicks(1)));
            Assert.False(DateUtil.IsDateEqual(date, date.AddMilliseconds(1)));
        }

        [Fact]
        public void Assembly_CarriesTheVersionStamp()
        {
            Assembly assembly = typeof(DateUtil).Assembly;
            // All four parts are compared, so changing any versioning constant changes this
            // expectation.
            Assert.Equal(new Version(11, 0, 972, 0), assembly.GetName().Version);
            Assert.Equal("aaDateUtil", assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title);
            Assert.Equal("Zallanex Electric Software, LLC.", assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company);
            Assert.Equal("Release", assembly.GetCustomAttribute<AssemblyConfigurationAttribute>().Configuration);
            Assert.StartsWith("© 2017 Zallanex", assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright);
            Assert.StartsWith("Zallanex Electric, Galleto", assembly.GetCustomAttribute<AssemblyTrademarkAttribute>().Trademark);
        }
    }
}
