/// <summary>
/// Kinds of hint markers: a hero can equip, grade up or star up; an event (activity) or a quest
/// (mission) is finished.
/// </summary>
public enum HintType
{
    CanEquip,
    CanUpgradeUp,
    CanStarUp,
    Activity,
    FinishMission,
}
