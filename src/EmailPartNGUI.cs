using UnityEngine;

/// <summary>
/// One entry of the letter list: title, sender and date, a marker while unread and a highlight
/// while pressed.
/// </summary>
class EmailPartNGUI : MonoBehaviour
{
    public UIEventListener uiEvent;
    public UILabel labelTitle;
    public UILabel labelSender;
    public UILabel labelSenderName;
    public UILabel labelTime;
    public GameObject goUnread;
    public GameObject goHighlight;

    /// <summary>Shows or hides the highlight of the pressed entry.</summary>
    public void SetActive(bool active)
    {
        NGUITools.SetActive(goHighlight, active);
    }

    /// <summary>Shows the unread marker until the mail is read.</summary>
    public void SetReaded(bool readed)
    {
        NGUITools.SetActive(goUnread, !readed);
    }
}
