// Stand-in for NGUI: UIWidget, the base of what NGUI draws. Nothing is drawn; the state is kept.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    [SerializeField] private Color mColor = Color.white;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    /// <summary>NGUI sizes the widget to its sprite or text here; there is nothing to size.</summary>
    public void MakePixelPerfect()
    {
    }
}
