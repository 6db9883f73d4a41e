using UnityEngine;

/// <summary>
/// The mailbox's view of one mail: title, text, and the attachment block with a grid of rewards
/// (cross-number rows) and a grid of items (small-number icons), each filled from a template.
/// </summary>
class paperFrame : MonoBehaviour
{
    public UIEventListener buttonClose;
    public UILabel labelClose;
    public UIPanel panelDetail;
    public UILabel labelTitle;
    public UILabel labelText;
    public GameObject goAttach;
    public UISprite labelAttachBg;
    public UIGrid gridCrossNums;
    public EmailPartAttachNGUI attachItemCrossNum;
    public UIGrid gridSmallNums;
    public EmailPartAttachNGUI attachItemSmallNum;

    void Awake()
    {
        // The prefab sets 4 items per line; EmailFrame divides by it when sizing the attachments.
        gridSmallNums.maxPerLine = 4;
    }
}
