/*
 * Pins the Modified Julian Date conversions. Noon UTC on 2000-01-01 is MJD 51544.5, and going back
 * gives a UTC DateTime rounded to whole ticks. Negative MJDs fall before the 1858-11-17 epoch, and
 * out-of-range values throw. Julian Dates convert through the MJD offset to results with zero
 * offset.
 */
using System;
using Xunit;

namespace Alrinor.Spider.Commons.Gnss.Tests;

public class DateTimeHelperTests
{
    /// <summary>
    /// J2000 serves both as input and as the expected output of the reverse conversions.
    /// </summary>
    private static readonly DateTime J2000 = new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc);

    [Fact]
    public void ToModifiedJulianDate_CountsDaysFromMjdEpoch()
    {
        Assert.Equal(51544.5, J2000.ToModifiedJulianDate());
        Assert.Equal(51544.5, new DateTimeOffset(J2000).ToModifiedJulianDate());
    }

    [Fact]
    public void ToDateTime_GivesUtcRoundedToWholeTicks()
    {
        DateTime dateTime = 51544.5.ToDateTime();
        Assert.Equal(J2000, dateTime);
        Assert.Equal(DateTimeKind.Utc, dateTime.Kind);
        // 1.8e-11 day is 15.552 ticks, which rounds to 16.
        Assert.Equal(new DateTimeOffset(1858, 11, 17, 0, 0, 0, TimeSpan.Zero).AddTicks(16), 1.8e-11.ToDateTimeOffset());
    }

    [Fact]
    public void ToDateTime_FloorsNegativeMjd()
    {
        // Minus a quarter day is six hours before the epoch's midnight, which gives 18:00 on the
        // previous day.
        Assert.Equal(new DateTime(1858, 11, 16, 18, 0, 0, DateTimeKind.Utc), (-0.25).ToDateTime());
    }

    [Fact]
    public void ToDateTime_ThrowsOutsideDateTimeRange()
    {
        // MJD 1e7 is about 27,000 years after 1858, which is past DateTime's year-9999 limit.
        Assert.Throws<ArgumentOutOfRangeException>(() => 1e7.ToDateTime());
    }

    [Fact]
    public void JulianDateToDateTime_ShiftsByMjdOffset()
    {
        // 2451545.0 minus the offset of 2400000.5 is 51544.5, the MJD of J2000.
        Assert.Equal(J2000, 2451545.0.JulianDateToDateTime());
        DateTimeOffset offset = 2451545.0.JulianDateToDateTimeOffset();
        Assert.Equal(new DateTimeOffset(J2000), offset);
        Assert.Equal(TimeSpan.Zero, offset.Offset);
    }
}
