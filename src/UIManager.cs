using System.Collections.Generic;
using UnityEngine;
using UnityFramework.Resource;
using UnityFramework.Runtime;

/// <summary>
/// Keeps every registered screen and opens and closes them. Screen objects live under the UI
/// root, which also holds the icon templates that frames copy over their placeholders.
/// </summary>
public class UIManager
{
    private readonly Dictionary<FrameID, BaseFrame> _frames = new Dictionary<FrameID, BaseFrame>();
    // Registration order, so frames update in a fixed order.
    private readonly List<BaseFrame> _frameList = new List<BaseFrame>();
    private readonly UIRootNGUI _root;

    public UIManager()
    {
        GameObject rootObj = UFRuntime.Instantiate(UFResource.LoadPrefab("UIRoot")) as GameObject;
        rootObj.name = "UIRoot";
        _root = rootObj.GetComponent<UIRootNGUI>();
        _root.Setup();
    }

    internal UIRootNGUI Root
    {
        get { return _root; }
    }

    public void Register(BaseFrame frame)
    {
        if (_frames.ContainsKey(frame.ID))
        {
            Logger.LogError("UIManager.Register: " + frame.ID + " is registered twice");
            return;
        }
        _frames.Add(frame.ID, frame);
        _frameList.Add(frame);
    }

    /// <summary>
    /// Opens a screen: its object is loaded and Init runs the first time only; every call then
    /// runs Active and Refresh, so opening a shown screen refreshes it.
    /// </summary>
    public void Active(FrameID id)
    {
        BaseFrame frame = GetFrame(id);
        if (frame == null)
        {
            Logger.LogError("UIManager.Active: " + id + " is not registered");
            return;
        }
        frame.Load(_root.transform);
        // Moved to the end of the root, so the screen opened last lies on top.
        frame.FrameObj.transform.parent = null;
        frame.FrameObj.transform.parent = _root.transform;
        if (!frame.Inited)
        {
            frame.Init();
        }
        frame.Active();
        frame.Refresh();
    }

    /// <summary>Closes a shown screen; an unknown or closed screen is left alone.</summary>
    public void DeActive(FrameID id)
    {
        BaseFrame frame = GetFrame(id);
        if (frame != null && frame.Actived)
        {
            frame.DeActive();
        }
    }

    public BaseFrame GetFrame(FrameID id)
    {
        BaseFrame frame;
        if (_frames.TryGetValue(id, out frame))
        {
            return frame;
        }
        return null;
    }

    public IFrame GetActivedFrame(FrameID id)
    {
        BaseFrame frame = GetFrame(id);
        if (frame != null && frame.Actived)
        {
            return frame;
        }
        return null;
    }

    /// <summary>Tells the player something went wrong (or a plain notice) in a dialog.</summary>
    public void ErrorMsg(string message)
    {
        Logger.LogMsg("ErrorMsg: " + message);
        MsgFrame.ActiveOK(message);
    }

    /// <summary>
    /// Puts a copy of the item icon template where the placeholder was and returns its script;
    /// the placeholder is destroyed.
    /// </summary>
    internal ItemIconScript ReplaceItemIcon(ItemIconScript placeholder)
    {
        GameObject copy = ReplaceObject(placeholder.gameObject, _root.ItemIconTmp.gameObject);
        return copy.GetComponent<ItemIconScript>();
    }

    internal HeroIconScript ReplaceHeroIcon(HeroIconScript placeholder)
    {
        GameObject copy = ReplaceObject(placeholder.gameObject, _root.HeroIconTmp.gameObject);
        return copy.GetComponent<HeroIconScript>();
    }

    private static GameObject ReplaceObject(GameObject placeholder, GameObject template)
    {
        GameObject copy = UFRuntime.Instantiate(template) as GameObject;
        Transform place = placeholder.transform;
        copy.name = placeholder.name;
        copy.layer = placeholder.layer;
        copy.transform.parent = place.parent;
        copy.transform.localPosition = place.localPosition;
        copy.transform.localRotation = place.localRotation;
        copy.transform.localScale = place.localScale;
        copy.SetActive(placeholder.activeSelf);
        // Detached first, since Destroy takes effect only at the end of the frame.
        place.parent = null;
        UFRuntime.Destroy(placeholder);
        return copy;
    }

    public void Update()
    {
        // Every frame, shown or not: TaskFrame keeps the hall's timed-event hints from its Update.
        // A copy, because a frame may open or close screens while it updates.
        foreach (BaseFrame frame in _frameList.ToArray())
        {
            frame.Update();
        }
    }

    public void LateUpdate()
    {
        foreach (BaseFrame frame in _frameList.ToArray())
        {
            if (frame.Actived)
            {
                frame.LateUpdate();
            }
        }
    }
}
