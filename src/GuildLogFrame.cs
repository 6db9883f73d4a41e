/*
 * Shows the guild's event log as a list grouped by day. Refresh copies the cached guild's log
 * entries and sorts them oldest first. It then rebuilds the grid, adding a date header whenever an
 * entry falls on a new day, followed by one line per entry. Each line is a 24-hour time plus text
 * built from a per-type format string and the entry's comma-separated fields.
 */
using UnityEngine;
using System.Collections.Generic;

class GuildLogFrame : BaseFrame
{
	/// <summary>
	/// Sorted working copy of the cached logs; MakeLog rebuilds it on every refresh.
	/// </summary>
	List<GuildLogWrap> _logs = new List<GuildLogWrap>();
	
	public GuildLogFrame()
		: base(FrameID.GUILD_LOG_FRAME, "GuildLogFrame")
	{
	}

	GuildLogFrameNGUI Script
	{
		get
		{
			return (FrameObj != null ? FrameObj.GetComponent<GuildLogFrameNGUI>() : null);
		}
	}

	public override void Init()
	{
		if (Script != null) {
			Script.BtnBackListener.onClick = (go) => {
				App.UI.DeActive(ID);
			};
		}

		base.Init();
	}

	public override void Refresh()
	{
		if (Script != null)
		{
			MakeLog();
			// Starts at 0, so the first entry gets a date header unless it falls on the same day
			// as timestamp 0.
			long lastdate = 0;
			UITools.RemoveChilds(Script.gridList.gameObject);
			// Templates are hidden so only cloned rows show, and old rows are removed first so
			// each refresh rebuilds the list.
			if(Script.itemLog.activeSelf)
				Script.itemLog.SetActive(false);
			if(Script.itemDay.activeSelf)
				Script.itemDay.SetActive(false);
			for (int i=0; i<_logs.Count; ++i){
				// Logs are sorted by time, so comparing each entry with the previous one is enough
				// to start a new day group.
				if(!DateTimeUtils.IsSameDay(lastdate, _logs[i].systime)){
					AddDayLine(_logs[i]);
				}
				AddLogLine(_logs[i]);
				lastdate = _logs[i].systime;
			}
			Script.gridList.Reposition();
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

	void MakeLog()
	{
		GuildLogWrap[] guildLogs = App.Prop.Guild.MyGuild.guildLogWraps;
		_logs.Clear();
		for (int i=0; i<guildLogs.Length; ++i)
		{
			_logs.Add (guildLogs[i]);
		}
		// Ascending order, oldest entry first.
		_logs.Sort(CompareLogByTime);
	}
	
	void AddDayLine(GuildLogWrap log)
	{
		System.DateTime dt = DateTimeUtils.GetDateTimeByUTC(log.systime);
		GameObject go = NGUITools.AddChild(Script.gridList.gameObject, Script.itemDay);
		go.SetActive(true);
		// The header is named one less than its first entry's timestamp. Under name ordering it
		// therefore sits just before that entry.
		go.name = (log.systime-1).ToString();
		go.GetComponentInChildren<UILabel>().text = string.Format("{0}月{1}日", dt.Month, dt.Day);
	}
	
	void AddLogLine(GuildLogWrap log)
	{
		System.DateTime dt = DateTimeUtils.GetDateTimeByUTC(log.systime);
		GameObject go = NGUITools.AddChild(Script.gridList.gameObject, Script.itemLog);
		go.SetActive(true);
		go.name = log.systime.ToString();
		// The HH:mm format is 24-hour, e.g. 14:05.
		string text = dt.ToString("HH:mm") + " ";
		// Each case below reads a fixed number of comma-separated fields. logInfo must carry at
		// least that many, and the position and type fields must parse as integers.
		string[] infos = log.logInfo.Split(',');
		// When a type has no format entry, and for type 0, the line shows only the time.
		if (GuildLogFormat.dic.ContainsKey(log.logType)) {
			string content = GuildLogFormat.dic[log.logType].logInfo;
			switch (log.logType)
			{
			case 0:
				break;
			case 1:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1],
				                            infos[2]);
				break;
			case 2:
				// All fields are passed as format arguments as they are.
				text = text + string.Format(content, infos);
				break;
			case 3:
				text = text + string.Format(content, infos);
				break;
			case 4:
				text = text + string.Format(content,
			                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1],
				                            infos[2]);
				break;
			case 5:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1],
				                            infos[2],
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[3])));
				break;
			case 6:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1],
				                            infos[2],
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[3])));
				break;
			case 7:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1]);
				break;
			case 8:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
			    	                        infos[1]);
				break;
			case 9:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1],
				                            GuildProp.GetGuildInTypeStr(System.Convert.ToInt32(infos[2])));
				break;
			case 10:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1],
				                            infos[2]);
				break;
			case 11:
				text = text + string.Format(content,
				                            GuildProp.GetGuildMemberPositionStr(System.Convert.ToInt32(infos[0])),
				                            infos[1],
				                            infos[2],
				                            infos[3]);
				break;
			}
		}
		go.GetComponentInChildren<UILabel>().text = text;
	}

	int CompareLogByTime(GuildLogWrap x, GuildLogWrap y)
	{
		// The sign of the long difference is returned directly; no cast to int takes place. For
		// example, times 5 and 3 return 1, and 3 and 5 return -1.
		long difference = x.systime - y.systime;
		if (difference > 0) {
			return 1;
		} else if (difference < 0) {
			return -1;
		}
		return 0;
	}
}
