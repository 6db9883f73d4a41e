/// <summary>
/// Shows a fixed explanation text from text entry 6001 and wires a back button that closes this
/// frame, scaling the button's parent in on open and out on close.
/// </summary>
class RuneExplainFrame : BaseFrame
{
    public RuneExplainFrame() : base(FrameID.RUNE_EXPLAIN_FRAME, "RuneExplainFrame")
    { }

    private RuneExplainFrameNGUI Script
    {
        get
        {
            // Looks the component up again on every access, giving null when no frame object
            // exists.
            return FrameObj == null ? null : FrameObj.GetComponent<RuneExplainFrameNGUI>();
        }
    }

    public override void Init()
    {
        if (Script)
        {
            // The stored text holds literal backslash-n pairs; turning them into real newlines
            // makes the label break lines.
            Script.ContentLabel.text = TextConfig.dic[6001].value.Replace("\\n", "\n");

            Script.BtnBackListener.onClick = (go) =>
            {
                App.UI.DeActive(FrameID.RUNE_EXPLAIN_FRAME);
            };
        }
        base.Init();
    }

    public override void Refresh()
    {
        base.Refresh();
    }

    public override void Active()
    {
        base.Active();
        ScaleObj(Script ? Script.BtnBackListener.transform.parent.gameObject : null);
    }

    public override void DeActive()
    {
        // Hands base.DeActive to ScaleObj as its callback instead of calling it directly.
        ScaleObj(Script ? Script.BtnBackListener.transform.parent.gameObject : null, false, (go) =>
         {
             base.DeActive();
         });
    }
}
