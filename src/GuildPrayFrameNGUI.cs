using UnityEngine;

/// <summary>
/// Holds references for a prayer panel: gold and other cost labels, VIP and non-VIP objects, and a
/// stamina dialog with an OK button, its label and two label arrays sized three. It also holds
/// three background listeners.
/// </summary>
class GuildPrayFrameNGUI : MonoBehaviour 
{
	public UIEventListener BtnBackListener;
	public UILabel labGoldPrayCost;
	public UILabel labDisPrayCost;
	public GameObject goNoVIP;
	public GameObject goVIP;
	//异常恢复体力
	public GameObject dlgGetStamina;
	public UIEventListener btnDlgGetStaOK;
	public UILabel labDlgGetSta;
	public UILabel[] labStGetMidLabel = new UILabel[3];
	public UILabel[] labStGetLabel = new UILabel[3];
	//祈祷云特效
	public UIEventListener[] SpriteBGListener = new UIEventListener[3];
}
