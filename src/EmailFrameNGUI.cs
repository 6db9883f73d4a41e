using UnityEngine;

/// <summary>
/// Widget holder for the mailbox: the letter list, the paper view of one mail and the back panel.
/// </summary>
class EmailFrameNGUI : MonoBehaviour
{
    public UIEventListener buttonBackFrameClose;
    public UIEventListener btnBackPanClose;
    public backFrame backFrame;
    public letterFrame letterFrame;
    public paperFrame paperFrame;
}
