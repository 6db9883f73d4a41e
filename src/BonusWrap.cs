/// <summary>
/// Wire record for an award: bonus types with their counts, items with their counts, and heroes.
/// Each array carries its own 16-bit count; nothing here pairs types with counts.
/// </summary>
internal class BonusWrap : Wrapper {
    /// <summary>
    /// Fields travel in declaration order with no tags in the stream, so Encode and Decode must
    /// keep that order in step.
    /// </summary>
    public int[] bonusTypes;
    public int[] bonusCounts;
    public int[] itemIDs;
    public int[] itemCounts;
    public int[] heroIDs;
    public BonusWrap() {
    }
    /// <summary>
    /// Each array becomes its count followed by one PutInt per element; bonusTypes {3, 5}, with
    /// every other array null, writes 2, 3, 5 and then four zero counts.
    /// </summary>
    public override void Encode(Packet pack) {
        // A null array is sent as zero, so it decodes as an empty array.
        if (bonusTypes == null) {
            pack.PutShort(0);
        } else {
            // The length is cast to short, so an array must stay below 32768 elements: 40000
            // elements would be written as -25536, and Decode would then throw when it sizes the
            // array.
            pack.PutShort((short)bonusTypes.Length);
            for (int i = 0; i < bonusTypes.Length; i++) {
                pack.PutInt(bonusTypes[i]);
            }
        }
        if (bonusCounts == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)bonusCounts.Length);
            for (int i = 0; i < bonusCounts.Length; i++) {
                pack.PutInt(bonusCounts[i]);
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
        if (heroIDs == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)heroIDs.Length);
            for (int i = 0; i < heroIDs.Length; i++) {
                pack.PutInt(heroIDs[i]);
            }
        }
    }
    /// <summary>
    /// Reads back in Encode's order and always leaves all five arrays non-null; a count of zero
    /// gives a zero-length array.
    /// </summary>
    public override void Decode(Packet pack) {
        bonusTypes = new int[pack.GetShort()];
        for (int i = 0; i < bonusTypes.Length; i++) {
            bonusTypes[i] = pack.GetInt();
        }
        bonusCounts = new int[pack.GetShort()];
        for (int i = 0; i < bonusCounts.Length; i++) {
            bonusCounts[i] = pack.GetInt();
        }
        itemIDs = new int[pack.GetShort()];
        for (int i = 0; i < itemIDs.Length; i++) {
            itemIDs[i] = pack.GetInt();
        }
        itemCounts = new int[pack.GetShort()];
        for (int i = 0; i < itemCounts.Length; i++) {
            itemCounts[i] = pack.GetInt();
        }
        heroIDs = new int[pack.GetShort()];
        for (int i = 0; i < heroIDs.Length; i++) {
            heroIDs[i] = pack.GetInt();
        }
    }
}
