using UnityEngine;

/// <summary>
/// Holds references for a prayer reward panel: info, remaining, received and total labels, and a
/// claim button. A dlgGetReward dialog carries its own OK button and reward label.
/// </summary>
class GuildPrayRewardFrameNGUI : MonoBehaviour{
	public UIEventListener BtnBackListener;
	public UIEventListener btnGetRewardListener;
	public UILabel LabelInfoLabel;
	public UILabel LabelRestTimesLabel;
	public UILabel LabelReceiveTimesLabel;
	public UILabel LabelTotalRewardLabel;

	public UIEventListener btnOKListener;
	public UILabel LabelGetRewardRewardLabel;
	public GameObject dlgGetReward;
}
