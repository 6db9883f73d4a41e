// Stand-in for the larger game's equipment enhancing screen: it logs its refreshes and successes.
internal class EquipEnhanceframe : BaseFrame
{
    public EquipEnhanceframe() : base(FrameID.EQUIP_ENHANCE_FRAME, "EquipEnhanceframe") { }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("EquipEnhanceframe.Refresh");
    }

    public void OnEnhanceSucc(int equipID)
    {
        Logger.LogMsg("EquipEnhanceframe.OnEnhanceSucc: equip=" + equipID);
    }
}
