/// <summary>
/// Wire record for an arena battle to play: the report summary with both teams.
/// </summary>
internal class BattleReport : Wrapper {
    public BattleReportInfo info;
    public BattleReport() {
    }
    public override void Encode(Packet pack) {
        // info must be non-null here. Decode always creates a fresh one.
        info.Encode(pack);
    }
    public override void Decode(Packet pack) {
        info = new BattleReportInfo();
        info.Decode(pack);
    }
}
