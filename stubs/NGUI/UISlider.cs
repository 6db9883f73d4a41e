// Stand-in for NGUI: UISlider. A holder names one, but nothing sets or reads its value.
using UnityEngine;

public class UISlider : MonoBehaviour
{
}
