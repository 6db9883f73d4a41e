using UnityEngine;

/// <summary>
/// Holds references for a hero selection panel: a mask sprite and a card grid.
/// </summary>
class GuildMercenarySelHeroFrameNGUI : MonoBehaviour
{
	public UISprite MaskSprite;
	public UIGrid gridCardGrid;
}
