using UnityEngine;

/// <summary>
/// Holds references for one mercenary row: the btnCallBack button, gold and time labels, and a hero
/// icon.
/// </summary>
class GuildMercenaryItemNGUI : MonoBehaviour
{
	public UIEventListener	btnCallBack;
	public UILabel	labGoldIn;
	public UILabel  labTime;
	public HeroIconScript heroIcon;
}
