// Stand-in for the larger game's item bag screen: it logs its refreshes.
internal class ItemBagFrame : BaseFrame
{
    public ItemBagFrame() : base(FrameID.ITEM_BAG_FRAME, "ItemBagFrame") { }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("ItemBagFrame.Refresh");
    }
}
