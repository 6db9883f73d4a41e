// Part of the host, which stands in for Unity's player: the scene as text (what a person would see
// on the screen) and the lookup of an object by the path that text prints.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// A path is the objects' names joined by '/', from the scene root. Where shown siblings share a
/// name (rows copied into a grid), each gets "#k", its 1-based place among them as laid out.
/// Nothing here looks up components through GetComponent, since that would add missing ones.
/// </summary>
public static class SceneText
{
    /// <summary>
    /// One line per shown object at or under root: its path and its widgets' state; children in
    /// the order they are laid out; hidden objects and what is under them are left out.
    /// </summary>
    public static string Show(GameObject root)
    {
        StringBuilder text = new StringBuilder();
        if (root == null || !root.activeInHierarchy)
        {
            return string.Empty;
        }
        Dictionary<GameObject, List<Component>> components = new Dictionary<GameObject, List<Component>>();
        foreach (Component component in root.GetComponentsInChildren<Component>(true))
        {
            List<Component> list;
            if (!components.TryGetValue(component.gameObject, out list))
            {
                list = new List<Component>();
                components.Add(component.gameObject, list);
            }
            list.Add(component);
        }
        AppendTree(text, root, PathOf(root), components);
        return text.ToString();
    }

    /// <summary>The object at that path, or null. A shown object is preferred to a hidden one.</summary>
    public static GameObject Find(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        string[] parts = path.Split('/');
        List<GameObject> roots = new List<GameObject>(Player.Roots);
        GameObject current = Pick(roots, parts[0]);
        for (int i = 1; i < parts.Length && current != null; i++)
        {
            current = Pick(Children(current), parts[i]);
        }
        return current;
    }

    /// <summary>The object's path, as Show prints it.</summary>
    public static string PathOf(GameObject obj)
    {
        Transform parent = obj.transform.parent;
        List<GameObject> siblings = parent == null ? new List<GameObject>(Player.Roots) : Children(parent.gameObject);
        string name = NameAmong(obj, siblings);
        return parent == null ? name : PathOf(parent.gameObject) + "/" + name;
    }

    /// <summary>The component of type T on the object itself, or null; nothing is added.</summary>
    public static T Own<T>(GameObject obj) where T : Component
    {
        foreach (T component in obj.GetComponentsInChildren<T>(true))
        {
            if (component.gameObject == obj)
            {
                return component;
            }
        }
        return null;
    }

    private static void AppendTree(StringBuilder text, GameObject obj, string path, Dictionary<GameObject, List<Component>> components)
    {
        text.Append(path);
        List<Component> own;
        if (components.TryGetValue(obj, out own))
        {
            AppendWidgets(text, own);
        }
        text.Append('\n');
        List<GameObject> children = Shown(Children(obj));
        foreach (GameObject child in children)
        {
            AppendTree(text, child, path + "/" + NameAmong(child, children), components);
        }
    }

    private static void AppendWidgets(StringBuilder text, List<Component> own)
    {
        Collider collider = null;
        foreach (Component component in own)
        {
            if (component is Collider)
            {
                collider = (Collider)component;
            }
        }
        foreach (Component component in own)
        {
            if (component is UILabel)
            {
                UILabel label = (UILabel)component;
                text.Append("  label \"").Append(Escape(label.text)).Append('"');
                AppendColor(text, label.color);
            }
            else if (component is UISprite)
            {
                UISprite sprite = (UISprite)component;
                text.Append("  sprite=").Append(string.IsNullOrEmpty(sprite.spriteName) ? "(none)" : sprite.spriteName);
                AppendColor(text, sprite.color);
            }
            else if (component is UITexture)
            {
                UITexture texture = (UITexture)component;
                Texture main = texture.mainTexture;
                text.Append("  texture=").Append(main == null ? "(none)" : main.name);
                AppendColor(text, texture.color);
            }
            else if (component is UIInput)
            {
                text.Append("  input \"").Append(Escape(((UIInput)component).text)).Append('"');
            }
            else if (component is UICheckbox)
            {
                text.Append(((UICheckbox)component).isChecked ? "  checked" : "  unchecked");
            }
            else if (component is UIImageButton)
            {
                // NGUI disables a button by turning its collider off.
                bool enabled = collider == null || collider.enabled;
                text.Append(enabled ? "  button enabled" : "  button disabled");
            }
            else if (component is UIEventListener)
            {
                UIEventListener listener = (UIEventListener)component;
                if (listener.onClick != null)
                {
                    text.Append("  [click]");
                }
                if (listener.onPress != null)
                {
                    text.Append("  [press]");
                }
                if (listener.onDrag != null)
                {
                    text.Append("  [drag]");
                }
            }
        }
    }

