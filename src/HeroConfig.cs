using System.Collections.Generic;

/// <summary>
/// One hero. arr keeps the table's order, which the hero bag shows its rows in.
/// </summary>
internal class HeroConfig
{
    public static Dictionary<int, HeroConfig> dic = new Dictionary<int, HeroConfig>();
    public static List<HeroConfig> arr = new List<HeroConfig>();

    public int id;
    public string name = string.Empty;
    // 1 physical ("wu"), 2 magic ("mo").
    public int propType;
    // Formation row, one per hero bag tab: 1 front, 2 middle, 3 back.
    public int rowType;
    // Soul stones given instead when the hero is awarded again.
    public int returnCount;
    public int unlockItemID;
    public int unlockItemCount;
    public int figureID;
    // Card texture per skin index.
    public string[] card = new string[0];
    public string cardName = string.Empty;
    // Indexed by grade.
    public HeroGradeConfig[] grades = new HeroGradeConfig[0];
    // Head texture of the hero icon.
    public string icon = string.Empty;
    // Stats at level 1 and their gain per level, indexed by UnitProp.PropDef (HP_MAX, ATTACK, DEFENSE).
    public double[] baseProps = new double[0];
    public double[] propGrowths = new double[0];
}
