/// <summary>
/// Data handed to a frame opened through HallFrame.ActiveFrame; it names the frame it is for.
/// </summary>
public abstract class UIData
{
    public abstract FrameID Frame { get; }
}
