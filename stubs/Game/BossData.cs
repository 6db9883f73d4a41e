// Stand-in for the larger game's world-boss screen: the data that opens it through HallFrame.ActiveFrame.
internal class BossData : UIData
{
    public override FrameID Frame
    {
        get { return FrameID.BOSS_FRAME; }
    }
}
