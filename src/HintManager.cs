using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Base hint. Stackable hints may be queued more than once; a non-stackable hint type is kept at
/// most once.
/// </summary>
public class GameHint
{
	protected HintType m_type;

	protected bool m_stackable;

	public HintType Type
	{
		get
		{
			return this.m_type;
		}
	}

	public bool Stackable
	{
		get
		{
			return this.m_stackable;
		}
	}

	public GameHint(HintType type)
	{
		this.m_type = type;
	}
}
public class CanEquipHint : GameHint
{
	private int m_heroID;

	private int m_equipID;

	public int HeroID
	{
		get
		{
			return this.m_heroID;
		}
	}

	public int EquipID
	{
		get
		{
			return this.m_equipID;
		}
	}

	public CanEquipHint(int heroID, int equipID) : base(HintType.CanEquip)
	{
		this.m_heroID = heroID;
		this.m_equipID = equipID;
		// All shown subclasses set stackable, so duplicates of them are allowed in the list.
		this.m_stackable = true;
	}
}
public class CanGradeUp : GameHint
{
	private int m_heroID;

	public int HeroID
	{
		get
		{
			return this.m_heroID;
		}
	}

	public CanGradeUp(int heroID) : base(HintType.CanUpgradeUp)
	{
		this.m_heroID = heroID;
		this.m_stackable = true;
	}
}
public class CanStarUp : GameHint
{
	private int m_heroID;

	public int HeroID
	{
		get
		{
			return this.m_heroID;
		}
	}

	public CanStarUp(int heroID) : base(HintType.CanStarUp)
	{
		this.m_heroID = heroID;
		this.m_stackable = true;
	}
}
public class ActivityFinishHint : GameHint
{
	private int m_taskID;

	public int TaskID
	{
		get
		{
			return this.m_taskID;
		}
	}

	public ActivityFinishHint(int taskID) : base(HintType.Activity)
	{
		this.m_taskID = taskID;
		this.m_stackable = true;
	}
}
public class MissionFinishHint : GameHint
{
	private int m_taskID;

	public int TaskID
	{
		get
		{
			return this.m_taskID;
		}
	}

	public MissionFinishHint(int taskID) : base(HintType.FinishMission)
	{
		this.m_taskID = taskID;
		this.m_stackable = true;
	}
}
/// <summary>
/// Keeps a list of pending hints and one multicast listener per hint type. Init must run before any
/// other call, or the fields are null.
/// </summary>
public class GameHintManager
{
	private Dictionary<HintType, OnReceiveHint> m_linsterDic;

	private List<GameHint> m_hintList;

	public void Init()
	{
		this.m_linsterDic = new Dictionary<HintType, OnReceiveHint>();
		this.m_hintList = new List<GameHint>();
	}

	public void AddHintLintener(HintType type, OnReceiveHint lintener)
	{
		if (this.m_linsterDic.ContainsKey(type))
		{
			Dictionary<HintType, OnReceiveHint> listeners = this.m_linsterDic;
			OnReceiveHint existing = listeners[type];
			// Delegates for the same type are combined, so each listener added is called on every
			// notification.
			listeners[type] = (OnReceiveHint)Delegate.Combine(existing, lintener);
		}
		else
		{
			this.m_linsterDic.Add(type, lintener);
		}
	}

	public void RemoveHintLintener(HintType type, OnReceiveHint lintener)
	{
		if (this.m_linsterDic.ContainsKey(type))
		{
			Dictionary<HintType, OnReceiveHint> listeners = this.m_linsterDic;
			OnReceiveHint existing = listeners[type];
			// Removing the last delegate leaves a null entry in the dictionary; Notificate checks
			// for that null.
			listeners[type] = (OnReceiveHint)Delegate.Remove(existing, lintener);
		}
	}

