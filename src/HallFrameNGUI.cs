/*
 * Holds inspector references for the main hall screen. These cover a player header with level,
 * icon, name and VIP, and menu and toolbar buttons, several paired with a hint sprite. They also
 * cover clickable hall panels, a top bar with coin, gold and vigor counters and their add buttons,
 * an unlock notice, and a news ticker label. It has no logic of its own.
 */
using UnityEngine;
class HallFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnDailyListener;
	public UISprite HintDailySprite;
	public UIEventListener BtnSignListener;
	public UISprite HintSignSprite;
	public UISprite NameBGSprite;
	public UISprite HeadBGSprite;
	public UILabel PlayerLevelLabel;
	public UITexture PlayerIconTexture;
	public UILabel PlayerNameLabel;
	public UISprite HeadBGLvSprite;
	public GameObject VipObj;
	public UILabel VIPLevelLabel;
	public UIEventListener BtnBackListener;
	public UIEventListener BtnToolBarListener;
	public UIEventListener BtnMenuListener;
	public UISprite MenuHintSprite;
	public GameObject MenuMaskObj;
	public GameObject MenuBarObj;
	public UIEventListener BtnHeroListener;
	public UISprite HeroHintSprite;
	public UIEventListener BtnEquipListener;
	public UISprite EquipHintSprite;
	public UIEventListener BtnFlagListener;
	public UISprite FlagHintSprite;
	public UIEventListener BtnRechargeListener;
	public UIEventListener BtnTaskListener;
	public UISprite HintPointSprite;
	public GameObject BGCloudsObj;
	/// <summary>
	/// A listener on a background collider, kept separate from the panel listeners.
	/// </summary>
	public UIEventListener BGDragColliderListener;
	public GameObject BGRootObj;
	public GameObject ComponentsObj;
	public UIEventListener PanArenaListener;//竞技场
	public UIEventListener PanMailboxListener;//邮箱
	public UISprite HintMailSprite;
	/// <summary>
	/// Each Pan*Listener field is the click target for one hall panel. Only some have a matching
	/// hint sprite, such as HintMailSprite and HintTreasureBoxSprite.
	/// </summary>
	public UIEventListener PanBattleListener;
	public UIEventListener PanBlackMarketListener;
	public UIEventListener PanCavernsoOfTimeListener;
	public UIEventListener PanEquipComposeListener;
	public UIEventListener PanEquipEnchantingListener;
	public UIEventListener PanGoblinListener;
	public UIEventListener PanHeroChallengeListener;
	public UIEventListener PanHeroTRWFListener;
	public UIEventListener PanShopListener;
	public UIEventListener PanTreasureboxListener;//宝箱
	public UISprite HintTreasureBoxSprite;//宝箱提示图片
	public UIEventListener PanGuildListener;//公会
	public UIEventListener PanBossListener;
	public UIEventListener BtnRunestone;

	public GameObject TopPanelObj;
	public UIEventListener VigorBGListener;
	public UISprite VigorBGSprite;
	/// <summary>
	/// BtnAddCoinListener, BtnAddGoldListener and BtnAddVigorListener pair by name with CoinLabel,
	/// GoldLabel and VigorLabel.
	/// </summary>
	public UIEventListener BtnAddCoinListener;
	public UIEventListener BtnAddGoldListener;
	public UIEventListener BtnAddVigorListener;
	public UILabel CoinLabel;
	public UILabel GoldLabel;
	public UILabel VigorLabel;
	/// <summary>
	/// The unlock notice is one listener with its own image sprite and label.
	/// </summary>
	public UIEventListener UnlockListener;
	public UISprite UnlockImgSprite;
	public UILabel UnlockLabLabel;
	public UILabel NewsTickerLabel;








}
