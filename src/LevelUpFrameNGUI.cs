using UnityEngine;

/// <summary>
/// Holds references for a level-up popup: old and new labels for level, hero level, vigor and max
/// vigor, and a mask listener.
/// </summary>
class LevelUpFrameNGUI : MonoBehaviour
{
	public UILabel LvHeroNewLabel;
	public UILabel LvOldLabel;
	public UILabel LvNewLabel;
	public UILabel LvHeroOldLabel;
	public UILabel VigorMaxNewLabel;
	public UILabel VigorOldLabel;
	public UILabel VigorNewLabel;
	public UILabel VigorMaxOldLabel;
	public UIEventListener MaskListener;
}
