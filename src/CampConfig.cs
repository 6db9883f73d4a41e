using System.Collections.Generic;

/// <summary>
/// One campaign, keyed by the camp team ID.
/// </summary>
internal class CampConfig
{
    public static Dictionary<int, CampConfig> dic = new Dictionary<int, CampConfig>();

    public int id;
}
