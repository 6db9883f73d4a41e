// Stand-in for the larger game's mop-up result popup: it logs the rounds it is handed and opens.
internal class MopUpHintFrame : BaseFrame
{
    public MopUpHintFrame() : base(FrameID.MOPUP_HINT_FRAME, "MopUpHintFrame") { }

    public static void ActiveFrame(MopupWrap[] bonusWraps)
    {
        Logger.LogMsg("MopUpHintFrame.ActiveFrame: rounds=" + bonusWraps.Length);
        App.UI.Active(FrameID.MOPUP_HINT_FRAME);
    }
}
