using UnityEngine;

/// <summary>
/// Holds references for one PVE row: an icon, name, description and reward labels, a progress
/// slider with its label, and reset and go buttons.
/// </summary>
class GuildPVEItemNGUI : MonoBehaviour 
{
	public UITexture texIcon;
	public UILabel labName;
	public UILabel labDesc;
	public UILabel labReward;
	public UISlider sliderProgress;
	public UILabel labProgress;
	public UIEventListener btnReset;
	public UIEventListener btnGO;
}
