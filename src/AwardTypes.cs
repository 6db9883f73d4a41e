using System.Collections.Generic;

/// <summary>
/// One kind of award: 1 experience, 2 coin, 3 diamond, 4 stamina.
/// </summary>
internal class AwardTypes
{
    public static Dictionary<int, AwardTypes> dic = new Dictionary<int, AwardTypes>();

    public int id;
    public string icon = string.Empty;
}
