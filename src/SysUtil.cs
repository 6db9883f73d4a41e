using UnityEngine;

/// <summary>
/// Small helpers over GameObjects.
/// </summary>
public static class SysUtil
{
    /// <summary>Drops every click, press and drag handler on the object and its children.</summary>
    public static void ClearUIEventListenerDelegate(GameObject obj)
    {
        foreach (UIEventListener listener in obj.GetComponentsInChildren<UIEventListener>(true))
        {
            listener.onClick = null;
            listener.onPress = null;
            listener.onDrag = null;
        }
    }

    /// <summary>The object's T, added when it has none.</summary>
    public static T GetComponent<T>(GameObject obj) where T : Component
    {
        T component = obj.GetComponent<T>();
        if (component == null)
        {
            component = obj.AddComponent<T>();
        }
        return component;
    }
}
