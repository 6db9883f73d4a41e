// Stand-in for NGUI: UISprite, a widget showing a sprite of an atlas by name.
using UnityEngine;

public class UISprite : UIWidget
{
    [SerializeField] private string mSpriteName;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }
}
