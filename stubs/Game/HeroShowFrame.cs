// Stand-in for the larger game's new-hero popup: it logs the hero it is handed and opens.
internal class HeroShowFrame : BaseFrame
{
    public HeroShowFrame() : base(FrameID.HERO_SHOW_FRAME, "HeroShowFrame") { }

    public static void ShowHero(HeroProp hero, int returnCount)
    {
        Logger.LogMsg("HeroShowFrame.ShowHero: " + StandInLog.Hero(hero) + ", return count=" + returnCount);
        App.UI.Active(FrameID.HERO_SHOW_FRAME);
    }
}
