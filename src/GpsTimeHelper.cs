using System;

namespace Alrinor.Spider.Commons.Gnss;

public static class GpsTimeHelper
{
    public static readonly DateTimeOffset MjdZero = new DateTimeOffset(1858, 11, 17, 0, 0, 0, 0, TimeSpan.Zero);

    /// <summary>
    /// The start day and millisecond fraction give the block start. Each tick past tickCountStart
    /// then counts as one millisecond.
    /// </summary>
    public static DateTimeOffset AddRelativeTickCount(int satTimeDayStart, double mjdFractMilliSecsStart, ulong tickCountStart, ulong tickCountRelative)
    {
        var millisecOffset = ConvertToDatetimeOffset(satTimeDayStart, mjdFractMilliSecsStart);

        // Taken as a signed count, so a tick before tickCountStart gives a negative offset.
        var blockOffset = (long)(tickCountRelative - tickCountStart);
        return millisecOffset.AddMilliseconds(blockOffset);
    }

    public static DateTimeOffset ConvertToDatetimeOffset(int satTimeDay, double mjdFractMilliSecs)
    {
        return MjdZero.AddDays(satTimeDay).AddMilliseconds(mjdFractMilliSecs);
    }

    public static bool IsRelativeTimeSet(ulong relativeMjdTickCount)
    {
        // Both 0 and all bits set (ulong.MaxValue) mean the tick count is unset.
        return relativeMjdTickCount != ulong.MaxValue && relativeMjdTickCount != 0;
    }
}
