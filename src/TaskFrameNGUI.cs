using UnityEngine;

/// <summary>
/// Widget holder for the task list: title, back button, the scrolling grid of task rows copied
/// from TaskComListener's object, and the award templates for experience, coins and items.
/// </summary>
class TaskFrameNGUI : MonoBehaviour
{
    public GameObject MainObj;
    public UILabel LabTitleLabel;
    public UIEventListener BackBtnListener;
    public UIDraggablePanel DragabelPanel;
    public UIGrid GridGrid;
    public UIEventListener TaskComListener;
    public GameObject ExpObj;
    public GameObject CoinObj;
    public GameObject ItemObj;
}
