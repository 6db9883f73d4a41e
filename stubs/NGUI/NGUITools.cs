// Stand-in for NGUI: NGUITools, helpers over GameObjects.
using UnityEngine;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go)
        {
            go.SetActive(state);
        }
    }

    /// <summary>A copy of prefab under parent, at the parent's origin with unit scale and its layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform transform = go.transform;
            transform.parent = parent.transform;
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>Takes a GameObject out of its parent at once, so layouts skip it, and destroys it at the frame's end.</summary>
    public static void Destroy(Object obj)
    {
        if (obj != null)
        {
            if (obj is GameObject)
            {
                ((GameObject)obj).transform.parent = null;
            }
            Object.Destroy(obj);
        }
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform transform = go.transform;
        for (int i = 0; i < transform.childCount; i++)
        {
            SetLayer(transform.GetChild(i).gameObject, layer);
        }
    }

    /// <summary>The first active camera in the scene (cameras have no culling masks here), or null.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        foreach (GameObject root in Player.Roots)
        {
            Camera[] cameras = root.GetComponentsInChildren<Camera>();
            if (cameras.Length > 0)
            {
                return cameras[0];
            }
        }
        return null;
    }
}
