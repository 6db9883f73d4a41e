// Stand-in for the larger game's arena rank-up popup: it logs the rank change and opens.
internal class ArenaTopup : BaseFrame
{
    public ArenaTopup() : base(FrameID.ARENA_TOPUP_FRAME, "ArenaTopup") { }

    public static void RefreshData(int oldRank, int newRank, int bonus)
    {
        Logger.LogMsg("ArenaTopup.RefreshData: old rank=" + oldRank + ", new rank=" + newRank
            + ", bonus=" + bonus);
        App.UI.Active(FrameID.ARENA_TOPUP_FRAME);
    }
}
