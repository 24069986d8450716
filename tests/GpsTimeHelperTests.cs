/*
 * Checks the GPS time helpers: an MJD day number plus milliseconds of day, and tick counts taken
 * relative to a reference tick at one millisecond per tick.
 */
using System;
using Xunit;

namespace Alrinor.Spider.Commons.Gnss.Tests;

public class GpsTimeHelperTests
{
    [Fact]
    public void ConvertToDatetimeOffset_AddsDayAndMilliseconds()
    {
        // MJD 60000 is 2023-02-25, and 3,600,000 ms adds one hour.
        Assert.Equal(new DateTimeOffset(2023, 2, 25, 1, 0, 0, TimeSpan.Zero), GpsTimeHelper.ConvertToDatetimeOffset(60000, 3_600_000));
    }

    [Fact]
    public void AddRelativeTickCount_CountsOneMillisecondPerTick()
    {
        Assert.Equal(new DateTimeOffset(2023, 2, 25, 0, 0, 0, 750, TimeSpan.Zero), GpsTimeHelper.AddRelativeTickCount(60000, 500, 1000, 1250));
        // 999 minus 1000 is -1 ms from midnight, so the result lands on the previous day.
        Assert.Equal(new DateTimeOffset(2023, 2, 24, 23, 59, 59, 999, TimeSpan.Zero), GpsTimeHelper.AddRelativeTickCount(60000, 0, 1000, 999));
    }

    /// <summary>
    /// Both zero and all bits set count as an unset tick count.
    /// </summary>
    [Theory]
    [InlineData(0UL, false)]
    [InlineData(ulong.MaxValue, false)]
    [InlineData(1UL, true)]
    public void IsRelativeTimeSet_TreatsZeroAndAllBitsAsUnset(ulong tickCount, bool expected)
    {
        Assert.Equal(expected, GpsTimeHelper.IsRelativeTimeSet(tickCount));
    }
}
