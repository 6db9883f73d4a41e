// Stand-in for NGUI: UIDragPanelContents, which lets dragging an item scroll its panel.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
    // A property over a serialized field, as the panel lies elsewhere in the prefab, not below
    // this object: the placeholder prefab's wiring fills only public fields.
    [SerializeField] private UIDraggablePanel mPanel;

    public UIDraggablePanel draggablePanel
    {
        get { return mPanel; }
        set { mPanel = value; }
    }
}
