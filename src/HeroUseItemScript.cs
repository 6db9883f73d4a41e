using UnityEngine;

/// <summary>
/// The hero row of the item-use screen (ItemUseFrameNGUI); nothing here reaches its widgets.
/// </summary>
class HeroUseItemScript : MonoBehaviour
{
}
