/*
 * Frame for guild info whose lifecycle overrides only check for the view component or forward to
 * the base class. It wires no buttons and fills no labels.
 */
using UnityEngine;

class GuildInfoFrame : BaseFrame
{
	public GuildInfoFrame()
		: base(FrameID.GUILD_INFO_FRAME, "GuildInfoFrame")
	{
	}

	GuildInfoFrameNGUI Script
	{
		get
		{
			return (FrameObj != null ? FrameObj.GetComponent<GuildInfoFrameNGUI>() : null);
		}
	}

	public override void Init()
	{
		if (Script != null) {
		}

		base.Init();
	}

	public override void Refresh()
	{
		if (Script != null)
		{
		}

		base.Refresh();
	}

	protected override void RealRefresh()
	{
		base.RealRefresh();
		
		if (Script != null)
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
