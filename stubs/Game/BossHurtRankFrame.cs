// Stand-in for the larger game's world-boss damage ranking: it logs the damage it is handed.
using System.Collections.Generic;

internal class BossHurtRankFrame : BaseFrame
{
    public BossHurtRankFrame() : base(FrameID.BOSS_HURT_RANK_FRAME, "BossHurtRankFrame") { }

    public void UpdateHp(BossDamWrap wrap)
    {
        Logger.LogMsg("BossHurtRankFrame.UpdateHp: " + StandInLog.Damage(wrap));
    }

    public void SetWrap(BossDamWrap[] topTen)
    {
        List<string> ranks = new List<string>();
        if (topTen != null)
        {
            foreach (BossDamWrap wrap in topTen)
            {
                ranks.Add(StandInLog.Damage(wrap));
            }
        }
        Logger.LogMsg("BossHurtRankFrame.SetWrap: " + StandInLog.Join(ranks));
    }
}
