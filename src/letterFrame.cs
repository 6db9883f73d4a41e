using UnityEngine;

/// <summary>
/// The mailbox's letter list: a scrolling grid of copies of the hidden template entry.
/// </summary>
class letterFrame : MonoBehaviour
{
    public EmailPartNGUI letterOrigin;
    public UIGrid gridParent;
}
