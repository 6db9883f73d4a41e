// Stand-in for the larger game's hero detail screen: it logs what it is handed; ActiveFrame opens
// it.
using System.Collections.Generic;

internal class HeroInfoFrame : BaseFrame
{
    public HeroInfoFrame() : base(FrameID.HERO_INFO_FRAME, "HeroInfoFrame") { }

    public static void ActiveFrame(HeroProp hero)
    {
        Logger.LogMsg("HeroInfoFrame.ActiveFrame: " + StandInLog.Hero(hero));
        HallFrame.ActiveFrame(new FrameData(FrameID.HERO_INFO_FRAME), false);
    }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("HeroInfoFrame.Refresh");
    }

    public void PlayAttrAdd(List<UnitPropAttr> attrs)
    {
        Logger.LogMsg("HeroInfoFrame.PlayAttrAdd: " + StandInLog.Attrs(attrs));
    }

    public void PlayWinAnim()
    {
        Logger.LogMsg("HeroInfoFrame.PlayWinAnim");
    }

    public void ShowGradeUp(HeroProp oldHero, HeroProp newHero, BonusWrap bonus)
    {
        Logger.LogMsg("HeroInfoFrame.ShowGradeUp: from " + StandInLog.Hero(oldHero) + " to "
            + StandInLog.Hero(newHero) + ", " + StandInLog.Bonus(bonus));
    }

    public void ShowStarUp(HeroProp oldHero, HeroProp newHero)
    {
        Logger.LogMsg("HeroInfoFrame.ShowStarUp: from " + StandInLog.Hero(oldHero) + " to "
            + StandInLog.Hero(newHero));
    }
}
