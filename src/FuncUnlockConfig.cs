using System.Collections.Generic;

/// <summary>
/// The player level a function (named as in HallFrame.GetFuncUnlockLv) opens at.
/// </summary>
internal class FuncUnlockConfig
{
    public static Dictionary<int, FuncUnlockConfig> dic = new Dictionary<int, FuncUnlockConfig>();

    public int id;
    public string name = string.Empty;
    public int level;
}
