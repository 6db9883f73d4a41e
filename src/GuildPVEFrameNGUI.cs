using UnityEngine;

/// <summary>
/// Holds references for a guild PVE panel: back, rule and give-log buttons, and a list grid with
/// its item object.
/// </summary>
class GuildPVEFrameNGUI : MonoBehaviour 
{
	public UIEventListener BtnBackListener;
	public UIEventListener btnRuleListener;
	public UIEventListener btnGiveLogListener;
	public GameObject itemList;
	public UIGrid 	gridList;
}
