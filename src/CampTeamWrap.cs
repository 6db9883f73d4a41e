/// <summary>
/// Writes and reads a record made of an int, two strings, a length-prefixed array of HeroWrap
/// records, two bools and five length-prefixed int arrays. Each array carries its own count, so the
/// format does not tie the five int arrays to each other's length; any pairing of IDs with counts
/// depends on the code that fills them. A null array is written as count 0 and decodes as an empty
/// array. HeroWrap records are nested here, so any change to HeroWrap's layout also changes this
/// record's layout.
/// </summary>
internal class CampTeamWrap : Wrapper {
    public int campID;
    public HeroWrap[] heros;
    public bool cleared;
    public bool bonusGotten;
    public int[] awardIDs;
    public int[] awardCounts;
    public int[] itemIDs;
    public int[] itemCounts;
    public int[] awardHeroIDs;
    public string name = string.Empty;
    public string icon = string.Empty;
    public CampTeamWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(campID);
        pack.PutString(name);
        pack.PutString(icon);
        if (heros == null) {
            pack.PutShort(0);
        } else {
            // Counts are written as a short, so the format holds at most 32767 elements per array;
            // every element must be non-null because its Encode is called directly.
            pack.PutShort((short)heros.Length);
            for (int i = 0; i < heros.Length; i++) {
                heros[i].Encode(pack);
            }
        }
        pack.PutBool(cleared);
        pack.PutBool(bonusGotten);
        // Example: awardIDs {5, 7} writes count 2 and then the ints 5 and 7; a null awardCounts
        // then writes only count 0.
        if (awardIDs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardIDs.Length);
            for (int i = 0; i < awardIDs.Length; i++) {
                pack.PutInt(awardIDs[i]);
            }
        }
        if (awardCounts == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardCounts.Length);
            for (int i = 0; i < awardCounts.Length; i++) {
                pack.PutInt(awardCounts[i]);
            }
        }
        if (itemIDs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)itemIDs.Length);
            for (int i = 0; i < itemIDs.Length; i++) {
                pack.PutInt(itemIDs[i]);
            }
        }
        if (itemCounts == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)itemCounts.Length);
            for (int i = 0; i < itemCounts.Length; i++) {
                pack.PutInt(itemCounts[i]);
            }
        }
        if (awardHeroIDs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardHeroIDs.Length);
            for (int i = 0; i < awardHeroIDs.Length; i++) {
                pack.PutInt(awardHeroIDs[i]);
            }
        }
    }
    public override void Decode(Packet pack) {
        campID = pack.GetInt();
        name = pack.GetString();
        icon = pack.GetString();
        // Decode allocates a fresh array sized by the count just read, replacing whatever the
        // field held before.
        heros = new HeroWrap[pack.GetShort()];
        for (int i = 0; i < heros.Length; i++) {
            HeroWrap hero = new HeroWrap();
            hero.Decode(pack);
            heros[i] = hero;
        }
        cleared = pack.GetBool();
        bonusGotten = pack.GetBool();
        awardIDs = new int[pack.GetShort()];
        for (int i = 0; i < awardIDs.Length; i++) {
            awardIDs[i] = pack.GetInt();
        }
        awardCounts = new int[pack.GetShort()];
        for (int i = 0; i < awardCounts.Length; i++) {
            awardCounts[i] = pack.GetInt();
        }
        itemIDs = new int[pack.GetShort()];
        for (int i = 0; i < itemIDs.Length; i++) {
            itemIDs[i] = pack.GetInt();
        }
        itemCounts = new int[pack.GetShort()];
        for (int i = 0; i < itemCounts.Length; i++) {
            itemCounts[i] = pack.GetInt();
        }
        awardHeroIDs = new int[pack.GetShort()];
        for (int i = 0; i < awardHeroIDs.Length; i++) {
            awardHeroIDs[i] = pack.GetInt();
        }
    }
}
