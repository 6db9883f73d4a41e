/// <summary>
/// Wire record for one effect in a boss battle report. The client only passes it on to the battle,
/// so it carries no fields of its own here.
/// </summary>
internal class BattleReportEffect : Wrapper {
    public BattleReportEffect() {
    }
    public override void Encode(Packet pack) {
    }
    public override void Decode(Packet pack) {
    }
}
