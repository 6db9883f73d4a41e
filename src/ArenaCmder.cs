/*
 * Applies arena answers from the server. Challenge lists and rank tops go straight to an active
 * arena or rank frame. Team creation and rank updates write the player's arena rank, best rank and
 * UID. Battle reports are stored before a fight or replay starts. PlayBattle preloads both sides'
 * hero units, then enters battle through a callback that activates the battle state.
 */
using UnityEngine;

/// <summary>
/// ArenaCmder
/// </summary>
class ArenaCmder
{
    internal void ArenaChallengeTeams(ArenaWrap[] wraps)
    {
        Logger.LogMsg("ArenaChallengeTeams, count=" + wraps.Length);
        ArenaFrame frame = App.UI.GetActivedFrame(FrameID.ARENA_FRAME) as ArenaFrame;
        if (frame != null)
        {
            frame.RefeshChallengeTeams(wraps);
        }
    }

    /// <summary>
    /// The new report is added before the removeUID report is dropped. A removeUID of 0 or below
    /// removes nothing. Left-team heroes preload as Hero units and right-team heroes as Enemy
    /// units.
    /// </summary>
    internal void PlayBattle(BattleReport wrap, long removeUID, bool isReplay)
    {
        App.Prop.AddPVPReport(wrap.info);
        if (removeUID > 0)
        {
            App.Prop.RemovePVPReport(removeUID);
        }

        int[] heroIds = new int[wrap.info.leftTeam.heros.Length];

        for(int i = 0; i < wrap.info.leftTeam.heros.Length; ++i)
        {
            HeroWrap hero = wrap.info.leftTeam.heros[i];
            heroIds[i] = hero.hero_id;
        }

        PreLoaderMgr.LoadUnit(heroIds, UnitPropType.Hero, null);

        heroIds = new int[wrap.info.rightTeam.heros.Length];

        for (int i = 0; i < wrap.info.rightTeam.heros.Length; ++i)
        {
            HeroWrap hero = wrap.info.rightTeam.heros[i];
            heroIds[i] = hero.hero_id;
        }

        PreLoaderMgr.LoadUnit(heroIds, UnitPropType.Enemy, null);

        PreLoaderMgr.EnterBattle(()=>
        {
            BattleState battleState = App.State.SetActive(StateID.BATTLE_STATE) as BattleState;
            battleState.StartBattle(wrap, isReplay);
        });
    }

    /// <summary>
    /// Unlike PlayBattle, this appends to PVPReports directly rather than through AddPVPReport. The
    /// same removeUID rule applies.
    /// </summary>
    internal void AddReport(BattleReportInfo wrap,long removeUID)
    {
        App.Prop.PVPReports.Add(wrap);
        if (removeUID > 0)
        {
            App.Prop.RemovePVPReport(removeUID);
        }
    }

    internal void ArenaTops(ArenaWrap[] wraps)
    {
        ArenaRank frame = App.UI.GetActivedFrame(FrameID.ARENA_RANK_FRAME) as ArenaRank;
        if (frame != null)
        {
            frame.RefreshRank(wraps);
        }
    }

    /// <summary>
    /// The player's arena data is always written. The refresh and the challenge-team request happen
    /// only while the arena frame is active.
    /// </summary>
    internal void ArenaCreateTeam(ArenaWrap arenaWrap)
    {
        App.Prop.Player.ArenaRank = arenaWrap.rank;
        App.Prop.Player.ArenaRankTop = arenaWrap.maxRank;
        App.Prop.Player.ArenaUID = arenaWrap.uid;
        ArenaFrame frame = App.UI.GetActivedFrame(FrameID.ARENA_FRAME) as ArenaFrame;
        if (frame != null)
        {
            frame.Refresh();
            App.RPC.Remote.pvpChallengeTeams();
        }
    }

    internal void ArenaRankTopup(int oldRank, int newRank, int bonus)
    {
        Logger.LogMsg("ArenaRankTopup, old=" + oldRank + ", new=" + newRank + ", bonus=" + bonus);
        ArenaTopup.RefreshData(oldRank, newRank, bonus);
    }

    internal void ArenaRankUpdate(int rank)
    {
        App.Prop.Player.ArenaRank = rank;
    }
}
