/*
 * Shows a help text panel. Init wires the back button to close the frame and fills the label from
 * text config key 604, turning literal "\n" sequences into real line breaks. Active and DeActive
 * scale the panel in and out, and the base deactivation waits until the shrink has finished.
 */
using UnityEngine;
using Data;

class ExpeditionExplainFrame : BaseFrame
{
	public ExpeditionExplainFrame()
		: base(FrameID.EXPEDITON_EXPLAIN_FRAME, "ExpeditionExplainFrame")
	{
	}

	ExpeditionExplainFrameNGUI Script
	{
		get
		{
			return (FrameObj != null ? FrameObj.GetComponent<ExpeditionExplainFrameNGUI>() : null);
		}
	}

	public override void Init()
	{
		if (Script != null) {
			Script.BtnBackListener.onClick = (go) => {
				App.UI.DeActive(FrameID.EXPEDITON_EXPLAIN_FRAME);
			};
			Script.ContentLabel.text = TextConfig.dic.ContainsKey(604)?TextConfig.dic[604].value.Replace("\\n", "\n"):string.Empty;
		}
		base.Init();
	}

	public override void Active()
	{
		base.Active();
		
		ScaleObj(Script ? Script.gameObject : null, true, (go) => {
			// _disableViewports is set only after the grow animation completes.
			_disableViewports = true;
		});
	}
	
	public override void DeActive()
	{
		ScaleObj(Script ? Script.gameObject : null, false, (go) => {
			base.DeActive();
		});
	}
}
