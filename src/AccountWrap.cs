/// <summary>
/// Wire record for the login account behind the player.
/// </summary>
internal class AccountWrap : Wrapper {
    public long uid;
    public string name = string.Empty;
    public AccountWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutString(name);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        name = pack.GetString();
    }
}
