// Stand-in for the larger game's arena ranking screen: it logs the top list it is handed.
internal class ArenaRank : BaseFrame
{
    public ArenaRank() : base(FrameID.ARENA_RANK_FRAME, "ArenaRank") { }

    public void RefreshRank(ArenaWrap[] wraps)
    {
        Logger.LogMsg("ArenaRank.RefreshRank: " + StandInLog.Arena(wraps));
    }
}
