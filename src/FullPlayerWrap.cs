/// <summary>
/// Writes and reads a complete player snapshot: a long, nested AccountWrap and PlayerWrap records,
/// then fourteen length-prefixed arrays, twelve of nested records and two of ints. Nothing in the
/// stream marks array boundaries, so Decode only stays aligned if it reads every section in exactly
/// the order and with exactly the element types Encode wrote. Nested types such as HeroWrap,
/// CampTeamWrap, GachaWrap and ItemWrap carry their own layouts, and a change to any of them shifts
/// everything after that array. A null array is written as count 0 and decodes as an empty array,
/// so a round trip never restores null.
/// </summary>
internal class FullPlayerWrap : Wrapper {
    public long sysTime;
    public AccountWrap account;
    public PlayerWrap player;
    public HeroWrap[] heros;
    public ItemWrap[] items;
    public PVEGroupWrap[] pveGroups;
    public TaskWrap[] tasks;
    public TeamWrap[] teams;
    public MailWrap[] mails;
    public GachaWrap[] gachas;
    public BattleReportInfo[] pvpReports;
    public ShopWrap[] shops;
    public CampTeamWrap[] campTeams;
    public int[] rechargedIDs;
    public int[] rechargedAmounts;
    public RuneWrap[] runes;
    public RuneWrap[] castingRunes;
    public FullPlayerWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(sysTime);
        // account and player are encoded without null checks, so both must be assigned before
        // Encode; only the arrays have a null fallback.
        account.Encode(pack);
        player.Encode(pack);
        // Each array section is a short count followed by that many elements, so a section holds
        // at most 32767 entries. Every element must be non-null, since its Encode is called
        // directly.
        if (heros == null) {
            pack.PutShort(0);
        } else {
            // Example: two heroes write count 2 and then two full HeroWrap records, each including
            // its own nested rune array.
            pack.PutShort((short)heros.Length);
            for (int i = 0; i < heros.Length; i++) {
                heros[i].Encode(pack);
            }
        }
        if (items == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)items.Length);
            for (int i = 0; i < items.Length; i++) {
                items[i].Encode(pack);
            }
        }
        if (pveGroups == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)pveGroups.Length);
            for (int i = 0; i < pveGroups.Length; i++) {
                pveGroups[i].Encode(pack);
            }
        }
        if (tasks == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)tasks.Length);
            for (int i = 0; i < tasks.Length; i++) {
                tasks[i].Encode(pack);
            }
        }
        if (teams == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)teams.Length);
            for (int i = 0; i < teams.Length; i++) {
                teams[i].Encode(pack);
            }
        }
        if (mails == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)mails.Length);
            for (int i = 0; i < mails.Length; i++) {
                mails[i].Encode(pack);
            }
        }
        if (gachas == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)gachas.Length);
            for (int i = 0; i < gachas.Length; i++) {
                gachas[i].Encode(pack);
            }
        }
        if (pvpReports == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)pvpReports.Length);
            for (int i = 0; i < pvpReports.Length; i++) {
                pvpReports[i].Encode(pack);
            }
        }
        if (shops == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)shops.Length);
            for (int i = 0; i < shops.Length; i++) {
                shops[i].Encode(pack);
            }
        }
        if (campTeams == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)campTeams.Length);
            for (int i = 0; i < campTeams.Length; i++) {
                campTeams[i].Encode(pack);
            }
        }
        // rechargedIDs and rechargedAmounts are separate sections with separate counts, and the
        // format does not make their lengths match, so any pairing by index depends on whoever
        // fills them keeping the lengths equal.
        if (rechargedIDs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)rechargedIDs.Length);
            for (int i = 0; i < rechargedIDs.Length; i++) {
                pack.PutInt(rechargedIDs[i]);
            }
        }
        if (rechargedAmounts == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)rechargedAmounts.Length);
            for (int i = 0; i < rechargedAmounts.Length; i++) {
                pack.PutInt(rechargedAmounts[i]);
            }
        }
        // runes and castingRunes share the RuneWrap layout but are separate sections; if only one
        // side swapped their order, each set would silently land in the other field with no read
        // error.
        if (runes == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)runes.Length);
            for (int i = 0; i < runes.Length; i++) {
                runes[i].Encode(pack);
            }
        }
        if (castingRunes == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)castingRunes.Length);
            for (int i = 0; i < castingRunes.Length; i++) {
                castingRunes[i].Encode(pack);
            }
        }
    }
    /// <summary>
    /// Decode assigns every field from the stream, allocating new nested objects and arrays, so
    /// nothing from this instance's previous state survives.
    /// </summary>
    public override void Decode(Packet pack) {
        sysTime = pack.GetLong();
        account = new AccountWrap();
        account.Decode(pack);
        player = new PlayerWrap();
        player.Decode(pack);
        // The count read here sizes the array before any element is read; a count of 0 gives an
        // empty array, the loop body never runs, and the next short read is the items count.
        heros = new HeroWrap[pack.GetShort()];
        for (int i = 0; i < heros.Length; i++) {
            HeroWrap hero = new HeroWrap();
            hero.Decode(pack);
            heros[i] = hero;
        }
        items = new ItemWrap[pack.GetShort()];
        for (int i = 0; i < items.Length; i++) {
            ItemWrap item = new ItemWrap();
            item.Decode(pack);
            items[i] = item;
        }
        pveGroups = new PVEGroupWrap[pack.GetShort()];
        for (int i = 0; i < pveGroups.Length; i++) {
            PVEGroupWrap pveGroup = new PVEGroupWrap();
            pveGroup.Decode(pack);
            pveGroups[i] = pveGroup;
        }
        tasks = new TaskWrap[pack.GetShort()];
        for (int i = 0; i < tasks.Length; i++) {
            TaskWrap task = new TaskWrap();
            task.Decode(pack);
            tasks[i] = task;
        }
        teams = new TeamWrap[pack.GetShort()];
        for (int i = 0; i < teams.Length; i++) {
            TeamWrap team = new TeamWrap();
            team.Decode(pack);
            teams[i] = team;
        }
        mails = new MailWrap[pack.GetShort()];
        for (int i = 0; i < mails.Length; i++) {
            MailWrap mail = new MailWrap();
            mail.Decode(pack);
            mails[i] = mail;
        }
        gachas = new GachaWrap[pack.GetShort()];
        for (int i = 0; i < gachas.Length; i++) {
            GachaWrap gacha = new GachaWrap();
            gacha.Decode(pack);
            gachas[i] = gacha;
        }
        pvpReports = new BattleReportInfo[pack.GetShort()];
        for (int i = 0; i < pvpReports.Length; i++) {
            BattleReportInfo report = new BattleReportInfo();
            report.Decode(pack);
            pvpReports[i] = report;
        }
        shops = new ShopWrap[pack.GetShort()];
        for (int i = 0; i < shops.Length; i++) {
            ShopWrap shop = new ShopWrap();
            shop.Decode(pack);
            shops[i] = shop;
        }
        // Each CampTeamWrap element contains its own HeroWrap array and five int arrays, so one
        // wrong count inside it misaligns every later section, including rechargedIDs and both
        // rune arrays.
        campTeams = new CampTeamWrap[pack.GetShort()];
        for (int i = 0; i < campTeams.Length; i++) {
            CampTeamWrap campTeam = new CampTeamWrap();
            campTeam.Decode(pack);
            campTeams[i] = campTeam;
        }
        // The two int sections use GetInt per element to match the PutInt calls in Encode; every
        // other section delegates to each element's Decode.
        rechargedIDs = new int[pack.GetShort()];
        for (int i = 0; i < rechargedIDs.Length; i++) {
            rechargedIDs[i] = pack.GetInt();
        }
        rechargedAmounts = new int[pack.GetShort()];
        for (int i = 0; i < rechargedAmounts.Length; i++) {
            rechargedAmounts[i] = pack.GetInt();
        }
        runes = new RuneWrap[pack.GetShort()];
        for (int i = 0; i < runes.Length; i++) {
            RuneWrap rune = new RuneWrap();
            rune.Decode(pack);
            runes[i] = rune;
        }
        castingRunes = new RuneWrap[pack.GetShort()];
        for (int i = 0; i < castingRunes.Length; i++) {
            RuneWrap castingRune = new RuneWrap();
            castingRune.Decode(pack);
            castingRunes[i] = castingRune;
        }
    }
}
