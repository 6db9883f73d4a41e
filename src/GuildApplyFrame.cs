/*
 * Lists pending guild membership requests with approve and reject buttons. Refresh and Active both
 * rebuild the list from the cached guild's member array and keep only members whose status is not
 * approved. Each row's buttons send a review for that player's UID and then request the guild
 * again. The back button closes the frame through its own DeActive.
 */
using UnityEngine;
using System.Collections.Generic;

class GuildApplyFrame : BaseFrame
{
	/// <summary>
	/// Holds the row scripts of the current build; it is cleared on every rebuild.
	/// </summary>
	private List<GuildMemberItemLongNGUI> _listItems = new List<GuildMemberItemLongNGUI>();
	
	public GuildApplyFrame()
		: base(FrameID.GUILD_APPLY_FRAME, "GuildApplyFrame")
	{
	}

	GuildApplyFrameNGUI Script
	{
		get
		{
			return (FrameObj != null ? FrameObj.GetComponent<GuildApplyFrameNGUI>() : null);
		}
	}

	public override void Init()
	{
		if (Script != null) {
			Script.BtnBackListener.onClick = (go) => {
				DeActive();
			};
		}

		base.Init();
	}

	public override void Refresh()
	{
		if (Script != null)
		{
			UpdateList();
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
			UpdateList();
		}
		
		base.Active();
	}

	public override void DeActive()
	{
		base.DeActive();
	}

	public void UpdateList()
	{
		// Old rows are destroyed and the template is hidden before cloning. Each rebuild therefore
		// starts empty, and the template itself never shows as a row.
		UITools.RemoveChilds(Script.gridMemberList.gameObject);
		_listItems.Clear();
		if(Script.itemMember.activeSelf)
			Script.itemMember.SetActive(false);
			
		foreach (var member in App.Prop.Guild.MyGuild.guildMemberWraps) {
			if (member.status != (int)GuildProp.EMemberStatus.eApproved) {
				GameObject go = NGUITools.AddChild(Script.gridMemberList.gameObject, Script.itemMember);
				go.SetActive(true);
				GuildMemberItemLongNGUI memberItem = go.GetComponent<GuildMemberItemLongNGUI>();
				GuildProp.UpdateMemberItem(memberItem, member);
				// Copied to a local so both closures of this row capture this row's player.
				var uid = member.playerUID;
				memberItem.btnOKListener.onClick = (obj) => {
					ReviewMember(uid, (int)GuildProp.EMemberStatus.eApproved);
				};
				memberItem.btnCancelListener.onClick = (obj) => {
					ReviewMember(uid, (int)GuildProp.EMemberStatus.eRejected);
				};
				
				_listItems.Add(memberItem);
			}
		}
		Script.gridMemberList.Reposition();
	}

	private void ReviewMember(long playerUID, int status)
	{
		App.RPC.Remote.reviewGuildMember(playerUID, status);
		// Requesting the guild again lets the cached member statuses catch up with the review.
		// This list is not rebuilt until the frame refreshes.
		App.RPC.Remote.getGuild(App.Prop.Player.GuildUID);
	}
}
