/// <summary>
/// Wire record for the result of one mop-up round. The client only passes it on to the mop-up hint,
/// so it carries no fields of its own here.
/// </summary>
internal class MopupWrap : Wrapper {
    public MopupWrap() {
    }
    public override void Encode(Packet pack) {
    }
    public override void Decode(Packet pack) {
    }
}
