// Stand-in for NGUI: UIPanel, which draws and clips its widgets.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    [SerializeField] private Vector4 mClipRange;

    /// <summary>Clip area: centre x, centre y, width, height.</summary>
    public Vector4 clipRange
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }
}
