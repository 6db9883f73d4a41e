/// <summary>
/// Wire record for the state of one task: progress, whether its reward was taken, and the time window
/// of a timed task.
/// </summary>
internal class TaskWrap : Wrapper {
    public int taskID;
    public int progress;
    public bool finished;
    public long startTime;
    public long endTime;
    public TaskWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(taskID);
        pack.PutInt(progress);
        pack.PutBool(finished);
        // Milliseconds since 1970 UTC; only timed tasks (TaskConfig type 2) use the window.
        pack.PutLong(startTime);
        pack.PutLong(endTime);
    }
    public override void Decode(Packet pack) {
        taskID = pack.GetInt();
        progress = pack.GetInt();
        finished = pack.GetBool();
        startTime = pack.GetLong();
        endTime = pack.GetLong();
    }
}
