// Stand-in for the larger game's stage map screen: it logs its refills and the stage it should point at.
internal class StageInfoFrame : BaseFrame
{
    private int _pointStageId;

    public StageInfoFrame() : base(FrameID.STAGE_INFO_FRAME, "StageInfoFrame") { }

    /// <summary>The stage the map should point at when opened; -1 for none.</summary>
    public int PointStageId
    {
        get { return _pointStageId; }
        set
        {
            Logger.LogMsg("StageInfoFrame.PointStageId: " + value);
            _pointStageId = value;
        }
    }

    public void RefillIconAndRefesh()
    {
        Logger.LogMsg("StageInfoFrame.RefillIconAndRefesh");
    }
}
