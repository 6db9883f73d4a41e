using UnityEngine;

/// <summary>
/// Holds references for a hero hint panel: an item icon, none, name and count labels, a back
/// button, and three PVE hint listener and script slots.
/// </summary>
class HeroHintFrameNGUI : MonoBehaviour
{
	public UILabel NoneLabel;
	public UIEventListener ItemListener;
	public ItemIconScript ItemScript;
	public UILabel NameLabel;
	public UIEventListener BtnBackListener;
	public UILabel CountLabel;
	public UIGrid PVEsGrid;
	public UIEventListener[] PVEHintListener = new UIEventListener[3];
	public PVEHintScript[] PVEHintScript = new PVEHintScript[3];
}
