/*
 * Holds inspector references for an equipment hint panel: a main item area, a sub area with three
 * PVE hint entries, a row of six selectable item icons with five arrow sprites, and a mix area
 * with four sub-item slots and a coin cost. It has no logic of its own.
 */
using UnityEngine;

class EquipHintFrameNGUI : MonoBehaviour
{
	public GameObject MainObj;
	public UILabel Desc2Label;
	public UIEventListener MainItemListener;
	public ItemIconScript MainItemScript;
	public UILabel NameLabel;
	public UILabel CountLabel;
	public UISprite DescBordSprite;
	public UILabel Desc1Label;
	public UIEventListener BtnMainListener;
	public UISprite BtnLightSprite;
	public UILabel StateLabel;
	public GameObject SubObj;
	public UIEventListener BtnSubListener;
	public GameObject PVEObj;
	/// <summary>
	/// PVEHintListener and PVEHintScript are both sized three, one listener and one script per
	/// entry.
	/// </summary>
	public UIEventListener[] PVEHintListener = new UIEventListener[3];
	public PVEHintScript[] PVEHintScript = new PVEHintScript[3];
	public UIEventListener PVEItemListener;
	public ItemIconScript PVEItemScript;
	public UIGrid PVEsGrid;
	public UIEventListener[] SelectItemListener = new UIEventListener[6];
	public ItemIconScript[] SelectItemScript = new ItemIconScript[6];
	public UIGrid SelectsGrid;
	public UIGrid ArrowsGrid;
	/// <summary>
	/// Sized five, one fewer than the six entries in SelectItemListener and SelectItemScript.
	/// </summary>
	public UISprite[] SelectArrowSprite = new UISprite[5];
	public UISprite ArrowIconSprite;
	public GameObject MixObj;
	public GameObject CostObj;
	public UILabel CoinLabel;
	public NGUIGridCenter MixSubsScript;
	public UIEventListener MixMainItemListener;
	public ItemIconScript MixMainItemScript;
	/// <summary>
	/// MixSubItemListener, MixSubItemScript and MixSubCountLabel are each sized four.
	/// </summary>
	public UIEventListener[] MixSubItemListener = new UIEventListener[4];
	public ItemIconScript[] MixSubItemScript = new ItemIconScript[4];
	public UILabel[] MixSubCountLabel = new UILabel[4];
	public UISprite MixIconSprite;
	public UILabel SubNameLabel;
	public UIEventListener MaskListener;
}
