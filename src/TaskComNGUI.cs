using UnityEngine;

/// <summary>
/// One task row: icon (a sprite, or an item icon on TaskIconItemObj), title, description, award
/// grid, progress, the complete and incomplete marks and the go-to button.
/// </summary>
class TaskComNGUI : MonoBehaviour
{
    public UISprite Bg;
    public UISprite IconPicSprite;
    public GameObject TaskIconItemObj;
    public UILabel TitleContentLabel;
    public UILabel DescContentLabel;
    public UIGrid GridAwardGrid;
    public UILabel CompletCountLabel;
    public GameObject CompletObj;
    public GameObject UnCompletObj;
    public UIEventListener BtnGoListener;
}
