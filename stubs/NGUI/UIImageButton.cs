// Stand-in for NGUI: UIImageButton, a button whose target sprite shows its state.
using UnityEngine;

/// <summary>
/// As in NGUI, a disabled button is one whose collider is off (so it takes no input); the target
/// then shows disabledSprite, otherwise normalSprite.
/// </summary>
public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;

    public bool isEnabled
    {
        get { return gameObject.collider.enabled; }
        set
        {
            gameObject.collider.enabled = value;
            if (target != null)
            {
                target.spriteName = value ? normalSprite : disabledSprite;
            }
        }
    }
}
