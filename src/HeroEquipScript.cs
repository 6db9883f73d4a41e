using UnityEngine;

/// <summary>
/// One equipment slot of the hero detail screen (HeroInfoFrameNGUI); nothing here reaches its
/// widgets.
/// </summary>
class HeroEquipScript : MonoBehaviour
{
}
