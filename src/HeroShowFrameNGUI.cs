using UnityEngine;

/// <summary>
/// Holds references for a hero reveal screen with two objects under a clickable background. One is
/// a card view with art, a name, five skill textures, five stars and a fragment tip. The other is a
/// hero view with a name label and a confirm button.
/// </summary>
class HeroShowFrameNGUI : MonoBehaviour
{

	public UIEventListener bgListener;
	public UISprite bgSprite;
	public GameObject cardShowObj;
	public GameObject CardObj;
	public UISprite CardBordSprite;
	public UIEventListener CardTexListener;
	public UITexture CardTexTexture;
	public UISprite CardTypeIconSprite;
	public UITexture CardNameTexTexture;
	public UITexture[] CardSkillTexture = new UITexture[5];
	public UICheckbox[] CardStarsCheckbox = new UICheckbox[5];
	public UILabel labNameLabel;
	public UILabel fragmentTipLabel;

	public GameObject heroShowObj;
	public UILabel heroNameLabel;
	public UIEventListener btn_confirmListener;
}
