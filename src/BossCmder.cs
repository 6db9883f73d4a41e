/// <summary>
/// Applies world boss messages from the server to the boss, hurt rank, morale and battle screens.
/// The play, revive and info handlers close the connecting frame if it is open. Info also sets the
/// battle state's boss max HP, and opens the hall on BossData when no battle is running. BossBonus
/// stores the player's kill rank, then calls BossStart. BossStart asks the server for fresh boss
/// info only while the boss frame is active.
/// </summary>
internal class BossCmder
{
    public BossCmder()
    {

    }

    public void BossUpdateHp(double bossHP, BossDamWrap wrap)
    {
        Logger.LogMsg("client BossUpdateHp dam:" + wrap.damage);
        BossFrame frame = App.UI.GetActivedFrame(FrameID.BOSS_FRAME) as BossFrame;
        if (frame != null)
        {
            frame.UpdateHp(bossHP, wrap);
            
        }
        BossHurtRankFrame hurtRankFrame = App.UI.GetFrame(FrameID.BOSS_HURT_RANK_FRAME) as BossHurtRankFrame;
        hurtRankFrame.UpdateHp(wrap);

    }

    public void BossPlayBattle(BossBattleReport wrap)
    {

        Logger.LogMsg("client BossPlayBattle");
        BossFrame.IsConServToBattle = false;
        if (App.UI.GetActivedFrame(FrameID.CONNECTING_FRAME) != null)
        {
            App.UI.DeActive(FrameID.CONNECTING_FRAME);
        }
        BattleState battleState = App.State.SetActive(StateID.BATTLE_STATE) as BattleState;
        battleState.StartBattle(wrap);
    }

    public void BossBoost(int lv, long lastCoinBoostTime,int goldBoostCount)
    {
        Logger.LogMsg("client BossBoost");
        BossFrame frame = App.UI.GetFrame(FrameID.BOSS_FRAME) as BossFrame;
        frame.BossBoost(lv, lastCoinBoostTime, goldBoostCount);
    }

    public void BossRevive()
    {
        Logger.LogMsg("BossRevive");
        if (App.UI.GetActivedFrame(FrameID.CONNECTING_FRAME) != null)
        {
                App.UI.DeActive(FrameID.CONNECTING_FRAME); 
        }

        BossFrame frame = App.UI.GetFrame(FrameID.BOSS_FRAME) as BossFrame;
       
        frame.BossRevive();
        foreach (HeroProp hero in App.Prop.Heros)
        {
            // Reviving resets every hero's LastBossTime to 0. TeamAddOrUpdate sets that value from
            // team wraps.
            hero.LastBossTime = 0;
        }
    }

    public void BossUpdateInfo(BossWrap wrap)
    {
        Logger.LogMsg("client BossUpdateInfo rank:" + wrap.rank);
        if (App.UI.GetActivedFrame(FrameID.CONNECTING_FRAME) != null)
        {
            App.UI.DeActive(FrameID.CONNECTING_FRAME);
        }

        BossFrame frame = App.UI.GetFrame(FrameID.BOSS_FRAME) as BossFrame;
        frame.SetWrap(wrap);

        BossHurtRankFrame hurtRankFrame = App.UI.GetFrame(FrameID.BOSS_HURT_RANK_FRAME) as BossHurtRankFrame;
        hurtRankFrame.SetWrap(wrap.topTen);
        
        // The hall opens on boss data only outside battle, so an info answer that arrives
        // mid-battle does not switch screens.
        if (!(App.State.ActivedState is BattleState))
        {
            HallFrame.ActiveFrame(new BossData(), true);
        }
        BattleState battleState = App.State.GetState(StateID.BATTLE_STATE) as BattleState;
        battleState.SetBossMaxHp(wrap.bossLv);
       
    }

    public void BossBonus(BossBonusWrap wrap)
    {
        Logger.LogMsg("client BossBonusWrap");
        App.Prop.Player.KillBossRank = wrap.aPlayerRank;
        //这里是刚刚打完点的击杀
        if (wrap.killerName == string.Empty)
        {
            App.Prop.Player.KillBossRank = 0;
        }
        MoraleFrame moraleFrame = App.UI.GetActivedFrame(FrameID.MORALE_FRAME) as MoraleFrame;
        if (moraleFrame != null)
        {
            moraleFrame.Refresh();
        }
    
        BossBonusFrame.Active(wrap);
        BossStart();

    }

    public void BossStart()
    {
        Logger.LogMsg("BossStart");
        BossFrame frame = App.UI.GetActivedFrame(FrameID.BOSS_FRAME) as BossFrame;
        if (frame != null)
        {
            App.RPC.Remote.BossInfo();

        }
    }
}
