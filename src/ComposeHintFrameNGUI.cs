using UnityEngine;

/// <summary>
/// Widget holder for the compose dialog: the fragment (source) and the item it makes
/// (destination), the fragment count, the cost and the confirm and back buttons.
/// </summary>
class ComposeHintFrameNGUI : MonoBehaviour
{
    public ItemIconScript ItemIconSrcScript;
    public UILabel NameLabel;
    public UILabel FragCountLabel;
    public ItemIconScript ItemIconDestScript;
    public UILabel EquipNameLabel;
    public UILabel StateDescLabel;
    public UILabel CostLabLabel;
    public UIEventListener BtnConfrimCompseListener;
    public UIEventListener BtnBackListener;
}
