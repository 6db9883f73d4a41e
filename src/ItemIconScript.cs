using UnityEngine;

/// <summary>
/// Widget holder of an item icon: the item's picture and the count held.
/// </summary>
class ItemIconScript : MonoBehaviour
{
    public UITexture IconTexture;
    public UILabel CountLabel;
}
