using UnityEngine;

/// <summary>
/// Holds references for an item bag screen: five row tab checkboxes, an offset grid, and a sub
/// panel. The sub panel has an item icon, name and count labels, two description labels, an info
/// button, and a sale button with its price.
/// </summary>
class ItemBagFrameNGUI : MonoBehaviour
{
	public UICheckbox[] RowTabCheckbox = new UICheckbox[5];
	public UIEventListener BtnBackListener;
	public UIGrid OffsetGrid;
	public GameObject SubObj;
	public UIEventListener BtnInfoListener;
	public UILabel Desc2Label;
	public UIEventListener BtnSaleListener;
	public UILabel SalePriceLabel;
	public UIEventListener SubItemListener;
	public ItemIconScript SubItemScript;
	public UILabel SubNameLabel;
	public UILabel SubCountLabel;
	public UISprite DescBordSprite;
	public UILabel Desc1Label;
}
