using UnityEngine;

/// <summary>
/// Widget holder for the chat panel: the talk button that slides OffsetObj between the tween's
/// from (closed) and to (open) positions, the channel tabs, the input with its send button, and the
/// scrolling message grid whose rows are copies of ItemObj.
/// </summary>
class ChatRoomFrameNGUI : MonoBehaviour
{
    public TweenPosition Tween;
    public GameObject OffsetObj;
    public UIEventListener BtnTalkListener;
    public UIEventListener BtnSendListener;
    public UIInput Input;
    /// <summary>
    /// One tab per channel, the index being the channel ID; channel 1 is the system channel.
    /// </summary>
    public UICheckbox[] RowTabCheckbox = new UICheckbox[3];
    public UIDraggablePanel DragPanel;
    public UIDragPanelContents DragPanelContent;
    public UIGrid GridGrid;
    public GameObject ItemObj;
}
