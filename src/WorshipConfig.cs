using System.Collections.Generic;

/// <summary>
/// One kind of worship: 1 free, 2 paid in coins, 3 paid in diamonds.
/// </summary>
internal class WorshipConfig
{
    public static Dictionary<int, WorshipConfig> dic = new Dictionary<int, WorshipConfig>();

    public int id;
    public int ConsCount;
    public int[] WorRewardsCount = new int[0];
}
