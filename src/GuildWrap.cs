/// <summary>
/// Writes and reads a guild record: a long, four strings, scalar values, then three length-prefixed
/// arrays of GuildLogWrap, GuildMemberWrap and GuildMercenaryWrap records. Decode reads every field
/// in the order Encode writes it. Each of the three nested types brings its own layout, and each
/// mercenary in turn carries a full HeroWrap. A null array is written as count 0 and decodes as an
/// empty array.
/// </summary>
internal class GuildWrap : Wrapper {
    public long uid;
    public long activity;
    public long historyActivity;
    public int codition;
    public int inLevel;
    public int nowNumberMember;
    public int numberMember;
    public long systime;
    public GuildLogWrap[] guildLogWraps;
    public GuildMemberWrap[] guildMemberWraps;
    public GuildMercenaryWrap[] guildMercenaryWraps;
    public string id = string.Empty;
    public string name = string.Empty;
    public string icon = string.Empty;
    public string declaration = string.Empty;
    public GuildWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        // The four strings follow uid directly on the wire even though they are declared last;
        // Decode reads them at the same position.
        pack.PutString(id);
        pack.PutString(name);
        pack.PutString(icon);
        pack.PutString(declaration);
        pack.PutLong(activity);
        pack.PutLong(historyActivity);
        pack.PutInt(codition);
        pack.PutInt(inLevel);
        pack.PutInt(nowNumberMember);
        pack.PutInt(numberMember);
        pack.PutLong(systime);
        // Each element's Encode is called without a null check, so every entry must be non-null;
        // counts are shorts, which limits each array to 32767 entries.
        if (guildLogWraps == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)guildLogWraps.Length);
            for (int i = 0; i < guildLogWraps.Length; i++) {
                guildLogWraps[i].Encode(pack);
            }
        }
        if (guildMemberWraps == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)guildMemberWraps.Length);
            for (int i = 0; i < guildMemberWraps.Length; i++) {
                guildMemberWraps[i].Encode(pack);
            }
        }
        // Example: two mercenaries write count 2, then for each one its longs, string, int, a
        // complete HeroWrap and a trailing long.
        if (guildMercenaryWraps == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)guildMercenaryWraps.Length);
            for (int i = 0; i < guildMercenaryWraps.Length; i++) {
                guildMercenaryWraps[i].Encode(pack);
            }
        }
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        id = pack.GetString();
        name = pack.GetString();
        icon = pack.GetString();
        declaration = pack.GetString();
        activity = pack.GetLong();
        historyActivity = pack.GetLong();
        codition = pack.GetInt();
        inLevel = pack.GetInt();
        nowNumberMember = pack.GetInt();
        numberMember = pack.GetInt();
        systime = pack.GetLong();
        // Each array is sized from the count read just before it, so log, member and mercenary
        // sections must stay in this order to match Encode.
        guildLogWraps = new GuildLogWrap[pack.GetShort()];
        for (int i = 0; i < guildLogWraps.Length; i++) {
            GuildLogWrap log = new GuildLogWrap();
            log.Decode(pack);
            guildLogWraps[i] = log;
        }
        guildMemberWraps = new GuildMemberWrap[pack.GetShort()];
        for (int i = 0; i < guildMemberWraps.Length; i++) {
            GuildMemberWrap member = new GuildMemberWrap();
            member.Decode(pack);
            guildMemberWraps[i] = member;
        }
        guildMercenaryWraps = new GuildMercenaryWrap[pack.GetShort()];
        for (int i = 0; i < guildMercenaryWraps.Length; i++) {
            GuildMercenaryWrap mercenary = new GuildMercenaryWrap();
            mercenary.Decode(pack);
            guildMercenaryWraps[i] = mercenary;
        }
    }
}
