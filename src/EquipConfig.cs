using System.Collections.Generic;

/// <summary>
/// Equipment data of an equipment item (ItemConfig.equipRefID).
/// </summary>
internal class EquipConfig
{
    public static Dictionary<int, EquipConfig> dic = new Dictionary<int, EquipConfig>();

    public int id;
    // Hero level needed to wear it.
    public int lvRequred;
    // Stats it adds to the hero wearing it, indexed by UnitProp.PropDef (HP_MAX, ATTACK, DEFENSE).
    public double[] props = new double[0];
}
