// Stand-in for the larger game's stage hint popup: it logs its refreshes.
internal class StageHintFrame : BaseFrame
{
    public StageHintFrame() : base(FrameID.STAGE_HINT_FRAME, "StageHintFrame") { }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("StageHintFrame.Refresh");
    }
}
