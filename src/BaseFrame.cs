using System;
using UnityEngine;

/// <summary>
/// Base of every screen: loads its object once from its prefab, tracks whether it is shown, and
/// runs the deferred refresh that frames ask for through _needFresh.
/// </summary>
public abstract class BaseFrame : IFrame
{
    private readonly FrameID _id;
    private readonly string _prefabName;
    private GameObject _frameObj;
    private bool _actived;
    private bool _inited;

    /// <summary>Data the frame was opened with (HallFrame.ActiveFrame).</summary>
    public UIData _uiData;

    /// <summary>Set by a frame to have RealRefresh run on the next LateUpdate.</summary>
    protected bool _needFresh;

    /// <summary>Set by full-screen frames; nothing in this part of the game reads it.</summary>
    protected bool _disableViewports;

    protected BaseFrame(FrameID id, string prefabName)
    {
        _id = id;
        _prefabName = prefabName;
    }

    public FrameID ID
    {
        get { return _id; }
    }

    public string PrefabName
    {
        get { return _prefabName; }
    }

    public GameObject FrameObj
    {
        get { return _frameObj; }
    }

    public bool Actived
    {
        get { return _actived; }
    }

    public bool Inited
    {
        get { return _inited; }
    }

    /// <summary>Creates the frame's object under the UI root, once; opening it follows.</summary>
    public void Load(Transform parent)
    {
        if (_frameObj != null)
        {
            return;
        }
        _frameObj = UnityFramework.Runtime.UFRuntime.Instantiate(UnityFramework.Resource.UFResource.LoadPrefab(_prefabName)) as GameObject;
        _frameObj.name = _prefabName;
        // Left active, as Unity instantiates a prefab: Init looks up widgets of active objects.
        _frameObj.transform.parent = parent;
    }

    /// <summary>
    /// Frees the frame's object (a frame calls it once closed); the next opening loads it afresh
    /// and runs Init again.
    /// </summary>
    protected void Release()
    {
        DeInit();
        if (_frameObj != null)
        {
            UnityFramework.Runtime.UFRuntime.Destroy(_frameObj);
        }
        _frameObj = null;
    }

    public virtual void Init()
    {
        _inited = true;
    }

    public virtual void DeInit()
    {
        _inited = false;
    }

    public virtual void Active()
    {
        _actived = true;
        if (_frameObj != null)
        {
            _frameObj.SetActive(true);
        }
    }

    public virtual void DeActive()
    {
        _actived = false;
        if (_frameObj != null)
        {
            _frameObj.SetActive(false);
        }
    }

    public virtual void Refresh()
    {
    }

    protected virtual void RealRefresh()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void LateUpdate()
    {
        if (_needFresh)
        {
            _needFresh = false;
            RealRefresh();
        }
    }

    /// <summary>
    /// Shows (scale in) or hides (scale out) a part of the frame, then calls back; the callback
    /// runs also without an object, so a frame's close always completes.
    /// </summary>
    protected void ScaleObj(GameObject obj, bool show = true, Action<GameObject> callback = null)
    {
        if (obj != null)
        {
            obj.transform.localScale = Vector3.one;
        }
        if (callback != null)
        {
            callback(obj);
        }
    }
}
