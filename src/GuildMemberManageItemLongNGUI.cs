using UnityEngine;

/// <summary>
/// Holds references for one member row: an icon, name, level and position labels, a property title
/// and content label pair, and a button.
/// </summary>
class GuildMemberManageItemLongNGUI : MonoBehaviour 
{
	public UITexture texIcon;
	public UILabel labName;
	public UILabel labLevel;
	public UILabel	labPosition;
	public UILabel	labPropTitle;
	public UILabel	labPropContant;
	public UIEventListener btnItem;
}
