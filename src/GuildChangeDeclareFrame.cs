/*
 * Edits the guild declaration. Refresh fills the input from the cached guild. OK writes the input
 * text onto that cached guild object, sends it with updateGuild, requests the guild again and
 * closes the frame; Cancel only closes it.
 */
using UnityEngine;

class GuildChangeDeclareFrame : BaseFrame
{
	public GuildChangeDeclareFrame()
		: base(FrameID.GUILD_CHANGE_DECLARE_FRAME, "GuildChangeDeclareFrame")
	{
	}

	GuildChangeDeclareFrameNGUI Script
	{
		get
		{
			return (FrameObj != null ? FrameObj.GetComponent<GuildChangeDeclareFrameNGUI>() : null);
		}
	}

	public override void Init()
	{
		if (Script != null) {
			Script.btnCancelListener.onClick = (go) => {
				App.UI.DeActive(ID);
			};
			
			Script.btnOKListener.onClick = (go) => {
				GuildWrap wrap = App.Prop.Guild.MyGuild;
				wrap.declaration = Script.inputDeclareInput.text;
				App.RPC.Remote.updateGuild(wrap);
				// Fetching the guild after the update lets the cache pick up the server's copy.
				App.RPC.Remote.getGuild(wrap.uid);
				App.UI.DeActive(ID);
			};
		}
		
		base.Init();
	}

	public override void Refresh()
	{
		if (Script != null)
		{
			GuildWrap wrap = App.Prop.Guild.MyGuild;
			// Each refresh overwrites any unsent edit with the cached declaration.
			Script.inputDeclareInput.text = wrap.declaration;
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
		if (Script != null)
		{
		}
		
		base.Active();
	}

	public override void DeActive()
	{
		base.DeActive();
	}
}
