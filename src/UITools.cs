using System.Collections.Generic;
using UnityEngine;
using UnityFramework.Resource;
using UnityFramework.Runtime;

/// <summary>
/// Helpers for filling grids and icons.
/// </summary>
public static class UITools
{
    /// <summary>
    /// Makes the grid hold exactly count shown rows copied from the template, reusing the rows it
    /// has, and returns them in order.
    /// </summary>
    public static List<GameObject> AddGridItem(UIGrid grid, GameObject template, int count)
    {
        List<GameObject> items = new List<GameObject>();
        List<GameObject> extra = new List<GameObject>();
        foreach (Transform child in grid.transform)
        {
            if (items.Count < count)
            {
                items.Add(child.gameObject);
            }
            else
            {
                extra.Add(child.gameObject);
            }
        }
        foreach (GameObject obj in extra)
        {
            obj.transform.parent = null;
            UFRuntime.Destroy(obj);
        }
        while (items.Count < count)
        {
            items.Add(NGUITools.AddChild(grid.gameObject, template));
        }
        foreach (GameObject obj in items)
        {
            obj.SetActive(true);
        }
        return items;
    }

    /// <summary>Destroys every child of the object.</summary>
    public static void RemoveChilds(GameObject obj)
    {
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in obj.transform)
        {
            children.Add(child.gameObject);
        }
        foreach (GameObject child in children)
        {
            // Detached first: Destroy takes effect only at the end of the frame, and a grid
            // would still lay out the old rows.
            child.transform.parent = null;
            UFRuntime.Destroy(child);
        }
    }

    /// <summary>
    /// Shows the named icon texture on the widget; withMask cuts it round with the hero icon's
    /// mask, as the chat heads are.
    /// </summary>
    public static void SetIconTexture(UITexture uiTexture, string iconName, bool withMask)
    {
        string path = ResPathManager.GetResPath(ResPathManager.TexturePath, iconName + ".bundle");
        UFResource.ReqTexture(path, (Texture texture) =>
        {
            // The widget may be gone by the time the texture arrives.
            if (!uiTexture)
            {
                return;
            }
            Material material;
            if (withMask)
            {
                material = UFRuntime.GetMaterial(texture, Shader.Find("Custom/ColoredMask"), iconName);
                material.SetTexture("_MaskTex", App.UI.Root.HeroIconTmp.BGEx.material.GetTexture("_MaskTex"));
            }
            else
            {
                material = UFRuntime.GetMaterial(texture, Shader.Find("Unlit/Transparent Colored"), iconName);
            }
            uiTexture.material = material;
        });
    }
}
