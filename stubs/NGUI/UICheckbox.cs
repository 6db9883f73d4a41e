// Stand-in for NGUI: UICheckbox, a toggle (radio groups are not modelled).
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

    /// <summary>A click on the checkbox's object flips it, while the checkbox is enabled.</summary>
    public void OnClick()
    {
        if (enabled)
        {
            isChecked = !isChecked;
        }
    }
}
