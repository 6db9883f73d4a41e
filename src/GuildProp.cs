using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Guild list and the player's own guild, kept on the client; the helpers fill member list rows.
/// </summary>
internal class GuildProp
{
	public enum EGuildPosition
	{
		eMaster,
		eElder,
		eMember
	}

	public enum EGuildEnterType
	{
		eAnyone,
		eNeedApprove,
		eNone
	}

	public enum EMemberStatus
	{
		eNonApprove,
		eApproved,
		eRejected
	}

	private GuildWrap _myGuild;

	private List<GuildWrap> _guilds = new List<GuildWrap>();

	public List<GuildWrap> Guilds
	{
		get
		{
			return this._guilds;
		}
	}

	/// <summary>
	/// The result is cached after the first lookup, so it goes stale when the guild list or player
	/// guild changes until ForceUpdateMyGuild or SetMyGuild runs.
	/// </summary>
	public GuildWrap MyGuild
	{
		get
		{
			if (this._myGuild != null)
			{
				return this._myGuild;
			}
			// With no guild status the lookup is skipped and null is returned, unless a guild was
			// cached earlier.
			if (App.Prop.Player.GuildStatus)
			{
				foreach (GuildWrap current in this._guilds)
				{
					if (current.uid == App.Prop.Player.GuildUID)
					{
						this._myGuild = current;
						break;
					}
				}
			}
			return this._myGuild;
		}
	}

	/// <summary>
	/// Returns null when the player has no guild or is not among that guild's members.
	/// </summary>
	public GuildMemberWrap MeInGuild
	{
		get
		{
			if (this.MyGuild == null)
			{
				return null;
			}
			if (App.Prop.Player.GuildStatus)
			{
				foreach (GuildMemberWrap current in this.MyGuild.guildMemberWraps)
				{
					if (current.playerUID == App.Prop.Player.UID)
					{
						return current;
					}
				}
			}
			return null;
		}
	}

	public void SetGuildWraps(GuildWrap[] wraps, long[] applyGuildIDs)
	{
		// The list is replaced wholesale; the cached MyGuild is not cleared and can still point at
		// a wrap from the old list.
		this._guilds.Clear();
		GuildWrap[] array = wraps;
		for (int i = 0; i < array.Length; i++)
		{
			GuildWrap item = array[i];
			this._guilds.Add(item);
		}
		App.Prop.Player.ApplyForGuildUids = applyGuildIDs;
	}

