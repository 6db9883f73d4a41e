using UnityEngine;

/// <summary>
/// One attachment of a mail: its picture (an award sprite or an item icon on widgetObj) and count.
/// </summary>
class EmailPartAttachNGUI : MonoBehaviour
{
    public GameObject widgetObj;
    public UILabel lableNum;
}
