/// <summary>
/// Wire record for one rune stone, either set in a hero or kept in the player's rune list.
/// </summary>
internal class RuneWrap : Wrapper {
    public long uid;
    public int runeID;
    public int level;
    public RuneWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutInt(runeID);
        pack.PutInt(level);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        runeID = pack.GetInt();
        level = pack.GetInt();
    }
}
