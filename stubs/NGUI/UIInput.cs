// Stand-in for NGUI: UIInput, a text field shown through its label.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;

    [SerializeField] private string mText = string.Empty;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value == null ? string.Empty : value;
            if (label != null)
            {
                label.text = mText;
            }
        }
    }
}
