/// <summary>
/// Wire record for the player's progress on one PVE stage: stars won and fights made today.
/// </summary>
internal class PVEGroupWrap : Wrapper {
    public int pveID;
    public int star;
    public int fightCount;
    public PVEGroupWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(pveID);
        pack.PutInt(star);
        pack.PutInt(fightCount);
    }
    public override void Decode(Packet pack) {
        pveID = pack.GetInt();
        star = pack.GetInt();
        fightCount = pack.GetInt();
    }
}
