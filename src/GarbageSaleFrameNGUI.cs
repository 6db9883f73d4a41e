/*
 * Holds references for a sale panel: back and OK buttons, a coin label and five item listeners.
 */
using UnityEngine;

class GarbageSaleFrameNGUI : MonoBehaviour
{
	public UIEventListener BtnBackListener;
	public UILabel CoinGetLabel;
	public UIEventListener BtnOKListener;
	public UIEventListener[] GarbageItemListener = new UIEventListener[5];
}
