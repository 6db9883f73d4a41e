// Stand-in for the larger game's world-boss screen: it logs what the boss pushes hand it.
internal class BossFrame : BaseFrame
{
    private static bool _isConServToBattle;

    public BossFrame() : base(FrameID.BOSS_FRAME, "BossFrame") { }

    /// <summary>Set while the boss screen waits for the server to start its battle.</summary>
    public static bool IsConServToBattle
    {
        get { return _isConServToBattle; }
        set
        {
            Logger.LogMsg("BossFrame.IsConServToBattle: " + value);
            _isConServToBattle = value;
        }
    }

    public void UpdateHp(double bossHP, BossDamWrap wrap)
    {
        Logger.LogMsg("BossFrame.UpdateHp: boss hp=" + bossHP + ", " + StandInLog.Damage(wrap));
    }

    public void BossBoost(int level, long lastCoinBoostTime, int goldBoostCount)
    {
        Logger.LogMsg("BossFrame.BossBoost: level=" + level + ", last coin boost=" + lastCoinBoostTime
            + ", gold boosts=" + goldBoostCount);
    }

    public void BossRevive()
    {
        Logger.LogMsg("BossFrame.BossRevive");
    }

    public void SetWrap(BossWrap wrap)
    {
        Logger.LogMsg("BossFrame.SetWrap: boss level=" + wrap.bossLv + ", hp=" + wrap.bossHP + ", started="
            + wrap.bossStarted + ", rank=" + wrap.rank + ", damage=" + wrap.damage + ", attacks="
            + wrap.attackCount + ", boost level=" + wrap.boostLv + ", killer="
            + StandInLog.Damage(wrap.killer));
    }
}
