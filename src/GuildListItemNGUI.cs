using UnityEngine;

/// <summary>
/// Holds references for one guild row: an icon, name, member count, declaration and level labels,
/// and a join button.
/// </summary>
class GuildListItemNGUI : MonoBehaviour 
{
	public UITexture texIcon;
	public UILabel labName;
	public UILabel labMemberNum;
	public UILabel labDeclaration;
	public UILabel labInlevel;
	public UIEventListener btnJoin;
}
