/*
 * Prints one labelled line per DateUtil member. It takes a single UTC reading at the start and
 * reuses it, so the conversion and equality lines work from the same instant. The last line reads
 * the version that the assembly's version stamp sets.
 */
using System;
using ArchestrA.AlarmGrid.Common.Util;

// Calls each of DateUtil's jobs once on sample input and prints what it returns.
DateTime utc = DateUtil.GetUTCCurrentTime();
// Sample zone text in the "(GMT±hh:mm) name" shape. The tests expect the three zone calls below to
// turn it into -210 minutes, "GMT-03:30" and "Newfoundland".
string zone = "(GMT-03:30) Newfoundland";

Console.WriteLine($"IsDate(\"2026-12-11\"): {DateUtil.IsDate("2026-12-11")}");
Console.WriteLine($"GetLocalCurrentTime: {DateUtil.GetLocalCurrentTime():yyyy-MM-dd HH:mm:ss}");
Console.WriteLine($"GetUTCCurrentTime: {utc:yyyy-MM-dd HH:mm:ss}");
Console.WriteLine($"ConvertUTCTimeToLocalTime: {DateUtil.ConvertUTCTimeToLocalTime(utc):yyyy-MM-dd HH:mm:ss}");
Console.WriteLine($"GetCurrentTimeZone: {DateUtil.GetCurrentTimeZone()}");
Console.WriteLine($"GetFormatType(\"%Y-%m-%d\"): {DateUtil.GetFormatType("%Y-%m-%d")}");
Console.WriteLine($"ConvertTimeToNETFormatString(\"%Y-%m-%d %H:%M:%S\"): {DateUtil.ConvertTimeToNETFormatString("%Y-%m-%d %H:%M:%S")}");
Console.WriteLine($"ConvertTimeToWWFormatString(\"yyyy-MM-dd HH:mm:ss\"): {DateUtil.ConvertTimeToWWFormatString("yyyy-MM-dd HH:mm:ss")}");
Console.WriteLine($"GetTimeGap, GetShortTimeZone, GetTimeZoneString(\"{zone}\"): {DateUtil.GetTimeGap(zone)}, {DateUtil.GetShortTimeZone(zone)}, {DateUtil.GetTimeZoneString(zone)}");
// The tests expect "001 01:01:01.001" here: one unit of each field.
Console.WriteLine($"ConvertMSToTimeFormat(\"90061001\"): {DateUtil.ConvertMSToTimeFormat("90061001")}");
Console.WriteLine($"IsDateEqual(utc, utc + 1 tick): {DateUtil.IsDateEqual(utc, utc.AddTicks(1))}");
Console.WriteLine($"aaDateUtil.dll version: {typeof(DateUtil).Assembly.GetName().Version}");
