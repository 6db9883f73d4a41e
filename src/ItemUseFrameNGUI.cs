using UnityEngine;

/// <summary>
/// Holds references for an item use screen: a back button, a HeroUseItemScript and a grid.
/// </summary>
class ItemUseFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnBackListener;
	public HeroUseItemScript BagHeroScriptScript;
	public UIGrid OpenGGrid;
}
