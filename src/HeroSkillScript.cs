using UnityEngine;

/// <summary>
/// One skill slot of the hero detail screen (HeroInfoFrameNGUI); nothing here reaches its widgets.
/// </summary>
class HeroSkillScript : MonoBehaviour
{
}
