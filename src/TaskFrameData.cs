/// <summary>
/// Opens TaskFrame on a tab: the common quests or the daily ones (with the timed events).
/// </summary>
internal class TaskFrameData : UIData
{
    private readonly TaskFrame.Type _type;

    public TaskFrameData(TaskFrame.Type type)
    {
        _type = type;
    }

    public override FrameID Frame
    {
        get { return FrameID.TASK_FRAME; }
    }

    public TaskFrame.Type Type
    {
        get { return _type; }
    }
}
