using UnityEngine;

/// <summary>
/// Holds references for a mercenary panel with two page objects, mine and all, each with its own
/// grid and item object. It also has a button for each page, rule and send-out buttons, and a send
/// count label.
/// </summary>
class GuildMercenaryFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnBackListener;
	public UIEventListener btnRuleListener;
	public UIEventListener btnSentOutListener;
	public UIEventListener btnPageMine;
	public UIEventListener btnPageAll;
	public GameObject pageMine;
	public GameObject pageAll;
	public UILabel	labSendNum;
	public UIGrid 	gridList;
	public GameObject itemList;
	public UIGrid 	gridAllList;
	public GameObject itemAllList;
}
