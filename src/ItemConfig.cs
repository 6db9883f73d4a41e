using System.Collections.Generic;

/// <summary>
/// One item. Types: 1 hero soul stone (unlocks a hero), 2 equipment, 3 scroll, 4 equipment
/// fragment, 5 scroll fragment, 6 garbage (only sold for coins). An item made by mixing names its
/// fragment in mixRequreIDs[0] and the fragments needed in mixRequreCounts[0].
/// </summary>
internal class ItemConfig
{
    public static Dictionary<int, ItemConfig> dic = new Dictionary<int, ItemConfig>();

    public int id;
    public string name = string.Empty;
    public int type;
    public string icon = string.Empty;
    public int salePrice;
    // Row of EquipConfig for equipment; 0 for other items.
    public int equipRefID;
    // PVE stages that drop this item.
    public int[] getPVEIDs = new int[0];
    public int[] mixRequreIDs = new int[0];
    public int[] mixRequreCounts = new int[0];
    public int mixCost;
}
