using UnityEngine;

/// <summary>
/// One ON/OFF toggle of the settings panel: its background, label and the knob that is clicked.
/// </summary>
class SettingMsgBtnScript : MonoBehaviour
{
    public bool IsChecked;
    public UISprite BG;
    public UILabel LabBtn;
    public UIEventListener EventListener;
}
