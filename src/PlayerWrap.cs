/// <summary>
/// Wire record for the player's own state: identity, level and purses, guild, worship, arena and
/// boss standing.
/// </summary>
internal class PlayerWrap : Wrapper {
    /// <summary>
    /// Declaration order is the wire order; Encode and Decode both follow it, and a field added to
    /// one but not the other shifts every later value.
    /// </summary>
    public long uid;
    public string name = string.Empty;
    public int level;
    public int vip;
    /// <summary>
    /// As ints, coin and gold range up to int.MaxValue (2147483647).
    /// </summary>
    public int coin;
    public int gold;
    public int vigor;
    public int chatCount;
    public long guildUID;
    public long[] applyForGuildUids;
    public int worshipTimes;
    public long[] worshipedUids;
    public int arenaRank;
    public int arenaRankTop;
    public long arenaUID;
    public int killBossRank;
    public PlayerWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutString(name);
        pack.PutInt(level);
        pack.PutInt(vip);
        pack.PutInt(coin);
        pack.PutInt(gold);
        pack.PutInt(vigor);
        pack.PutInt(chatCount);
        // A guild uid of zero or less means the player is in no guild.
        pack.PutLong(guildUID);
        if (applyForGuildUids == null) {
            pack.PutShort(0);
        } else {
            // Each uid list is sent as a short count and one PutLong per entry, so it must stay
            // below 32768 entries.
            pack.PutShort((short)applyForGuildUids.Length);
            for (int i = 0; i < applyForGuildUids.Length; i++) {
                pack.PutLong(applyForGuildUids[i]);
            }
        }
        // worshipTimes is a separate count from the worshipedUids list that follows; nothing here
        // keeps the two in step.
        pack.PutInt(worshipTimes);
        // Players worshiped today; the server clears the list with the daily reset.
        if (worshipedUids == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)worshipedUids.Length);
            for (int i = 0; i < worshipedUids.Length; i++) {
                pack.PutLong(worshipedUids[i]);
            }
        }
        pack.PutInt(arenaRank);
        pack.PutInt(arenaRankTop);
        pack.PutLong(arenaUID);
        pack.PutInt(killBossRank);
    }
    /// <summary>
    /// Reads the same sequence that Encode writes; both uid lists come back non-null, and empty
    /// when their count is zero.
    /// </summary>
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        name = pack.GetString();
        level = pack.GetInt();
        vip = pack.GetInt();
        coin = pack.GetInt();
        gold = pack.GetInt();
        vigor = pack.GetInt();
        chatCount = pack.GetInt();
        guildUID = pack.GetLong();
        applyForGuildUids = new long[pack.GetShort()];
        for (int i = 0; i < applyForGuildUids.Length; i++) {
            applyForGuildUids[i] = pack.GetLong();
        }
        worshipTimes = pack.GetInt();
        worshipedUids = new long[pack.GetShort()];
        for (int i = 0; i < worshipedUids.Length; i++) {
            worshipedUids[i] = pack.GetLong();
        }
        arenaRank = pack.GetInt();
        arenaRankTop = pack.GetInt();
        arenaUID = pack.GetLong();
        killBossRank = pack.GetInt();
    }
}
