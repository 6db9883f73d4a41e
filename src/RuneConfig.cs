using System.Collections.Generic;

/// <summary>
/// One kind of rune stone (RuneWrap.runeID): the stats it adds to the hero it is set in.
/// </summary>
internal class RuneConfig
{
    public static Dictionary<int, RuneConfig> dic = new Dictionary<int, RuneConfig>();

    public int id;
    // Stats at rune level 1 and their gain per level, indexed by UnitProp.PropDef (HP_MAX, ATTACK, DEFENSE).
    public double[] baseProps = new double[0];
    public double[] propGrowths = new double[0];
}
