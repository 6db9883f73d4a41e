// Stand-in for the larger game's battle screen: it logs the end of the battle.
internal class BattleFrame : BaseFrame
{
    public BattleFrame() : base(FrameID.BATTLE_FRAME, "BattleFrame") { }

    public void OnBattleEnd(bool win)
    {
        Logger.LogMsg("BattleFrame.OnBattleEnd: win=" + win);
    }
}