	public bool IsGuildApply(long guildUID)
	{
		if (App.Prop.Player.ApplyForGuildUids != null)
		{
			long[] applyForGuildUids = App.Prop.Player.ApplyForGuildUids;
			for (int i = 0; i < applyForGuildUids.Length; i++)
			{
				long num = applyForGuildUids[i];
				if (num == guildUID)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void SetMyGuild(GuildWrap wrap)
	{
		this._myGuild = wrap;
	}

	/// <summary>
	/// Drops the cache and searches the current list again, leaving null if the guild is not in it.
	/// </summary>
	public void ForceUpdateMyGuild()
	{
		this._myGuild = null;
		if (App.Prop.Player.GuildStatus)
		{
			foreach (GuildWrap current in this._guilds)
			{
				if (current.uid == App.Prop.Player.GuildUID)
				{
					this._myGuild = current;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Sums the first days entries of the activity array, stopping early if the array is shorter.
	/// For example, activity {3,5,2} with days 7 gives 10.
	/// </summary>
	public static int CalcMemberActivity(GuildMemberWrap member, int days)
	{
		int num = 0;
		for (int i = 0; i < member.activity.Length && i < days; i++)
		{
			num += member.activity[i];
		}
		return num;
	}

	public static void UpdateMemberItem(GuildMemberItemLongNGUI item, GuildMemberWrap member)
	{
		item.labName.text = member.playerName;
		item.labLevel.text = member.playerLevel.ToString();
		UITools.SetIconTexture(item.texHeadIcon, member.playerIcon, false);
		// Status 2 means rejected: both buttons are made transparent and hidden and the status
		// label is shown. Status 0 (not yet approved) shows both buttons. Any other status leaves
		// the row as it was.
		if (member.status == 2)
		{
			((Component)item.btnOKListener).GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			((Component)item.btnCancelListener).GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			NGUITools.SetActive(((Component)item.btnOKListener).gameObject, false);
			NGUITools.SetActive(((Component)item.btnCancelListener).gameObject, false);
			((Component)item.labStatus).gameObject.SetActive(true);
			item.labStatus.text = "已拒绝";
		}
		else if (member.status == 0)
		{
			NGUITools.SetActive(((Component)item.btnOKListener).gameObject, true);
			NGUITools.SetActive(((Component)item.btnCancelListener).gameObject, true);
			((Component)item.btnOKListener).GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			((Component)item.btnCancelListener).GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			((Component)item.labStatus).gameObject.SetActive(false);
		}
	}

	public static void UpdateMemberItem(GuildMemberListItemNGUI item, GuildMemberWrap member)
	{
		item.labName.text = member.playerName;
		item.labLevel.text = member.playerLevel.ToString();
		UITools.SetIconTexture(item.texIcon, member.playerIcon, false);
		item.labJob.text = GuildProp.GetGuildMemberPositionStr(member.position);
		// The worship button is hidden for the player's own row, for a member already worshiped,
		// when today's VIP worship count has been used up, or when the player's level is above the
		// member's.
		if (member.playerUID == App.Prop.Player.UID || App.Prop.Player.IsPlayerWorshiped(member.playerUID) || App.Prop.Player.WorshipTimes >= App.Prop.Player.VIPConf.WorshipCount || App.Prop.Player.Level > member.playerLevel)
		{
			((Behaviour)item.btnPrey).enabled = false;
			((Component)item.btnPrey).gameObject.SetActive(false);
		}
		else
		{
			((Behaviour)item.btnPrey).enabled = true;
			((Component)item.btnPrey).gameObject.SetActive(true);
		}
	}

	public static void UpdateMemberItem(GuildMemberManageItemLongNGUI item, GuildMemberWrap member, GuildMemberManageFrame.ESortType sortType)
	{
		item.labName.text = member.playerName;
		item.labLevel.text = member.playerLevel.ToString();
		UITools.SetIconTexture(item.texIcon, member.playerIcon, false);
		item.labPosition.text = GuildProp.GetGuildMemberPositionStr(member.position);
		// The GameObject name is padded to 20 characters so the row's sort key is the same width
		// for every row.
		switch (sortType)
		{
		case GuildMemberManageFrame.ESortType.eLogin:
			((UnityEngine.Object)((Component)item).gameObject).name = string.Format("{0,20}", member.lastLoginTime);
			item.labPropTitle.text = "最后上线时间：";
			item.labPropContant.text = App.Clock.GetDeltaTimeString(member.lastLoginTime);
			break;
		case GuildMemberManageFrame.ESortType.eActivity:
			((UnityEngine.Object)((Component)item).gameObject).name = string.Format("{0,20}", GuildProp.CalcMemberActivity(member, 7));
			item.labPropTitle.text = "七日活跃贡献：";
			item.labPropContant.text = GuildProp.CalcMemberActivity(member, 7).ToString();
			break;
		case GuildMemberManageFrame.ESortType.eDundgonTimes:
			((UnityEngine.Object)((Component)item).gameObject).name = string.Format("{0,20}", 1);
			item.labPropTitle.text = "团本挑战次数：";
			item.labPropContant.text = "n/a";
			break;
		}
	}

	/// <summary>
	/// 0, 1 and 2 match the order of EGuildPosition; other values give an empty string. The text
	/// IDs must exist in TextConfig or the lookup throws.
	/// </summary>
	public static string GetGuildMemberPositionStr(int epos)
	{
		switch (epos)
		{
		case 0:
			return TextConfig.dic[9301].value;
		case 1:
			return TextConfig.dic[9302].value;
		case 2:
			return TextConfig.dic[9303].value;
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// 0, 1 and 2 match the order of EGuildEnterType; other values give an empty string.
	/// </summary>
	public static string GetGuildInTypeStr(int eType)
	{
		switch (eType)
		{
		case 0:
			return TextConfig.dic[9304].value;
		case 1:
			return TextConfig.dic[9305].value;
		case 2:
			return TextConfig.dic[9306].value;
		default:
			return string.Empty;
		}
	}
}
