using UnityEngine;

/// <summary>
/// Holds inspector references for a hero detail screen. A card view has art, a name, five skill
/// textures and five stars, and an info view has property and info labels. The main hero view has
/// level, combat and experience labels, stars and upgrade buttons. A skill view has five skill
/// slots and point checkboxes, and there are six equipment slots. Star-up and grade-up popups each
/// compare a left and a right hero icon through property rows. It has no logic of its own.
/// </summary>
class HeroInfoFrameNGUI : MonoBehaviour
{
	public GameObject CardMaskObj;
	public GameObject CardObj;
	public UISprite CardBordSprite;
	public UIEventListener CardTexListener;
	public UITexture CardTexTexture;
	public UISprite CardTypeIconSprite;
	public UITexture CardNameTexTexture;
	/// <summary>
	/// CardSkillTexture and CardStarsCheckbox each hold five entries.
	/// </summary>
	public UITexture[] CardSkillTexture = new UITexture[5];
	public UICheckbox[] CardStarsCheckbox = new UICheckbox[5];
	public NGUIGridCenter CheckPointsScript;
	public UILabel labNameLabel;
	public UIEventListener BtnSkinListener;
	public UILabel skinBtnLabLabel;
	public UISprite skinBarFgSprite;
	public UILabel skinBarLabLabel;
	public GameObject InfoObj;
	public UILabel HeroPropLabel;
	public UILabel HeroInfoLabel;
	public GameObject MainObj;
	public UIEventListener btn_nextListener;
	public UIEventListener btn_preListener;
	public UIEventListener BtnStarUPListener;
	/// <summary>
	/// CBProp, CBCard and CBSkill each pair a listener with a checkbox.
	/// </summary>
	public UIEventListener CBPropListener;
	public UICheckbox CBPropCheckbox;
	public UIEventListener CBCardListener;
	public UICheckbox CBCardCheckbox;
	public UISprite FlagBarFGSprite;
	public UILabel FlagLabLabel;
	public UISprite heroLockedSprite;
	public UnityEngine.GameObject maskObj;
	public UISprite GradeBGSprite;
	public UILabel NameLabel;
	public UISprite TypeIconSprite;
	public UICheckbox[] HeroStarsCheckbox = new UICheckbox[5];
	public UIEventListener HeroAnimListener;
	public GameObject HeroPosObj;
	public UILabel HeroAttrAddLabel;
	public UILabel LevelLabel;
	public UILabel CombatLabel;
	public UILabel ExpLabel;
	public UIEventListener BtnGradeUPListener;
	public UIEventListener BtnAddFlagListener;
	public UIEventListener CBSkillListener;
	public UICheckbox CBSkillCheckbox;
	public UIEventListener BtnBackListener;
	public GameObject StarUpHintObj;
	public GameObject GradeUpHintObj;
	/// <summary>
	/// SkillsListener, SkillsScript and CBPointsCheckbox all have five slots, while EquipsListener
	/// and EquipsScript have six.
	/// </summary>
	public UIEventListener[] SkillsListener = new UIEventListener[5];
	public HeroSkillScript[] SkillsScript = new HeroSkillScript[5];
	public UICheckbox[] CBPointsCheckbox = new UICheckbox[5];
	public GameObject SkillObj;
	public GameObject BuyObj;
	public UIEventListener BtnBuySPListener;
	public UILabel SPCDLabel;
	public GameObject UnBuyObj;
	public UILabel SPRemainLabel;
	public UIEventListener[] EquipsListener = new UIEventListener[6];
	public HeroEquipScript[] EquipsScript = new HeroEquipScript[6];
	public Camera HeroPosCam;
	public GameObject StarUpObj;
	public GameObject StarUpMainObj;
	public UIEventListener BtnStarUpCloseListener;
	public UIEventListener StarUpHeroLListener;
	public HeroIconScript StarUpHeroLScript;
	public UIEventListener StarUpHeroRListener;
	public HeroIconScript StarUpHeroRScript;
	/// <summary>
	/// The star-up popup has six PropUpScript rows, and the grade-up popup has two.
	/// </summary>
	public PropUpScript[] StarUpPropScript = new PropUpScript[6];
	public GameObject GradeUpObj;
	public GameObject GradeUpMainObj;
	public UISprite GradeUpBGSprite;
	public UIEventListener BtnGradeUpCloseListener;
	public UIEventListener GradeUpHeroLListener;
	public HeroIconScript GradeUpHeroLScript;
	public UIEventListener GradeUpHeroRListener;
	public HeroIconScript GradeUpHeroRScript;
	public PropUpScript[] GradeUpPropScript = new PropUpScript[2];
	public GameObject NewSkillObj;
	public UILabel NewSkillDescLabel;
	public UITexture NewSkillIconTexture;
}
