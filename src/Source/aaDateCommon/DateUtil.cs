/*
 * Converts between two date/time format-string styles and reads offsets and names out of time zone
 * labels that have a parenthesised prefix. GetFormatType decides which style a string is in by
 * removing the tokens of each style in turn and seeing whether the other style's tokens remain.
 * The two parallel token arrays drive both conversion methods, so they must stay the same length
 * and index-aligned. The remaining helpers parse values with the current culture, read the clock,
 * or format a millisecond count.
 */
using System;
using System.Text.RegularExpressions;

using ArchestrA.AlarmGrid.Common.Constants;



namespace ArchestrA.AlarmGrid.Common.Util
{
	#region Description
	/// <summary>
	/// Class DateUtil documentation.
	/// </summary>
	#endregion
	public class DateUtil 
	{
		public static bool IsDate(string source)
		{
			// Any exception from DateTime.Parse, including on null, counts as "not a date".
			try
			{
				DateTime.Parse(source);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public static DateTime GetLocalCurrentTime()
		{
			return DateTime.Now;
		}


		public static DateTime GetUTCCurrentTime()
		{
			return DateTime.UtcNow;
		}


		public static DateTime ConvertUTCTimeToLocalTime(DateTime utcTime)
		{
			return utcTime.ToLocalTime();
		}


		public static TimeFormatType GetFormatType(string formatString)
		{
			if (formatString.Trim().Length==0)
			{
				return TimeFormatType.Empty;									// empty string
			}

			// A string with no tokens of either style passes the first test and is reported as
			// NETFormat.
			string str = formatString;
			int	length1 = 0;
			int length2 = 0;

			// With the .NET tokens gone, if removing the % tokens shortens nothing, the string
			// held no % tokens. For "%d/%m", the first removal leaves it unchanged and the second
			// leaves "/", so the lengths differ and this test fails.
			str = Regex.Replace (str, @"(MMMM|MMM|MM|dd|yyyy|yy|HH|hh|mm|ss|fff|tt)+"
													, "");
			length1 = str.Length;
            str = Regex.Replace(str, @"((%)[mbBdYyHIMSsp]|%#x)+"
													,"");
			length2 = str.Length;

			if (length2 == length1)
			{
				return TimeFormatType.NETFormat;							//.NET format
			}

			// The mirror test starts again from the original string, so a string mixing both
			// styles fails both tests and is reported as Error.
			str = formatString;

            str = Regex.Replace(str, @"((%)[mbBdYyHIMSsp]|%#x)+"
													,"");
			length1 = str.Length;
			str = Regex.Replace (str, @"(MMMM|MMM|MM|dd|yyyy|yy|HH|hh|mm|ss|fff|tt)+"
														, "");
			length2 = str.Length;

			if (length2 == length1)
			{
				return TimeFormatType.GalletoFormat;						// Galleto format
			}

			return TimeFormatType.Error;									// invalid string

		}
		/// <summary>
		/// Entry i matches NETTimeFormat[i]. Longer tokens come first so that, for example, "MMMM"
		/// is replaced before "MMM" or "MM" can split it.
		/// </summary>
		static string[] GalletoTimeFormat = new string[] {"%#x",
																"%B",
																"%b",
																"%m",
																"%d",
																"%Y",
																"%y",
																"%H",
																"%I",
																"%M",
																"%S",
																"%s",
																"%p"};

		static string[] NETTimeFormat = new string[] {
                                                        "dddd, MMMM dd, yyyy", 
														"MMMM",
														"MMM",
														"MM",
														"dd",
														"yyyy",
														"yy",
														"HH",
														"hh",
														"mm",
														"ss",
                                                        "fff",
														"tt",
                                                        };

		/// <summary>
		/// Replacements run in array order, so "%B" becomes "MMMM" and "%#x" becomes the long date
		/// pattern.
		/// </summary>
		public static string ConvertTimeToNETFormatString(string galletoFormatString)
		{
			string ret = galletoFormatString;

			for (int i = 0 ; i < GalletoTimeFormat.Length ; i++ )
			{
				ret = ret.Replace(GalletoTimeFormat[i],NETTimeFormat[i]);
			}

			return ret;

		}

		public static string ConvertTimeToWWFormatString(string netFormatString)
		{
			string ret = netFormatString;

			for (int i = 0 ; i < GalletoTimeFormat.Length ; i++ )
			{
				ret = ret.Replace(NETTimeFormat[i],GalletoTimeFormat[i]);
			}

			return ret;

		}

		/// <summary>
		/// Expects labels shaped like "(GMT+05:30) Chennai", where ')' is at index 10. "+05" gives
		/// 300, and "+" joined with "30" gives 30, for 330 minutes. With "-03:30", both parts are
		/// negative, giving -210.
		/// </summary>
		public static int GetTimeGap(string timeZone)
		{
			if (timeZone.Length == 0)
			{
				return 0;
			}

			string tz = timeZone.Trim();

			int p = 0;

			p = tz.IndexOf(')');

			// A ')' at index 4 means the label is bare "(GMT)".
			if (p == 4)										// "GMT"
			{
				return 0;
			}

			return int.Parse(tz.Substring(4,3))*60 + int.Parse(tz.Substring(4,1) + tz.Substring(p-2,2));

		}

		public static string GetShortTimeZone(string timeZone)
		{
			if (timeZone.Length == 0)
			{
				return "";
			}

			string tz = timeZone.Trim();

			int p = 0;

			p = tz.IndexOf(')');

			if (p == 4)									// "GMT"
			{
				return "GMT";
			}

			// For "(GMT+05:30) Chennai" this returns "GMT+05:30".
			return tz.Substring(1,p-1);

		}

		public static string GetTimeZoneString(string timeZone)
		{
			if (timeZone.Length == 0)
			{
				return "";
			}

			string tz = timeZone.Trim();

			int p = 0;

			p = tz.IndexOf(')');

			// When nothing follows ')', the result is an empty string. When there is no ')', p is
			// -1 and the whole trimmed label is returned.
			if (tz.Length <= p+1) 
			{
				return "";			// fix bug 30237
			}

			return tz.Substring(p+1,tz.Length-p-1).Trim();

		}

		public static string GetCurrentTimeZone()
		{
			return TimeZone.CurrentTimeZone.StandardName;
		}

		static public string ConvertMSToTimeFormat(string ms)
		{
			long milliseconds = 0;
			
			// Text that is not a whole number yields an empty string.
			if(!long.TryParse(ms, out milliseconds))
			{
				return "";
			}
			
			long Day;		// 24*60*60*1000
			long Hour;		// 60*60*1000
			long Min;		// 60*1000
			long Sec;		// 1000

			Day   = 24*60*60*1000;
			Hour  =    60*60*1000;
			Min   =       60*1000;
			Sec   =          1000;

			long rem;

			long days = milliseconds / Day;

			//	remove day

			rem = (milliseconds - days*Day);
			long hours = rem / Hour;

			//	remove day + hour

			rem = (milliseconds - days*Day - hours*Hour);
			long minutes = rem / Min;

			//	remove day + hour + min

			rem = (milliseconds - days*Day - hours*Hour - minutes*Min);
			long seconds =  rem/Sec;

			//	remove day + hour + min + sec

			rem = (milliseconds - days*Day - hours*Hour - minutes*Min - seconds*Sec);
			// For example, 90061001 becomes "001 01:01:01.001".
			return days.ToString("D3") + " "
										+ hours.ToString("D2") + ":"
										+ minutes.ToString("D2") + ":"
										+ seconds.ToString("D2")
										+ "." + rem.ToString("D3");
		}

		/// <summary>
		///  Check the 2 dates are equal with accuracy of millisecond.
		///  There are problem with simple use of == or .Equals().
		///  Solution: compare to string with milliseconds
		/// </summary>
		/// <param name="dt1"></param>
		/// <param name="dt2"></param>
		/// <returns></returns>
		public static bool IsDateEqual(DateTime dt1, DateTime dt2)
		{
			// Formatting only to milliseconds makes ticks below one millisecond, and the
			// DateTimeKind, play no part in the comparison.
			string formatString = "yyyy-MM-dd HH:mm:ss.fff";
			if (dt1.ToString(formatString).ToLower()==dt2.ToString(formatString).ToLower())
				return true;
			
			return false;
		}
	} // ~DateUtil
} // ~namespace
