/// <summary>
/// Wire record for a stored arena report: its uid, by which an old report is removed, and the two
/// teams that fought.
/// </summary>
internal class BattleReportInfo : Wrapper {
    public long uid;
    public TeamWrap leftTeam;
    public TeamWrap rightTeam;
    public BattleReportInfo() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        // Both teams must be non-null here. Decode always creates fresh ones.
        leftTeam.Encode(pack);
        rightTeam.Encode(pack);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        leftTeam = new TeamWrap();
        leftTeam.Decode(pack);
        rightTeam = new TeamWrap();
        rightTeam.Decode(pack);
    }
}
