/*
 * Keeps one gacha's daily free-use state, which Parse fills from a GachaWrap; callers can change
 * UsedFreeCount afterwards.
 */
using System;
using UnityEngine;
internal class GachaStateProp
{
	public enum GachaType
	{
		/// <summary>
		/// Numbering starts at 1, so gachaID 1, 2 and 3 map to copper, gold and mysterious.
		/// </summary>
		copper = 1,
		gold,
		mysterious
	}

	private GachaType _gachaType;

	private int _usedFreeCount;

	private long _lastFreeTime;

	private bool _isPayed;

	public GachaType Type
	{
		get
		{
			return this._gachaType;
		}
	}

	public int UsedFreeCount
	{
		get
		{
			return this._usedFreeCount;
		}
		set
		{
			this._usedFreeCount = value;
		}
	}

	public long LastFreeTime
	{
		get
		{
			return this._lastFreeTime;
		}
	}

	public bool IsPayed
	{
		get
		{
			return this._isPayed;
		}
	}

	public void Parse(GachaWrap wrap)
	{
		this._gachaType = (GachaType)wrap.gachaID;
		this._usedFreeCount = wrap.dailyCount;
		this._lastFreeTime = wrap.lastTime;
		// IsPayed is the inverse of the wrap's isFirst flag.
		this._isPayed = !wrap.isFirst;
		Logger.LogMsg("_gachaType = " + this._gachaType + ", _leftFreeCount = " + this._usedFreeCount + ", _lastFreeTime = " + this._lastFreeTime + ", ispayed = " + this._isPayed);
	}
}
