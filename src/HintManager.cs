/*
 * Defines hint objects and a manager that stores pending hints and passes them to listeners by
 * HintType. Each hint carries its type and a stackable flag; every subclass shown sets the flag to
 * true and adds a hero, equip or task ID. Init must run before any other manager call, because it
 * creates the listener map and the hint list. Notificate records a hint and calls the listeners
 * for its type, and the Contains and Remove methods then query or drop recorded hints by type and
 * ID.
 */
using System.Collections.Generic;
using UnityEngine;
public class GameHint
{
	protected HintType m_type;

	/// <summary>
	/// The base constructor leaves this false; subclasses set it to true so that several hints of
	/// one type can be stored at once.
	/// </summary>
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
public class GameHintManager
{
	private Dictionary<HintType, OnReceiveHint> m_listenerDic;

	private List<GameHint> m_hintList;

	public void Init()
	{
		this.m_listenerDic = new Dictionary<HintType, OnReceiveHint>();
		this.m_hintList = new List<GameHint>();
	}

	public void AddHintListener(HintType type, OnReceiveHint listener)
	{
		if (this.m_listenerDic.ContainsKey(type))
		{
			// Listeners for a type are combined into one multicast delegate, so all of them run on
			// each Notificate of that type.
			this.m_listenerDic[type] += listener;
		}
		else
		{
			this.m_listenerDic.Add(type, listener);
		}
	}

	public void RemoveHintListener(HintType type, OnReceiveHint listener)
	{
		if (this.m_listenerDic.ContainsKey(type))
		{
			// Removing the last listener can leave the entry holding a null delegate, which
			// Notificate checks for.
			this.m_listenerDic[type] -= listener;
		}
	}

	public void Notificate(GameHint hint)
	{
		// A non-stackable hint is dropped if any hint of its type, stackable or not, is already
		// stored, so at most one non-stackable hint per type is kept.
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
		// Listeners fire even when the hint itself was not stored.
		if (this.m_listenerDic.ContainsKey(hint.Type) && this.m_listenerDic[hint.Type] != null)
		{
			this.m_listenerDic[hint.Type](hint);
		}
	}

	public void RemoveHint(HintType type)
	{
		foreach (GameHint hint in this.m_hintList)
		{
			// Only non-stackable hints are removed here, and at most one; breaking right after
			// Remove ends the foreach before the enumerator of the changed list is advanced, which
			// would throw.
			if (!hint.Stackable && hint.Type == type)
			{
				this.m_hintList.Remove(hint);
				break;
			}
		}
	}

	public void RemoveCanEquipGradeUpStarUpHint()
	{
		// Matches are collected first and removed in a second loop, because removing items inside
		// the foreach over m_hintList would invalidate its enumerator.
		List<GameHint> matchingHints = new List<GameHint>();
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is CanEquipHint || hint is CanStarUp || hint is CanGradeUp)
			{
				matchingHints.Add(hint);
			}
		}
		foreach (GameHint hint in matchingHints)
		{
			this.m_hintList.Remove(hint);
		}
	}

	/// <summary>
	/// Scans m_hintList in order; each Contains method below works the same way but filters by
	/// subclass and ID.
	/// </summary>
	public bool ContainsThisTypeHint(HintType type)
	{
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint.Type == type)
			{
				return true;
			}
		}
		return false;
	}

	public bool ContainsCanEquipHint(int heroID)
	{
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is CanEquipHint)
			{
				CanEquipHint canEquipHint = hint as CanEquipHint;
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
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is CanGradeUp)
			{
				CanGradeUp canGradeUp = hint as CanGradeUp;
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
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is CanStarUp)
			{
				CanStarUp canStarUp = hint as CanStarUp;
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
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is MissionFinishHint)
			{
				MissionFinishHint missionFinishHint = hint as MissionFinishHint;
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
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is ActivityFinishHint)
			{
				ActivityFinishHint activityFinishHint = hint as ActivityFinishHint;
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
		List<CanEquipHint> canEquipHints = new List<CanEquipHint>();
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is CanEquipHint)
			{
				canEquipHints.Add(hint as CanEquipHint);
			}
		}
		return canEquipHints;
	}

	public void RemoveFinishTaskHint(int taskID)
	{
		foreach (GameHint hint in this.m_hintList)
		{
			// Removes only the first hint with this task ID; the break keeps the enumerator from
			// running on after the list has changed.
			if (hint is MissionFinishHint && (hint as MissionFinishHint).TaskID == taskID)
			{
				this.m_hintList.Remove(hint);
				break;
			}
		}
	}

	public void RemoveFinishActivityHint(int taskID)
	{
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is ActivityFinishHint && (hint as ActivityFinishHint).TaskID == taskID)
			{
				this.m_hintList.Remove(hint);
				break;
			}
		}
	}

	public void RemoveCanGradeUpHint(int heroID)
	{
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is CanGradeUp && (hint as CanGradeUp).HeroID == heroID)
			{
				this.m_hintList.Remove(hint);
				break;
			}
		}
	}

	public void RemoveCanStarUpHint(int heroID)
	{
		foreach (GameHint hint in this.m_hintList)
		{
			if (hint is CanStarUp && (hint as CanStarUp).HeroID == heroID)
			{
				this.m_hintList.Remove(hint);
				break;
			}
		}
	}

	public void DeInit()
	{
	}
}
