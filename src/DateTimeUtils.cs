using System;

/// <summary>
/// Server times are milliseconds since 1970-01-01 UTC; these turn them into local times.
/// </summary>
public static class DateTimeUtils
{
    public static DateTime GetDateTimeByUTC(long milliseconds)
    {
        return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
    }

    /// <summary>Whether both times fall on the same local calendar day.</summary>
    public static bool IsSameDay(long milliseconds1, long milliseconds2)
    {
        return GetDateTimeByUTC(milliseconds1).Date == GetDateTimeByUTC(milliseconds2).Date;
    }
}
