using UnityEngine;

/// <summary>
/// Holds references for an item info screen: a main item icon and three sections, equip, mix and
/// PVE. Each section has a grid, an item object, and border or background sprites. There are also a
/// hint label and a back button.
/// </summary>
class ItemInfoFrameNGUI : MonoBehaviour
{
	public UIEventListener MainItemListener;
	public ItemIconScript MainItemScript;
	public GameObject EquipObj;
	public UISprite EquipBordSprite;
	public UIGrid EquipGridGrid;
	public GameObject EquipHeroTmpObj;
	public GameObject MixObj;
	public UISprite MixBGSprite;
	public GameObject MixItemTmpObj;
	public UIGrid MixGridGrid;
	public UISprite MixBordSprite;
	public GameObject PVEObj;
	public UILabel HintLabLabel;
	public UISprite PVEBGSprite;
	public GameObject PVETmpObj;
	public UIGrid PVEGridGrid;
	public UISprite PVEBordSprite;
	public UIEventListener BtnBackListener;
}
