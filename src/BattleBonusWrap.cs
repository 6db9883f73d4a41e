/// <summary>
/// Wire record for the bonus of a stage battle. The client only passes it on to the battle, so it
/// carries no fields of its own here.
/// </summary>
internal class BattleBonusWrap : Wrapper {
    public BattleBonusWrap() {
    }
    public override void Encode(Packet pack) {
    }
    public override void Decode(Packet pack) {
    }
}
