/// <summary>
/// Writes and reads a boss state record: leading scalars, one nested BossDamWrap, a length-prefixed
/// array of BossDamWrap entries, then more scalars. Decode reads in the same order Encode writes,
/// and it only reaches the trailing scalars correctly if the array count matches the number of
/// entries written before them.
/// </summary>
internal class BossWrap : Wrapper {
    public int bossLv;
    public double bossHP;
    public bool bossStarted;
    public BossDamWrap killer;
    public BossDamWrap[] topTen;
    public int boostLv;
    public long lastBoostTime;
    public long lastBattleTime;
    public int goldBoostCount;
    public double damage;
    public int rank;
    public int attackCount;
    public BossWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(bossLv);
        pack.PutDouble(bossHP);
        pack.PutBool(bossStarted);
        // killer is encoded with no null check, so it must be assigned before Encode.
        killer.Encode(pack);
        if (topTen == null) {
            pack.PutShort(0);
        } else {
            // Example: a three-entry array writes count 3 and then three BossDamWrap records, and
            // Decode reads 3 and loops three times; each element must be non-null because its
            // Encode is called directly.
            pack.PutShort((short)topTen.Length);
            for (int i = 0; i < topTen.Length; i++) {
                topTen[i].Encode(pack);
            }
        }
        pack.PutInt(boostLv);
        pack.PutLong(lastBoostTime);
        pack.PutLong(lastBattleTime);
        pack.PutInt(goldBoostCount);
        pack.PutDouble(damage);
        pack.PutInt(rank);
        pack.PutInt(attackCount);
    }
    public override void Decode(Packet pack) {
        bossLv = pack.GetInt();
        bossHP = pack.GetDouble();
        bossStarted = pack.GetBool();
        killer = new BossDamWrap();
        killer.Decode(pack);
        topTen = new BossDamWrap[pack.GetShort()];
        for (int i = 0; i < topTen.Length; i++) {
            BossDamWrap entry = new BossDamWrap();
            entry.Decode(pack);
            topTen[i] = entry;
        }
        boostLv = pack.GetInt();
        lastBoostTime = pack.GetLong();
        lastBattleTime = pack.GetLong();
        goldBoostCount = pack.GetInt();
        damage = pack.GetDouble();
        rank = pack.GetInt();
        attackCount = pack.GetInt();
    }
}
