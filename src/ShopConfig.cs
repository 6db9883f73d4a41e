using System.Collections.Generic;

/// <summary>
/// One shop: 1 general store, 2 goblin merchant, 3 black market.
/// </summary>
internal class ShopConfig
{
    public static Dictionary<int, ShopConfig> dic = new Dictionary<int, ShopConfig>();

    public int id;
    public string name = string.Empty;
}
