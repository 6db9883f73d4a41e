using System;

/// <summary>
/// The client's clock: local time, and how long ago a server time was.
/// </summary>
public class GameClock
{
    public DateTime LocalTime
    {
        get { return DateTime.Now; }
    }

    /// <summary>
    /// "刚刚", "N分钟前", "N小时前" or "N天前" for a server time in milliseconds since the epoch.
    /// </summary>
    public string GetDeltaTimeString(long lastTime)
    {
        TimeSpan delta = LocalTime - DateTimeUtils.GetDateTimeByUTC(lastTime);
        if (delta.TotalMinutes < 1)
        {
            return "刚刚";
        }
        if (delta.TotalHours < 1)
        {
            return (int)delta.TotalMinutes + "分钟前";
        }
        if (delta.TotalDays < 1)
        {
            return (int)delta.TotalHours + "小时前";
        }
        return (int)delta.TotalDays + "天前";
    }
}
