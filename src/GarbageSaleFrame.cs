/*
 * Sells the player's junk items in one step. View slots are paired by index with the garbage ID
 * list. Refresh shows a slot only when its item exists with a positive count, draws its icon and
 * count, and sums the sale value into the coin label. OK sends one itemSale request per such item
 * for its whole count. The scale animations work on the OK button's parent panel.
 */
using UnityEngine;
using Data;

class GarbageSaleFrame : BaseFrame
{
	public GarbageSaleFrame()
		: base(FrameID.GARBAGE_SALE_FRAME, "GarbageSaleFrame")
	{
	}

	GarbageSaleFrameNGUI Script
	{
		get
		{
			return (FrameObj != null ? FrameObj.GetComponent<GarbageSaleFrameNGUI>() : null);
		}
	}

	public override void Init()
	{
		if (Script != null) {
			Script.BtnBackListener.onClick = (go) => {
				App.UI.DeActive(ID);
			};
			Script.BtnOKListener.onClick = (go) => {
				// Slots beyond the length of the garbage ID list are skipped, and so are items
				// with zero count.
				for (int idx = 0; idx < Script.GarbageItemListener.Length; ++idx) {
					if (idx < App.Prop.GarbageIDList.Count) {
						ItemProp prop = App.Prop.GetItemByID(App.Prop.GarbageIDList[idx]);
						if (prop != null && prop.Count > 0) {
							App.RPC.Remote.itemSale(prop.ID, prop.Count);
							App.UI.DeActive(ID);
						}
					}
				}
			};
		}
		
		base.Init();
	}

	public override void Active()
	{
		base.Active();
		
		ScaleObj(Script ? Script.BtnOKListener.transform.parent.gameObject : null, true, null);
	}

	public override void DeActive()
	{
		ScaleObj(Script ? Script.BtnOKListener.transform.parent.gameObject : null, false, (go) => {
			base.DeActive();
		});
	}

	public override void Refresh()
	{
		base.Refresh();
		
		if (Script != null) {
			int price = 0;
			for (int idx = 0; idx < Script.GarbageItemListener.Length; ++idx) {
				if (idx < App.Prop.GarbageIDList.Count) {
					ItemProp prop = App.Prop.GetItemByID(App.Prop.GarbageIDList[idx]);
					Script.GarbageItemListener[idx].gameObject.SetActive(prop != null && prop.Count > 0);
					if (prop != null && prop.Count > 0) {
						ItemIconScript itemIconScript = Script.GarbageItemListener[idx].GetComponent<ItemIconScript>();
						ItemProp.RefreshUI(itemIconScript, prop);
						ItemProp.ShowCount(itemIconScript, true);
						// For example, an item priced 5 with count 3 and one priced 10 with count
						// 1 give 15 + 10 = 25 coins.
						price += prop.Conf.salePrice * prop.Count;
					}
				}
				else {
					Script.GarbageItemListener[idx].gameObject.SetActive(false);
				}
			}
			Script.CoinGetLabel.text = price.ToString();
			// The grid is reached through the first slot's parent, so the view needs at least one
			// slot. repositionNow re-lays out the grid after slots were shown or hidden.
			NGUIGridCenter grid = Script.GarbageItemListener[0].transform.parent.gameObject.GetComponent<NGUIGridCenter>();
			if (grid) {
				grid.repositionNow = true;
			}
		}
	}
}
