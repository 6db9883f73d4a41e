using System.Collections.Generic;

/// <summary>
/// One player level; the row count is the level cap.
/// </summary>
internal class LevelConfig
{
    public static Dictionary<int, LevelConfig> dic = new Dictionary<int, LevelConfig>();

    public int level;
    // Total experience at which a hero reaches this level.
    public int heroExp;
}
