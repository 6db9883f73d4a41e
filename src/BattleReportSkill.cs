/// <summary>
/// Wire record for one skill cast in a boss battle report. The client only passes it on to the
/// battle, so it carries no fields of its own here.
/// </summary>
internal class BattleReportSkill : Wrapper {
    public BattleReportSkill() {
    }
    public override void Encode(Packet pack) {
    }
    public override void Decode(Packet pack) {
    }
}
