using UnityEngine;

/// <summary>
/// Holds references for one member row: a head icon, level, name, time and status labels, and OK
/// and cancel buttons.
/// </summary>
class GuildMemberItemLongNGUI : MonoBehaviour 
{
	public UIEventListener btnOKListener;
	public UIEventListener btnCancelListener;
	public UITexture texHeadIcon;
	public UILabel labLevel;
	public UILabel labName;
	public UILabel labTime;
	public UILabel labStatus;
}
