using UnityEngine;

/// <summary>
/// Widget holder for the message dialog: the text and its OK, Yes and No buttons.
/// </summary>
class MsgFrameNGUI : MonoBehaviour
{
    public UILabel ContentLabel;
    public UIEventListener BtnOKListener;
    public UIEventListener BtnYesListener;
    public UIEventListener BtnNoListener;
}
