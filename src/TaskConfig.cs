using System.Collections.Generic;

/// <summary>
/// One task. Types: 0 common, 1 daily, 2 timed event (its window comes with the task's wrap).
/// </summary>
internal class TaskConfig
{
    public static Dictionary<int, TaskConfig> dic = new Dictionary<int, TaskConfig>();

    public int id;
    public int type;
    public string name = string.Empty;
    public string desc = string.Empty;
    public string icon = string.Empty;
    // Progress at which the task is complete.
    public int conditionParam1;
    // AwardTypes IDs, paired with bonusCounts.
    public int[] bonusIDs = new int[0];
    public int[] bonusCounts = new int[0];
    public int[] itemIDs = new int[0];
    public int[] itemCounts = new int[0];
    // VIP levels the task is shown to; empty shows it to everyone.
    public int[] vipLvRequired = new int[0];
    // UIDataProducer ID of the screen the "go" button opens; 0 for none.
    public int refUI;
}
