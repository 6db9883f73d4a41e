/*
 * Plays the client side of successful hero equip, grade-up, star-up and skill-up answers. The
 * first three handlers parse the old and new hero wraps into fresh HeroProp objects, not the ones
 * in the model. Attribute gains therefore come from comparing the two wraps. Each handler then
 * updates any active frames and plays a sound. Grade-up and star-up also remove that hero's hint.
 */
using UnityEngine;

/// <summary>
/// HeroCmder
/// </summary>
class HeroCmder
{
    internal void EquipSuc(HeroWrap oldHero, HeroWrap newHero)
    {
        Logger.LogMsg("EquipSuc");

        HeroProp oldHeroProp = new HeroProp();
        oldHeroProp.ParseWrap(oldHero);

        HeroProp newHeroProp = new HeroProp();
        newHeroProp.ParseWrap(newHero);


        HallFrame hallFrame = App.UI.GetActivedFrame(FrameID.HALL_FRAME) as HallFrame;
        if (hallFrame != null)
        {
            hallFrame.Refresh();
        }

        HeroBagFrame heroBagFrame = App.UI.GetActivedFrame(FrameID.HERO_BAG_FRAME) as HeroBagFrame;
        if (heroBagFrame != null)
        {
            heroBagFrame.Refresh();
        }

        HeroInfoFrame heroInfoFrame = App.UI.GetActivedFrame(FrameID.HERO_INFO_FRAME) as HeroInfoFrame;
        if (heroInfoFrame != null)
        {
            heroInfoFrame.PlayAttrAdd(UnitPropAttr.CompareAttrs(oldHeroProp, newHeroProp));
            heroInfoFrame.PlayWinAnim();
        }

        // With the equip hint frame open, ClickBack leaves it after the equip succeeds.
        EquipHintFrame equipHintFrame = App.UI.GetActivedFrame(FrameID.EQUIP_HINT_FRAME) as EquipHintFrame;
        if (equipHintFrame != null)
        {
            HallFrame.ClickBack();
        }

        AudioMgr.PlaySE("common_equip_success");
    }

    internal void GradeUpSuc(HeroWrap oldHero, HeroWrap newHero, BonusWrap bonus)
    {
        Logger.LogMsg("GradeUpSuc");

        HeroProp oldHeroProp = new HeroProp();
        oldHeroProp.ParseWrap(oldHero);

        HeroProp newHeroProp = new HeroProp();
        newHeroProp.ParseWrap(newHero);

        HeroInfoFrame heroInfoFrame = App.UI.GetActivedFrame(FrameID.HERO_INFO_FRAME) as HeroInfoFrame;
     
        if (heroInfoFrame != null)
        {
            // Grade-up details are shown before the attribute gain animation, and only while the
            // hero info frame is active.
            heroInfoFrame.ShowGradeUp(oldHeroProp, newHeroProp, bonus);
            heroInfoFrame.PlayAttrAdd(UnitPropAttr.CompareAttrs(oldHeroProp, newHeroProp));
            heroInfoFrame.PlayWinAnim();
        }

        AudioMgr.PlaySE("common_craft_success");
        //去掉可以进阶
        App.HintManager.RemoveCanGradeUpHint(oldHero.hero_id);
    }

    internal void StarUpSuc(HeroWrap oldHero, HeroWrap newHero)
    {
        Logger.LogMsg("StarUpSuc");

        HeroProp oldHeroProp = new HeroProp();
        oldHeroProp.ParseWrap(oldHero);

        HeroProp newHeroProp = new HeroProp();
        newHeroProp.ParseWrap(newHero);

        HeroInfoFrame heroInfoFrame = App.UI.GetActivedFrame(FrameID.HERO_INFO_FRAME) as HeroInfoFrame;
        if (heroInfoFrame != null)
        {
            heroInfoFrame.ShowStarUp(oldHeroProp, newHeroProp);
            heroInfoFrame.PlayWinAnim();
        }

        AudioMgr.PlaySE("common_hero_upgrade");
        //去除小红点
        App.HintManager.RemoveCanStarUpHint(oldHero.hero_id);
    }

    /// <summary>
    /// Only the upgrade sound plays here; no frame or model data changes.
    /// </summary>
    internal void HeroSkillUpSuc(long heroUID, int skillID)
    {
        AudioMgr.PlaySE("skill_upgrade_success");
    }
}
