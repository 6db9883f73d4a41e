// Stand-in for the battle of the larger game: the state App.State enters for a battle. It logs the
// battle it was asked to start; the battle scene itself lies outside this slice.
using System.Collections.Generic;

internal class BattleState
{
    /// <summary>An arena battle from its report (isReplay when a stored report is watched again).</summary>
    public void StartBattle(BattleReport report, bool isReplay)
    {
        Logger.LogMsg("BattleState.StartBattle: arena report uid=" + report.info.uid + ", left heroes="
            + StandInLog.HeroIDs(report.info.leftTeam.heros) + ", right heroes="
            + StandInLog.HeroIDs(report.info.rightTeam.heros) + ", replay=" + isReplay);
    }

    /// <summary>A stage battle with the player's units.</summary>
    public void StartBattle(int pveID, List<UnitProp> props, BattleBonusWrap bonus)
    {
        List<int> heroIDs = new List<int>();
        foreach (UnitProp prop in props)
        {
            HeroProp hero = prop as HeroProp;
            if (hero != null)
            {
                heroIDs.Add(hero.ID);
            }
        }
        Logger.LogMsg("BattleState.StartBattle: stage " + pveID + ", units=" + props.Count + ", heroes="
            + StandInLog.Join(heroIDs) + ", bonus=" + (bonus != null));
    }

    /// <summary>A camp battle against a camp's team.</summary>
    public void StartBattle(HeroWrap[] heros, CampTeamWrap campTeam)
    {
        Logger.LogMsg("BattleState.StartBattle: camp " + campTeam.campID + " (" + campTeam.name + "), heroes="
            + StandInLog.HeroIDs(heros) + ", enemies=" + StandInLog.HeroIDs(campTeam.heros));
    }

    /// <summary>A boss battle from its report.</summary>
    public void StartBattle(BossBattleReport report)
    {
        Logger.LogMsg("BattleState.StartBattle: boss " + report.bossUID + ", boss hp=" + report.bossHP
            + ", win=" + report.isWin + ", player=" + StandInLog.Damage(report.playerInfo));
    }

    public void SetBossMaxHp(int bossLv)
    {
        Logger.LogMsg("BattleState.SetBossMaxHp: boss level=" + bossLv);
    }
}
