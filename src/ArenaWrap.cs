/// <summary>
/// Wire record for one arena entry: the player's arena uid, current rank and best rank.
/// </summary>
internal class ArenaWrap : Wrapper {
    public long uid;
    public int rank;
    public int maxRank;
    public ArenaWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutInt(rank);
        pack.PutInt(maxRank);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        rank = pack.GetInt();
        maxRank = pack.GetInt();
    }
}