    // White at full alpha is the plain case and is not printed.
    private static void AppendColor(StringBuilder text, Color color)
    {
        if (color.r != 1f || color.g != 1f || color.b != 1f)
        {
            text.Append(" color=").Append(Hex(color.r)).Append(Hex(color.g)).Append(Hex(color.b));
        }
        if (color.a != 1f)
        {
            text.Append(" alpha=").Append(color.a.ToString("0.##", CultureInfo.InvariantCulture));
        }
    }

    private static string Hex(float value)
    {
        return ((int)Math.Round(Mathf.Clamp01(value) * 255f)).ToString("x2");
    }

    private static string Escape(string value)
    {
        return value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n");
    }

    /// <summary>Every child, in the order they are laid out: a grid's order, else child order.</summary>
    private static List<GameObject> Children(GameObject obj)
    {
        List<GameObject> children = new List<GameObject>();
        UIGrid grid = Own<UIGrid>(obj);
        if (grid != null)
        {
            // The grid lists only its shown children; the hidden ones follow in child order.
            foreach (Transform child in grid.GetChildList())
            {
                children.Add(child.gameObject);
            }
        }
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            GameObject child = obj.transform.GetChild(i).gameObject;
            if (!children.Contains(child))
            {
                children.Add(child);
            }
        }
        return children;
    }

    private static List<GameObject> Shown(List<GameObject> objects)
    {
        List<GameObject> shown = new List<GameObject>();
        foreach (GameObject obj in objects)
        {
            if (obj.activeSelf)
            {
                shown.Add(obj);
            }
        }
        return shown;
    }

    // The name with "#k" when other shown siblings share it; a hidden object takes its place among
    // the hidden ones.
    private static string NameAmong(GameObject obj, List<GameObject> siblings)
    {
        List<GameObject> group = obj.activeSelf ? Shown(siblings) : siblings;
        int place = 0;
        int count = 0;
        foreach (GameObject sibling in group)
        {
            if (sibling.name == obj.name)
            {
                count++;
                if (sibling == obj)
                {
                    place = count;
                }
            }
        }
        return count > 1 ? obj.name + "#" + place : obj.name;
    }

    private static GameObject Pick(List<GameObject> candidates, string part)
    {
        string name = part;
        int place = 1;
        int mark = part.LastIndexOf('#');
        int number;
        if (mark > 0 && int.TryParse(part.Substring(mark + 1), NumberStyles.None, CultureInfo.InvariantCulture, out number) && number > 0)
        {
            name = part.Substring(0, mark);
            place = number;
        }
        GameObject found = PickNamed(Shown(candidates), name, place);
        if (found == null)
        {
            found = PickNamed(candidates, name, place);
        }
        if (found == null && name != part)
        {
            // A name that itself ends in "#digits".
            found = PickNamed(candidates, part, 1);
        }
        return found;
    }

    private static GameObject PickNamed(List<GameObject> candidates, string name, int place)
    {
        int count = 0;
        foreach (GameObject candidate in candidates)
        {
            if (candidate.name == name)
            {
                count++;
                if (count == place)
                {
                    return candidate;
                }
            }
        }
        return null;
    }
}
