/*
 * Starts PVE and camp battles from server messages and forwards battle end and mop-up results to
 * their frames. The battle setup runs inside the PreLoaderMgr.EnterBattle callback, which
 * activates the battle state and hands it the heroes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// BattleCmder
/// </summary>
class BattleCmder
{

    /// <summary>
    /// An unknown pveID logs an error and enters no battle. Inside the callback, each hero is
    /// rebuilt from its wrap with current HP set to its maximum. Its skin index is copied from the
    /// player's own hero with the same ID.
    /// </summary>
    internal void Start(int pveID, HeroWrap[] heros, BattleBonusWrap bonus)
    {
        Logger.LogMsg("battle start, pveID=" + pveID + "heroCount=" + heros.Length);

        PVEConfig pveConfig = PVEConfig.dic.ContainsKey(pveID) ? PVEConfig.dic[pveID] : null;

        if (pveConfig == null)
        {
            Logger.LogError("invalid pveID on battle start, pveID=" + pveID);
            return;
        }

        PreLoaderMgr.EnterBattle(()=>
        {
            List<UnitProp> props = new List<UnitProp>();

            for (int i = 0; i < heros.Length; ++i)
            {
                HeroProp hero = new HeroProp();
                hero.ParseWrap(heros[i]);
                hero.CurHP = hero.GetProp(UnitProp.PropDef.HP_MAX);

                HeroProp playerHero = App.Prop.GetHeroByID(hero.ID);
                hero.SkinIdx = playerHero.SkinIdx;

                props.Add(hero);
            }

            BattleState battleState = App.State.SetActive(StateID.BATTLE_STATE) as BattleState;
            battleState.StartBattle(pveID, props, bonus);
        });
    }

    internal void BattleWin(int pveID, BattleBonusWrap battleBonus)
    {
        BattleFrame battleFrame = App.UI.GetActivedFrame(FrameID.BATTLE_FRAME) as BattleFrame;
        if (battleFrame != null)
        {
            battleFrame.OnBattleEnd(true);
        }
    }

    internal void MopupComplete(MopupWrap[] bonusWraps)
    {
        MopUpHintFrame.ActiveFrame(bonusWraps);
    }

    /// <summary>
    /// Only the enemy camp team's heroes are preloaded here. The player's heros are passed to
    /// StartBattle as received.
    /// </summary>
    internal void CampBattleStart(HeroWrap[] heros, CampTeamWrap campTeam)
    {
        List<int> heroIds = new List<int>();
        foreach (HeroWrap hero in campTeam.heros)
        {
            heroIds.Add(hero.hero_id);
        }

        PreLoaderMgr.LoadUnit(heroIds.ToArray(), UnitPropType.Enemy, null);

        PreLoaderMgr.EnterBattle(()=>
        {
            BattleState battleState = App.State.SetActive(StateID.BATTLE_STATE) as BattleState;
            battleState.StartBattle(heros, campTeam);
        });
    }
}
