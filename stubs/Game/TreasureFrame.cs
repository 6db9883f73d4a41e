// Stand-in for the larger game's treasure (gacha) screen: it logs the results and heroes it is
// handed.
internal class TreasureFrame : BaseFrame
{
    public TreasureFrame() : base(FrameID.TREASURE_FRAME, "TreasureFrame") { }

    public void ShowResult(GachaResultWrap wrap)
    {
        Logger.LogMsg("TreasureFrame.ShowResult: award types=" + StandInLog.Join(wrap.awardTypes)
            + ", counts=" + StandInLog.Join(wrap.awardCounts) + ", items=" + StandInLog.Join(wrap.awardItems)
            + ", item counts=" + StandInLog.Join(wrap.awardItemCounts) + ", heroes="
            + StandInLog.Join(wrap.awardHeros)
            + ", heroes already owned=" + StandInLog.Join(wrap.awardHeroExist));
    }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("TreasureFrame.Refresh");
    }

    public void RefreshHotHero(int[] heroIds)
    {
        Logger.LogMsg("TreasureFrame.RefreshHotHero: heroes=" + StandInLog.Join(heroIds));
    }
}
