using System;

namespace Alrinor.Spider.Commons.Gnss;

public static class DateTimeHelper
{
    /// <summary>
    /// Modified Julian Date epoch: MJD 0 is midnight UTC on this day, so every MJD conversion here
    /// counts days from it.
    /// </summary>
    private static readonly DateTime MjdStart = new DateTime(1858, 11, 17, 0, 0, 0, 0, DateTimeKind.Utc);

    public static double ToModifiedJulianDate(this DateTime dateTime)
    {
        // The subtraction ignores Kind, so a local or unspecified DateTime is treated as if it
        // were already UTC.
        return (dateTime - MjdStart).TotalDays;
    }

    public static double ToModifiedJulianDate(this DateTimeOffset dateTimeOffset)
    {
        return (dateTimeOffset - MjdStart).TotalDays;
    }

    /// <summary>
    /// Converts a Julian date to a .net DateTime
    /// </summary>
    /// <param name="julianDate">THE JULIAN DATE</param>
    /// <returns></returns>
    public static DateTime JulianDateToDateTime(this double julianDate)
    {
        // MJD = JD - 2400000.5; for example JD 2451545.0 gives MJD 51544.5, which is noon on
        // 2000-01-01.
        var modifiedJulianDate = julianDate - 2400000.5;
        return ToDateTime(modifiedJulianDate);
    }

    /// <summary>
    /// Converts a modified Julian date to a .NET DateTime. It is considered a UTC datetime.
    /// </summary>
    /// <param name="modifiedJulianDate"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public static DateTime ToDateTime(this double modifiedJulianDate)
    {
        // Split MJD into the side after the comma (which is taken as a ticks offset) and
        // that before (as the days since the Epoch 1858-11-17)
        double fractionDays = Modf(modifiedJulianDate, out int integerDays);
        // Floor rather than truncation keeps the fraction in [0, 1) for negative inputs, so -0.25
        // becomes day -1 plus 0.75 days. The fraction is rounded to whole ticks, where 86400 s
        // times 10^7 ticks per second is one day.
        DateTime result = MjdStart + TimeSpan.FromDays(integerDays) + TimeSpan.FromTicks((long)Math.Round(fractionDays * 86400.0 * TimeSpan.TicksPerSecond));
        return DateTime.SpecifyKind(result, DateTimeKind.Utc);
    }
    
    public static DateTimeOffset JulianDateToDateTimeOffset(this double julianDate)
    {
        // The DateTime result converts implicitly to a DateTimeOffset. Because the DateTime is
        // marked UTC, the offset is zero.
        return (julianDate - 2400000.5).ToDateTime();
    }

    /// <summary>
    /// Converts a modified Julian date to a .NET DateTimeOffset.
    /// </summary>
    /// <param name="modifiedJulianDate"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public static DateTimeOffset ToDateTimeOffset(this double modifiedJulianDate)
    {
        return modifiedJulianDate.ToDateTime();
    }

    private static double Modf(double value, out int intpart)
    {
        var floor = Math.Floor(value);
        // Days beyond the int range overflow in this cast, and values outside the DateTime range
        // throw when added.
        intpart = (int)floor;
        return value - floor;
    } 
}
