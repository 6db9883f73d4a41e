// Stand-in for NGUI: UIDraggablePanel, a scrolling view with its scroll bar.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
    public UIScrollBar verticalScrollBar;

    /// <summary>Scrolls back to the top of the content.</summary>
    public void ResetPosition()
    {
        if (verticalScrollBar != null)
        {
            verticalScrollBar.scrollValue = 0f;
        }
    }
}
