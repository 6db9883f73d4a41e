using UnityEngine;

/// <summary>
/// Widget holder for the settings panel: close, gift-key and sound buttons, and the grid of push
/// notification toggles copied from the hidden btnItemScript template.
/// </summary>
class SysSettingFrameNGUI : MonoBehaviour
{
    public UIEventListener BtnCloseListener;
    public UIEventListener BtnGiftKeyListener;
    public UIEventListener BtnSoundListener;
    public SettingMsgBtnScript btnItemScript;
    public GameObject btnCoreObj;
    public UIGrid btnCoreGrid;
}
