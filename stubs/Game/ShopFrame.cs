// Stand-in for the larger game's shop screen: it logs its refreshes.
internal class ShopFrame : BaseFrame
{
    public ShopFrame() : base(FrameID.SHOP_FRAME, "ShopFrame") { }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("ShopFrame.Refresh");
    }
}
