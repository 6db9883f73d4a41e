// Stand-in for the larger game's world-boss reward popup: it logs the reward it is handed and
// opens.
internal class BossBonusFrame : BaseFrame
{
    public BossBonusFrame() : base(FrameID.BOSS_BONUS_FRAME, "BossBonusFrame") { }

    public static void Active(BossBonusWrap wrap)
    {
        Logger.LogMsg("BossBonusFrame.Active: boss level=" + wrap.bossLv + ", damage="
            + wrap.aPlayerToBossHurt + ", rank=" + wrap.aPlayerRank + ", killer=" + wrap.killerName + ", "
            + StandInLog.Bonus(wrap.bonusWrap));
        App.UI.Active(FrameID.BOSS_BONUS_FRAME);
    }
}
