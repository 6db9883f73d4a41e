using UnityEngine;

/// <summary>
/// Holds references for a hero bag screen: a back button, a BagHeroScript, four row tab checkboxes,
/// and grids for open and unopened entries.
/// </summary>
class HeroBagFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnBackListener;
	public BagHeroScript BagHeroScriptScript;
	public UICheckbox[] RowTabCheckbox = new UICheckbox[4];
	public UIGrid OpenGGrid;
	public GameObject UnOpenObj;
	public UIGrid UnOpenGGrid;
}
