using System.Collections.Generic;

/// <summary>
/// Format of one guild log type; GuildLogFrame fills the placeholders from the log's fields.
/// </summary>
internal class GuildLogFormat
{
    public static Dictionary<int, GuildLogFormat> dic = new Dictionary<int, GuildLogFormat>();

    public int id;
    public string logInfo = string.Empty;
}
