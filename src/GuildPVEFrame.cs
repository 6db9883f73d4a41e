/*
 * PVE guild frame that binds its NGUI script and passes every lifecycle call to BaseFrame
 * unchanged. Each override only tests Script or calls the base method.
 */
using UnityEngine;

internal class GuildPVEFrame : BaseFrame
{
    public GuildPVEFrame() : base(FrameID.GUILD_PVE_FRAME, "GuildPVEFrame")
    {
    }

    /// <summary>
    /// Returns null until FrameObj exists.
    /// </summary>
    private GuildPVEFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildPVEFrameNGUI>() : null; }
    }

    public override void Init()
    {
        if (Script)
        {
        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {
        }

        base.Refresh();
    }

    protected override void RealRefresh()
    {
        base.RealRefresh();
        if (Script)
        {
        }
    }

    public override void LateUpdate()
    {
        base.LateUpdate();
    }

    public override void Active()
    {
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }
}
