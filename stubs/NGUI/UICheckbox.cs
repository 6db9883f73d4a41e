// Stand-in for NGUI: UICheckbox (radio groups are not modelled; a click checks, as on a radio tab).
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public delegate void OnStateChange(bool state);

    public OnStateChange onStateChange;

    [SerializeField] private bool mChecked;

    /// <summary>Setting a different value calls onStateChange with it.</summary>
    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            if (mChecked == value)
            {
                return;
            }
            mChecked = value;
            if (onStateChange != null)
            {
                onStateChange(value);
            }
        }
    }

    /// <summary>
    /// A click on the checkbox's object checks it, while the checkbox is enabled. A flip would undo
    /// a click handler that has just checked it (the placeholder adds the checkbox after the listener).
    /// </summary>
    public void OnClick()
    {
        if (enabled)
        {
            isChecked = true;
        }
    }
}
