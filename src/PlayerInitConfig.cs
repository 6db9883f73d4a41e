using System.Collections.Generic;

/// <summary>
/// Player settings; the table has the single row 0.
/// </summary>
internal class PlayerInitConfig
{
    public static Dictionary<int, PlayerInitConfig> dic = new Dictionary<int, PlayerInitConfig>();

    public int id;
    // Free chat messages a day, and the diamonds each further message costs.
    public int chatLimit;
    public int chatCost;
}
