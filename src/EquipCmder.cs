/// <summary>
/// EquipCmder
/// </summary>
public class EquipCmder
{

    /// <summary>
    /// The enhanced equipment ID reaches only an active enhance frame; otherwise nothing happens.
    /// </summary>
    internal void EquipEnhanceSucc(int equipID)
    {
        EquipEnhanceframe equipEnhanceFrame = App.UI.GetActivedFrame(FrameID.EQUIP_ENHANCE_FRAME) as EquipEnhanceframe;
        if (equipEnhanceFrame != null)
        {
            equipEnhanceFrame.OnEnhanceSucc(equipID);
        }
    }
}
