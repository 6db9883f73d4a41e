/*
 * Stores one shop commodity copied field by field from a CommodityWrap in Parse, exposes the
 * values read-only and logs the item ID and price.
 */
using UnityEngine;
internal class CommodityProp
{
	private long _uid;

	private int _itemID;

	private PlayerProp.AwardType _awardType;

	private int _counts;

	private int _price;

	public long UID
	{
		get
		{
			return this._uid;
		}
	}

	public int ItemID
	{
		get
		{
			return this._itemID;
		}
	}

	internal PlayerProp.AwardType AwardType
	{
		get
		{
			return this._awardType;
		}
	}

	public int Counts
	{
		get
		{
			return this._counts;
		}
	}

	public int Price
	{
		get
		{
			return this._price;
		}
	}

	public void Parse(CommodityWrap wrap)
	{
		this._uid = wrap.uid;
		this._itemID = wrap.item_id;
		// The raw integer is cast with no range check, so an unknown code becomes an unnamed
		// AwardType value.
		this._awardType = (PlayerProp.AwardType)wrap.award_type;
		this._counts = wrap.counts;
		this._price = wrap.price;
		Logger.LogMsg("CommodityProp::Parse() id = " + wrap.item_id + ", price = " + wrap.price);
	}
}
