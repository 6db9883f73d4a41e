/// <summary>
/// Writes and reads one player's entry (ints, a long, two strings and a double) in a fixed order;
/// BossWrap and BossBattleReport nest these entries, so a change here changes their layouts too.
/// </summary>
internal class BossDamWrap : Wrapper {
    public int rank;
    public long playerUID;
    public int playerLv;
    public int figureID;
    public double damage;
    /// <summary>
    /// Both strings start as empty rather than null, so a freshly constructed entry still has a
    /// string value to write.
    /// </summary>
    public string playerName = string.Empty;
    public string playerIcon = string.Empty;
    public BossDamWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(rank);
        pack.PutLong(playerUID);
        pack.PutInt(playerLv);
        pack.PutString(playerName);
        pack.PutString(playerIcon);
        pack.PutInt(figureID);
        pack.PutDouble(damage);
    }
    public override void Decode(Packet pack) {
        rank = pack.GetInt();
        playerUID = pack.GetLong();
        playerLv = pack.GetInt();
        playerName = pack.GetString();
        playerIcon = pack.GetString();
        figureID = pack.GetInt();
        damage = pack.GetDouble();
    }
}
