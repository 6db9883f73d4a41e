// Stand-in for NGUI: UILabel, a text widget.
using System;
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] private string mText = string.Empty;

    /// <summary>The text as set, with NGUI's colour codes ("[ff0000]") left in.</summary>
    public string text
    {
        get { return mText; }
        set { mText = value == null ? string.Empty : value; }
    }

    /// <summary>
    /// Size of the printed text relative to the font size. There is no font, so it is measured
    /// as the longest line's length in characters (at least 1) by the number of lines.
    /// </summary>
    public Vector2 relativeSize
    {
        get
        {
            string[] lines = mText.Split('\n');
            int longest = 1;
            foreach (string line in lines)
            {
                longest = Math.Max(longest, line.Length);
            }
            return new Vector2(longest, lines.Length);
        }
    }
}
