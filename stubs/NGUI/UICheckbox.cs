// Stand-in for NGUI: UICheckbox, with NGUI's radio groups (radioButtonRoot, startsChecked); a click
// checks, as on a radio tab.
using System;
using System.Reflection;
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public delegate void OnStateChange(bool state);

    public OnStateChange onStateChange;

    // NGUI's radioButtonRoot and startsChecked, kept private so the placeholder's wiring leaves
    // them alone. Checkboxes with the same root are one radio group: checking one unchecks the others.
    [SerializeField] private Transform radioButtonRoot;

    [SerializeField] private bool startsChecked;

    [SerializeField] private bool mChecked;

    private bool mStarted;

    /// <summary>
    /// Setting a different value calls onStateChange with it, from Start on; before Start it only
    /// changes the state it starts with. A radio item is unchecked only by checking another.
    /// </summary>
    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            if (radioButtonRoot == null || value || !mStarted)
            {
                Set(value);
            }
        }
    }

    /// <summary>As NGUI: the starting state is applied and told to onStateChange.</summary>
    void Start()
    {
        JoinPlaceholderGroup();
        mChecked = !startsChecked;
        mStarted = true;
        Set(startsChecked);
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

    private void Set(bool state)
    {
        if (!mStarted)
        {
            mChecked = state;
            startsChecked = state;
            return;
        }
        if (mChecked == state)
        {
            return;
        }
        if (radioButtonRoot != null && state)
        {
            foreach (UICheckbox other in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
            {
                if (other != this && other.radioButtonRoot == radioButtonRoot)
                {
                    other.Set(false);
                }
            }
        }
        mChecked = state;
        if (onStateChange != null)
        {
            onStateChange(state);
        }
    }

    /// <summary>
    /// What the real prefabs set, given to the placeholder: the items of a UICheckbox[] field of a
    /// script on the parent are one radio group rooted at the parent, the first starting checked.
    /// </summary>
    private void JoinPlaceholderGroup()
    {
        Transform parent = transform.parent;
        if (radioButtonRoot != null || parent == null)
        {
            return;
        }
        foreach (MonoBehaviour holder in parent.GetComponentsInChildren<MonoBehaviour>(true))
        {
            if (holder.transform != parent)
            {
                continue;
            }
            foreach (FieldInfo field in holder.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                UICheckbox[] group = field.GetValue(holder) as UICheckbox[];
                if (group != null && Array.IndexOf(group, this) >= 0)
                {
                    radioButtonRoot = parent;
                    startsChecked = group[0] == this;
                    return;
                }
            }
        }
    }
}
