// Stand-in for NGUI: UIScrollBar, a scroll position from 0 (top) to 1 (bottom).
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
    [SerializeField] private float mScroll;

    public float scrollValue
    {
        get { return mScroll; }
        set { mScroll = Mathf.Clamp01(value); }
    }
}
