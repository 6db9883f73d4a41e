// Stand-in for the larger game's team setup screen: only the lock that keeps a team push from
// navigating back twice.
internal class TeamFrame : BaseFrame
{
    private static bool _lockBossTeam;

    public TeamFrame() : base(FrameID.TEAM_FRAME, "TeamFrame") { }

    public static bool LockBossTeam
    {
        get { return _lockBossTeam; }
        set
        {
            Logger.LogMsg("TeamFrame.LockBossTeam: " + value);
            _lockBossTeam = value;
        }
    }
}
