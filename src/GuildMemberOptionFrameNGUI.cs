using UnityEngine;

/// <summary>
/// Holds references for a member options panel: a back button, two promotion buttons and a kick
/// button, plus the member's icon, name and level.
/// </summary>
class GuildMemberOptionFrameNGUI : MonoBehaviour 
{
	public UIEventListener BtnBackListener;
	public UIEventListener btnPromToOldListener;
	public UIEventListener btnPramToMasterListener;
	public UIEventListener  btnKickListener;
	public UITexture texIcon;
	public UILabel labName;
	public UILabel labLevel;
}
