/*
 * Holds references for a list panel: a back button, a grid and a member item object.
 */
using UnityEngine;

class GuildApplyFrameNGUI : MonoBehaviour 
{
	public UIEventListener BtnBackListener;
	public UIGrid gridMemberList;
	public GameObject itemMember;
}
