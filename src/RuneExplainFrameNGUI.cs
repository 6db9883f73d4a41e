using UnityEngine;

/// <summary>
/// Widget holder for the rune explanation: its text and the back button.
/// </summary>
class RuneExplainFrameNGUI : MonoBehaviour
{
    public UILabel ContentLabel;
    public UIEventListener BtnBackListener;
}
