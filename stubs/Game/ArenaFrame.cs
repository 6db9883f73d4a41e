// Stand-in for the larger game's arena screen: it logs what the arena pushes hand it.
internal class ArenaFrame : BaseFrame
{
    public ArenaFrame() : base(FrameID.ARENA_FRAME, "ArenaFrame") { }

    public override void Refresh()
    {
        base.Refresh();
        Logger.LogMsg("ArenaFrame.Refresh");
    }

    public void RefreshTeam()
    {
        Logger.LogMsg("ArenaFrame.RefreshTeam");
    }

    public void RefeshChallengeTeams(ArenaWrap[] wraps)
    {
        Logger.LogMsg("ArenaFrame.RefeshChallengeTeams: " + StandInLog.Arena(wraps));
    }
}
