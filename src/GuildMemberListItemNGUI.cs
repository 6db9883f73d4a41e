using UnityEngine;

/// <summary>
/// Holds references for one member row: an icon, level, name and job labels, and one button.
/// </summary>
class GuildMemberListItemNGUI : MonoBehaviour
 {
	public UITexture texIcon;
	public UILabel 	labLevel;
	public UILabel 	labName;
	public UILabel  labJob;
	public UIEventListener btnPrey;
}
