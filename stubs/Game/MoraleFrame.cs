// Stand-in for the larger game's morale screen of the world boss: it logs its refreshes.
internal class MoraleFrame : BaseFrame
{
    public MoraleFrame() : base(FrameID.MORALE_FRAME, "MoraleFrame") { }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("MoraleFrame.Refresh");
    }
}
