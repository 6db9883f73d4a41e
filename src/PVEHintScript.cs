using UnityEngine;

/// <summary>
/// Widget holder of one stage that drops an item: its name, a lock mark until the stage is
/// reached, the stars won and the fights left today.
/// </summary>
class PVEHintScript : MonoBehaviour
{
    public UILabel NameLabel;
    public UISprite LockSprite;
    public UISprite[] StarSprites = new UISprite[3];
    public UILabel CountLabel;
}
