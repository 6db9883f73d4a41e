/*
 * Holds one camp team's state as rebuilt from a CampTeamWrap. ParseWrap overwrites every field,
 * copies the award and item arrays, and turns each HeroWrap into a new HeroProp; the read-only
 * properties then expose that snapshot. Conf looks up the team's static configuration in
 * CampConfig.dic by the stored ID.
 */
using System.Collections.Generic;
using UnityEngine;
internal class CampTeamProp
{
	private List<HeroProp> heros = new List<HeroProp>();

	private int _id;

	private bool cleared;

	private int[] awardIDs;

	private int[] awardCounts;

	private int[] itemIDs;

	private int[] itemCounts;

	private bool bonusGotten;

	private string icon = string.Empty;

	private string name = string.Empty;

	private int[] awardHeroIDs;

	public int ID
	{
		get
		{
			return this._id;
		}
	}

	public string Name
	{
		get
		{
			return this.name;
		}
	}

	public string Icon
	{
		get
		{
			return this.icon;
		}
	}

	public List<HeroProp> Heros
	{
		get
		{
			return this.heros;
		}
	}

	public bool Cleared
	{
		get
		{
			return this.cleared;
		}
	}

	public bool BonusGotten
	{
		get
		{
			return this.bonusGotten;
		}
		set
		{
			this.bonusGotten = value;
		}
	}

	public int[] AwardIDs
	{
		get
		{
			return this.awardIDs;
		}
	}

	public int[] AwardCounts
	{
		get
		{
			return this.awardCounts;
		}
	}

	public int[] ItemIDs
	{
		get
		{
			return this.itemIDs;
		}
	}

	public int[] ItemCounts
	{
		get
		{
			return this.itemCounts;
		}
	}

	public int[] AwardHeroIDs
	{
		get
		{
			return this.awardHeroIDs;
		}
	}

	public CampConfig Conf
	{
		get
		{
			// Returns null rather than throwing when CampConfig has no entry for the ID, so
			// callers must check for null.
			return (!CampConfig.dic.ContainsKey(this._id)) ? null : CampConfig.dic[this._id];
		}
	}

	public void ParseWrap(CampTeamWrap wrap)
	{
		this._id = wrap.campID;
		this.icon = wrap.icon;
		this.name = wrap.name;
		this.cleared = wrap.cleared;
		this.bonusGotten = wrap.bonusGotten;
		// Clone gives this object its own arrays, so later writes to the wrap's arrays do not show
		// through; every array in the wrap must be non-null or the Clone call throws.
		this.awardIDs = (int[])wrap.awardIDs.Clone();
		this.awardCounts = (int[])wrap.awardCounts.Clone();
		this.itemIDs = (int[])wrap.itemIDs.Clone();
		this.itemCounts = (int[])wrap.itemCounts.Clone();
		this.awardHeroIDs = (int[])wrap.awardHeroIDs.Clone();
		// Clearing first makes a repeated ParseWrap replace the hero list instead of appending to
		// it.
		this.heros.Clear();
		foreach (HeroWrap heroWrap in wrap.heros)
		{
			HeroProp heroProp = new HeroProp();
			heroProp.ParseWrap(heroWrap);
			this.heros.Add(heroProp);
		}
	}
}
