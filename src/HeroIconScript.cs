using UnityEngine;

/// <summary>
/// Widget holder of a hero icon: the masked head (BGEx), its grade frame, level and stars.
/// </summary>
class HeroIconScript : MonoBehaviour
{
    public UIEventListener Listener;
    public UITexture BGEx;
    public UISprite FrameSprite;
    public UILabel LvLabel;
    public UISprite[] StarSprites = new UISprite[5];
}
