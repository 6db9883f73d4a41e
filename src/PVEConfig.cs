using System.Collections.Generic;

/// <summary>
/// One PVE stage.
/// </summary>
internal class PVEConfig
{
    public static Dictionary<int, PVEConfig> dic = new Dictionary<int, PVEConfig>();

    public int id;
    public string name = string.Empty;
    // Fights allowed a day; 0 for no limit.
    public int dailyCount;
}
