using UnityEngine;

/// <summary>
/// Holds references for a member management panel: a back button, a member count label, last login,
/// activity and guild dungeon buttons, and a list grid with its item object.
/// </summary>
class GuildMemberManageFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnBackListener;
	public UILabel	labMemberNum;
	public UIEventListener  btnLastLogin;
	public UIEventListener  btnActivity;
	public UIEventListener  btnGuildDungeon;
	public UIGrid 			gridList;
	public GameObject		itemMemberItem;
}
