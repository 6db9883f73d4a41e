using UnityEngine;
using UnityFramework.Resource;
using UnityFramework.Runtime;

/// <summary>
/// Holder on the UI root: screens are loaded under it, and it keeps the hidden icon templates that
/// UIManager copies over the icon placeholders of the screens.
/// </summary>
internal class UIRootNGUI : MonoBehaviour
{
    public HeroIconScript HeroIconTmp;
    public ItemIconScript ItemIconTmp;

    /// <summary>Hides the templates and gives the hero icon frame its round mask.</summary>
    public void Setup()
    {
        HeroIconTmp.gameObject.SetActive(false);
        ItemIconTmp.gameObject.SetActive(false);

        // Other icons (chat heads) borrow this mask texture for their own mask material.
        UFResource.ReqTexture(ResPathManager.GetResPath(ResPathManager.TexturePath, "icon_mask.bundle"), (Texture mask) =>
        {
            Material material = UFRuntime.GetMaterial(mask, Shader.Find("Custom/ColoredMask"), "iconMask");
            material.SetTexture("_MaskTex", mask);
            HeroIconTmp.BGEx.material = material;
        });
    }
}
