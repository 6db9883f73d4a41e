using System.Collections.Generic;

/// <summary>
/// One VIP level.
/// </summary>
internal class VIPConfig
{
    public static Dictionary<int, VIPConfig> dic = new Dictionary<int, VIPConfig>();

    public int level;
    public bool HasDiaWorship;
    // Worships a day.
    public int WorshipCount;
}
