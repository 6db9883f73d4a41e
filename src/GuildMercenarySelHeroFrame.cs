/*
 * Frame for choosing a mercenary hero. It binds its NGUI script and forwards every lifecycle call
 * (Init, Refresh, RealRefresh, LateUpdate, Active, DeActive) to BaseFrame without adding behaviour
 * of its own.
 */
using UnityEngine;

internal class GuildMercenarySelHeroFrame : BaseFrame
{
    public GuildMercenarySelHeroFrame() : base(FrameID.GUILD_MERCENARY_SEL_HERO_FRAME, "GuildMercenarySelHeroFrame")
    {
    }

    /// <summary>
    /// Returns null until FrameObj exists; every guard below tests it.
    /// </summary>
    private GuildMercenarySelHeroFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildMercenarySelHeroFrameNGUI>() : null; }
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
