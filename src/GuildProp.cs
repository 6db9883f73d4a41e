/*
 * Keeps the client's list of guilds and the player's own guild, and fills guild member rows in
 * NGUI items. SetGuildWraps replaces the list and stores the player's pending applications on
 * App.Prop.Player. MyGuild then finds the player's guild in that list by GuildUID and caches it,
 * and MeInGuild finds the player's member entry within that guild. The static helpers read member
 * data and player state to set labels, icons and button visibility, and map position and
 * entry-type codes to TextConfig strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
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
	/// Resolved lazily: once a guild is found it stays cached until SetMyGuild or
	/// ForceUpdateMyGuild replaces it, while a miss returns null and the search runs again on the
	/// next read.
	/// </summary>
	public GuildWrap MyGuild
	{
		get
		{
			if (this._myGuild != null)
			{
				return this._myGuild;
			}
			if (App.Prop.Player.GuildStatus)
			{
				foreach (GuildWrap guild in this._guilds)
				{
					if (guild.uid == App.Prop.Player.GuildUID)
					{
						this._myGuild = guild;
						break;
					}
				}
			}
			return this._myGuild;
		}
	}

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
				foreach (GuildMemberWrap member in this.MyGuild.guildMemberWraps)
				{
					if (member.playerUID == App.Prop.Player.UID)
					{
						return member;
					}
				}
			}
			return null;
		}
	}

	public void SetGuildWraps(GuildWrap[] wraps, long[] applyGuildIDs)
	{
		// The cached _myGuild is left unchanged here, so after a new list arrives,
		// ForceUpdateMyGuild is needed to bind to an instance from that list.
		this._guilds.Clear();
		for (int i = 0; i < wraps.Length; i++)
		{
			this._guilds.Add(wraps[i]);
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
				if (applyForGuildUids[i] == guildUID)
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

	public void ForceUpdateMyGuild()
	{
		this._myGuild = null;
		if (App.Prop.Player.GuildStatus)
		{
			foreach (GuildWrap guild in this._guilds)
			{
				if (guild.uid == App.Prop.Player.GuildUID)
				{
					this._myGuild = guild;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Sums the first days entries of the activity array and stops early if the array is shorter;
	/// for activity [3, 5, 2] and days 7 the result is 10, and for days 2 it is 8.
	/// </summary>
	public static int CalcMemberActivity(GuildMemberWrap member, int days)
	{
		int total = 0;
		for (int i = 0; i < member.activity.Length && i < days; i++)
		{
			total += member.activity[i];
		}
		return total;
	}

	public static void UpdateMemberItem(GuildMemberItemLongNGUI item, GuildMemberWrap member)
	{
		item.labName.text = member.playerName;
		item.labLevel.text = member.playerLevel.ToString();
		UITools.SetIconTexture(item.texHeadIcon, member.playerIcon, false);
		// A rejected application hides both buttons, makes their sprites fully transparent and
		// shows the status label; a pending one shows the buttons fully opaque and hides the
		// label; an approved one leaves the item as it was.
		if (member.status == (int)EMemberStatus.eRejected)
		{
			item.btnOKListener.GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			item.btnCancelListener.GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			NGUITools.SetActive(item.btnOKListener.gameObject, false);
			NGUITools.SetActive(item.btnCancelListener.gameObject, false);
			item.labStatus.gameObject.SetActive(true);
			item.labStatus.text = "已拒绝";
		}
		else if (member.status == (int)EMemberStatus.eNonApprove)
		{
			NGUITools.SetActive(item.btnOKListener.gameObject, true);
			NGUITools.SetActive(item.btnCancelListener.gameObject, true);
			item.btnOKListener.GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			item.btnCancelListener.GetComponentInChildren<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			item.labStatus.gameObject.SetActive(false);
		}
	}

	public static void UpdateMemberItem(GuildMemberListItemNGUI item, GuildMemberWrap member)
	{
		item.labName.text = member.playerName;
		item.labLevel.text = member.playerLevel.ToString();
		UITools.SetIconTexture(item.texIcon, member.playerIcon, false);
		item.labJob.text = GetGuildMemberPositionStr(member.position);
		// The worship button is hidden for the player's own row, for a member already worshiped,
		// once WorshipTimes reaches the VIP WorshipCount limit, or when the player's level is
		// above the member's.
		if (member.playerUID == App.Prop.Player.UID || App.Prop.Player.IsPlayerWorshiped(member.playerUID) || App.Prop.Player.WorshipTimes >= App.Prop.Player.VIPConf.WorshipCount || App.Prop.Player.Level > member.playerLevel)
		{
			item.btnPrey.enabled = false;
			item.btnPrey.gameObject.SetActive(false);
		}
		else
		{
			item.btnPrey.enabled = true;
			item.btnPrey.gameObject.SetActive(true);
		}
	}

	public static void UpdateMemberItem(GuildMemberManageItemLongNGUI item, GuildMemberWrap member, GuildMemberManageFrame.ESortType sortType)
	{
		item.labName.text = member.playerName;
		item.labLevel.text = member.playerLevel.ToString();
		UITools.SetIconTexture(item.texIcon, member.playerIcon, false);
		item.labPosition.text = GetGuildMemberPositionStr(member.position);
		switch (sortType)
		{
		case GuildMemberManageFrame.ESortType.eLogin:
			// The format "{0,20}" right-aligns the value in 20 characters, so for non-negative
			// numbers the names compare as strings in numeric order; for example, 7 is padded with
			// more leading spaces than 12 and sorts before it.
			item.gameObject.name = string.Format("{0,20}", member.lastLoginTime);
			item.labPropTitle.text = "最后上线时间：";
			item.labPropContant.text = App.Clock.GetDeltaTimeString(member.lastLoginTime);
			break;
		case GuildMemberManageFrame.ESortType.eActivity:
			item.gameObject.name = string.Format("{0,20}", CalcMemberActivity(member, 7));
			item.labPropTitle.text = "七日活跃贡献：";
			item.labPropContant.text = CalcMemberActivity(member, 7).ToString();
			break;
		case GuildMemberManageFrame.ESortType.eDundgonTimes:
			// Every row gets the same name here, since the value is the constant 1.
			item.gameObject.name = string.Format("{0,20}", 1);
			item.labPropTitle.text = "团本挑战次数：";
			item.labPropContant.text = "n/a";
			break;
		}
	}

	public static string GetGuildMemberPositionStr(int position)
	{
		switch (position)
		{
		// Unknown position codes return an empty string, and a missing TextConfig key makes the
		// dictionary indexer throw.
		case (int)EGuildPosition.eMaster:
			return TextConfig.dic[9301].value;
		case (int)EGuildPosition.eElder:
			return TextConfig.dic[9302].value;
		case (int)EGuildPosition.eMember:
			return TextConfig.dic[9303].value;
		default:
			return string.Empty;
		}
	}

	public static string GetGuildInTypeStr(int enterType)
	{
		switch (enterType)
		{
		case (int)EGuildEnterType.eAnyone:
			return TextConfig.dic[9304].value;
		case (int)EGuildEnterType.eNeedApprove:
			return TextConfig.dic[9305].value;
		case (int)EGuildEnterType.eNone:
			return TextConfig.dic[9306].value;
		default:
			return string.Empty;
		}
	}
}
