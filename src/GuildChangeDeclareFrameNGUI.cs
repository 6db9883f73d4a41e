/*
 * Holds references for an edit dialog: cancel and OK button listeners and a text input.
 */
using UnityEngine;

class GuildChangeDeclareFrameNGUI : MonoBehaviour {
	public UIEventListener btnCancelListener;
	public UIEventListener btnOKListener;
	public UIInput inputDeclareInput;
}
