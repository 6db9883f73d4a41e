// Stand-in for the larger game's equipment hint screen: it logs the mix effect it is asked to play.
internal class EquipHintFrame : BaseFrame
{
    public EquipHintFrame() : base(FrameID.EQUIP_HINT_FRAME, "EquipHintFrame") { }

    public void PlayMix(int itemID)
    {
        Logger.LogMsg("EquipHintFrame.PlayMix: item=" + itemID);
    }
}
