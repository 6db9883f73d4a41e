using UnityEngine;

/// <summary>
/// Holds references for a log panel: a back button, a list grid, and separate day and log item
/// objects.
/// </summary>
class GuildLogFrameNGUI : MonoBehaviour 
{
	public UIEventListener BtnBackListener;
	public UIGrid gridList;
	public GameObject itemDay;
	public GameObject itemLog;
}
