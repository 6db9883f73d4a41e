using UnityEngine;

/// <summary>
/// Holds references for an icon picker: a back button, an icon item object and a list grid.
/// </summary>
class GuildSelectIconFrameNGUI : MonoBehaviour 
{
	public UIEventListener BtnBackListener;
	public GameObject itemIcon;
	public UIGrid gridList;
}
