/// <summary>
/// Wire record for one timed activity: which activity, its drop rate and the time window it runs in.
/// </summary>
internal class ActSystemWrap : Wrapper {
    public int actId;
    public double dropRate;
    public long startTime;
    public long endTime;
    public ActSystemWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(actId);
        pack.PutDouble(dropRate);
        pack.PutLong(startTime);
        pack.PutLong(endTime);
    }
    public override void Decode(Packet pack) {
        actId = pack.GetInt();
        dropRate = pack.GetDouble();
        startTime = pack.GetLong();
        endTime = pack.GetLong();
    }
}
