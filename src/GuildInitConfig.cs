using System.Collections.Generic;

/// <summary>
/// Guild settings; the table has the single row 0.
/// </summary>
internal class GuildInitConfig
{
    public static Dictionary<int, GuildInitConfig> dic = new Dictionary<int, GuildInitConfig>();

    public int id;
    public int CreateDiamond;
}
