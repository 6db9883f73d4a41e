// Stand-in for the larger game's award popup: it logs the award it is handed and opens.
internal class AwardHintFrame : BaseFrame
{
    public AwardHintFrame() : base(FrameID.AWARD_HINT_FRAME, "AwardHintFrame") { }

    public static void ActiveFrame(BonusWrap bonus, string title)
    {
        Logger.LogMsg("AwardHintFrame.ActiveFrame: title=" + title + ", " + StandInLog.Bonus(bonus));
        App.UI.Active(FrameID.AWARD_HINT_FRAME);
    }
}
