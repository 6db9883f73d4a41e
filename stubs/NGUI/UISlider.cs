// Stand-in for NGUI: UISlider, a value from 0 to 1.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    [SerializeField] private float rawValue = 1f;

    public float sliderValue
    {
        get { return rawValue; }
        set { rawValue = Mathf.Clamp01(value); }
    }
}
