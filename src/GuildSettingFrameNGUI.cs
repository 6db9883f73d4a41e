using UnityEngine;

/// <summary>
/// Holds references for a settings panel. Its two CUISwitch selectors and its CUICheckSwitch expose
/// the chosen values through Index and IsCheck.
/// </summary>
class GuildSettingFrameNGUI : MonoBehaviour 
{
	public UIEventListener BtnBackListener;
	public UIEventListener btnChangeIconListener;
	public UIEventListener btnOKListener;
	public UITexture texIcon;
	public CUISwitch switchType;
	public CUISwitch switchLevel;
	public CUICheckSwitch checkInQueue;
}
