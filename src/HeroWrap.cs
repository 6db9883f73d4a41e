/// <summary>
/// Writes and reads a hero record: a long, two ints, a long and two more ints, four length-prefixed
/// int arrays, two doubles, a length-prefixed array of RuneWrap records and a final long.
/// CampTeamWrap, FullPlayerWrap and GuildMercenaryWrap all nest this record, so any change to its
/// order or field types changes all of those layouts. A null array is written as count 0 and
/// decodes as an empty array.
/// </summary>
internal class HeroWrap : Wrapper {
    public long uid;
    public int hero_id;
    public int hero_exp;
    public long create_time;
    public int star;
    public int grade;
    public int[] equipIDs;
    public int[] equipExps;
    public int[] skillIDs;
    public int[] skillLvs;
    public double campHP;
    public double campEP;
    public RuneWrap[] runeWraps;
    public long lastBossTime;
    public HeroWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutInt(hero_id);
        pack.PutInt(hero_exp);
        pack.PutLong(create_time);
        pack.PutInt(star);
        pack.PutInt(grade);
        // Each of the four int arrays has its own count, so nothing in the format forces equipIDs
        // to match equipExps, or skillIDs to match skillLvs, in length.
        if (equipIDs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)equipIDs.Length);
            for (int i = 0; i < equipIDs.Length; i++) {
                pack.PutInt(equipIDs[i]);
            }
        }
        // Example: with equipIDs {10, 11} and equipExps null, Encode writes count 2, then 10 and
        // 11, then count 0 here.
        if (equipExps == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)equipExps.Length);
            for (int i = 0; i < equipExps.Length; i++) {
                pack.PutInt(equipExps[i]);
            }
        }
        if (skillIDs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)skillIDs.Length);
            for (int i = 0; i < skillIDs.Length; i++) {
                pack.PutInt(skillIDs[i]);
            }
        }
        if (skillLvs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)skillLvs.Length);
            for (int i = 0; i < skillLvs.Length; i++) {
                pack.PutInt(skillLvs[i]);
            }
        }
        pack.PutDouble(campHP);
        pack.PutDouble(campEP);
        // RuneWrap elements are encoded without a null check, so every entry must be non-null;
        // lastBossTime follows this array, so Decode only reaches it if the rune count matches the
        // runes written.
        if (runeWraps == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)runeWraps.Length);
            for (int i = 0; i < runeWraps.Length; i++) {
                runeWraps[i].Encode(pack);
            }
        }
        pack.PutLong(lastBossTime);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        hero_id = pack.GetInt();
        hero_exp = pack.GetInt();
        create_time = pack.GetLong();
        star = pack.GetInt();
        grade = pack.GetInt();
        equipIDs = new int[pack.GetShort()];
        for (int i = 0; i < equipIDs.Length; i++) {
            equipIDs[i] = pack.GetInt();
        }
        equipExps = new int[pack.GetShort()];
        for (int i = 0; i < equipExps.Length; i++) {
            equipExps[i] = pack.GetInt();
        }
        skillIDs = new int[pack.GetShort()];
        for (int i = 0; i < skillIDs.Length; i++) {
            skillIDs[i] = pack.GetInt();
        }
        skillLvs = new int[pack.GetShort()];
        for (int i = 0; i < skillLvs.Length; i++) {
            skillLvs[i] = pack.GetInt();
        }
        campHP = pack.GetDouble();
        campEP = pack.GetDouble();
        runeWraps = new RuneWrap[pack.GetShort()];
        for (int i = 0; i < runeWraps.Length; i++) {
            RuneWrap rune = new RuneWrap();
            rune.Decode(pack);
            runeWraps[i] = rune;
        }
        lastBossTime = pack.GetLong();
    }
}
