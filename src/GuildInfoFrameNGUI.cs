using UnityEngine;

/// <summary>
/// Holds references for an info panel: a back button and title and info labels.
/// </summary>
class GuildInfoFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnBackListener;
	public UILabel labTitleLabel;
	public UILabel labInfoLabel;
}
