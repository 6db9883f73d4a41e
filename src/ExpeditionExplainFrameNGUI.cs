/*
 * Holds inspector references for an explanation panel: a back button and two labels.
 */
using UnityEngine;

class ExpeditionExplainFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnBackListener;
	public UILabel ExplainLabel;
	public UILabel ContentLabel;
}
