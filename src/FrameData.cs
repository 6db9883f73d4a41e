/// <summary>
/// Opens a screen that needs no data beyond which screen it is.
/// </summary>
internal class FrameData : UIData
{
    private readonly FrameID _frame;

    public FrameData(FrameID frame)
    {
        _frame = frame;
    }

    public override FrameID Frame
    {
        get { return _frame; }
    }
}