	/// <summary>
	/// The hint is queued, unless it is non-stackable and one of its type is already queued.
	/// Listeners are notified either way, even when a duplicate was dropped.
	/// </summary>
	public void Notificate(GameHint hint)
	{
		if (!hint.Stackable)
		{
			if (!this.ContainsThisTypeHint(hint.Type))
			{
				this.m_hintList.Add(hint);
			}
		}
		else
		{
			this.m_hintList.Add(hint);
		}
		if (this.m_linsterDic.ContainsKey(hint.Type) && this.m_linsterDic[hint.Type] != null)
		{
			this.m_linsterDic[hint.Type](hint);
		}
	}

	/// <summary>
	/// Removes only the first non-stackable hint of this type. Breaking straight after Remove keeps
	/// the foreach from going on over a changed list, which would throw.
	/// </summary>
	public void RemoveHint(HintType type)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (!current.Stackable && current.Type == type)
			{
				this.m_hintList.Remove(current);
				break;
			}
		}
	}

	public void RemoveCanEquipGradeUpStarUpHint()
	{
		// Matches are collected first and removed afterwards, because removing inside the foreach
		// would throw.
		List<GameHint> list = new List<GameHint>();
		foreach (GameHint current in this.m_hintList)
		{
			if (current is CanEquipHint || current is CanStarUp || current is CanGradeUp)
			{
				list.Add(current);
			}
		}
		foreach (GameHint current2 in list)
		{
			this.m_hintList.Remove(current2);
		}
	}

	public bool ContainsThisTypeHint(HintType type)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current.Type == type)
			{
				return true;
			}
		}
		return false;
	}

	public bool ContainsCanEquipHint(int heroID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is CanEquipHint)
			{
				CanEquipHint canEquipHint = current as CanEquipHint;
				if (canEquipHint.HeroID == heroID)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool ContainsCanGradeUpHint(int heroID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is CanGradeUp)
			{
				CanGradeUp canGradeUp = current as CanGradeUp;
				if (canGradeUp.HeroID == heroID)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool ContainsCanStarUpHint(int heroID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is CanStarUp)
			{
				CanStarUp canStarUp = current as CanStarUp;
				if (canStarUp.HeroID == heroID)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool ContainsFinishTaskHint(int taskID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is MissionFinishHint)
			{
				MissionFinishHint missionFinishHint = current as MissionFinishHint;
				if (missionFinishHint.TaskID == taskID)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool ContainsFinishActivityHint(int taskID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is ActivityFinishHint)
			{
				ActivityFinishHint activityFinishHint = current as ActivityFinishHint;
				if (activityFinishHint.TaskID == taskID)
				{
					return true;
				}
			}
		}
		return false;
	}

	public List<CanEquipHint> GetCanEquipHintList()
	{
		List<CanEquipHint> list = new List<CanEquipHint>();
		foreach (GameHint current in this.m_hintList)
		{
			if (current is CanEquipHint)
			{
				list.Add(current as CanEquipHint);
			}
		}
		return list;
	}

	/// <summary>
	/// The same break-after-remove pattern as RemoveHint: only the first matching hint goes, and
	/// stackable duplicates stay queued.
	/// </summary>
	public void RemoveFinishTaskHint(int taskID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is MissionFinishHint && (current as MissionFinishHint).TaskID == taskID)
			{
				this.m_hintList.Remove(current);
				break;
			}
		}
	}

	public void RemoveFinishActivityHint(int taskID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is ActivityFinishHint && (current as ActivityFinishHint).TaskID == taskID)
			{
				this.m_hintList.Remove(current);
				break;
			}
		}
	}

	public void RemoveCanGradeUpHint(int heroID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is CanGradeUp && (current as CanGradeUp).HeroID == heroID)
			{
				this.m_hintList.Remove(current);
				break;
			}
		}
	}

	public void RemoveCanStarUpHint(int heroID)
	{
		foreach (GameHint current in this.m_hintList)
		{
			if (current is CanStarUp && (current as CanStarUp).HeroID == heroID)
			{
				this.m_hintList.Remove(current);
				break;
			}
		}
	}

	public void DeInit()
	{
	}
}
