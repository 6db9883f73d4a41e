using UnityEngine;

/// <summary>
/// Holds references for one row: a name label and a hero icon.
/// </summary>
class GuildMercenaryAllItemNGUI : MonoBehaviour 
{
	public UILabel labName;
	public HeroIconScript heroIcon;
}
