/// <summary>
/// Writes and reads six length-prefixed arrays in a fixed order: five int arrays followed by one
/// bool array. Each array carries its own count, so the format does not require the arrays to have
/// equal lengths; any index-wise pairing depends on the code that fills them. A null array is
/// written as count 0 and comes back as an empty array.
/// </summary>
internal class GachaResultWrap : Wrapper {
    public int[] awardTypes;
    public int[] awardCounts;
    public int[] awardItems;
    public int[] awardItemCounts;
    public int[] awardHeros;
    public bool[] awardHeroExist;
    public GachaResultWrap() {
    }
    public override void Encode(Packet pack) {
        // Example: awardTypes {1, 2, 3} writes count 3 and then three ints; if awardCounts is
        // null, the next value written is count 0 and no ints follow.
        if (awardTypes == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardTypes.Length);
            for (int i = 0; i < awardTypes.Length; i++) {
                pack.PutInt(awardTypes[i]);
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
        if (awardItems == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardItems.Length);
            for (int i = 0; i < awardItems.Length; i++) {
                pack.PutInt(awardItems[i]);
            }
        }
        if (awardItemCounts == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardItemCounts.Length);
            for (int i = 0; i < awardItemCounts.Length; i++) {
                pack.PutInt(awardItemCounts[i]);
            }
        }
        if (awardHeros == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardHeros.Length);
            for (int i = 0; i < awardHeros.Length; i++) {
                pack.PutInt(awardHeros[i]);
            }
        }
        // This last array is written with PutBool per element rather than PutInt, so Decode must
        // read it with GetBool to stay aligned.
        if (awardHeroExist == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)awardHeroExist.Length);
            for (int i = 0; i < awardHeroExist.Length; i++) {
                pack.PutBool(awardHeroExist[i]);
            }
        }
    }
    public override void Decode(Packet pack) {
        // Decode allocates each array from the count just read before filling it, so a count of 0
        // leaves an empty array rather than null.
        awardTypes = new int[pack.GetShort()];
        for (int i = 0; i < awardTypes.Length; i++) {
            awardTypes[i] = pack.GetInt();
        }
        awardCounts = new int[pack.GetShort()];
        for (int i = 0; i < awardCounts.Length; i++) {
            awardCounts[i] = pack.GetInt();
        }
        awardItems = new int[pack.GetShort()];
        for (int i = 0; i < awardItems.Length; i++) {
            awardItems[i] = pack.GetInt();
        }
        awardItemCounts = new int[pack.GetShort()];
        for (int i = 0; i < awardItemCounts.Length; i++) {
            awardItemCounts[i] = pack.GetInt();
        }
        awardHeros = new int[pack.GetShort()];
        for (int i = 0; i < awardHeros.Length; i++) {
            awardHeros[i] = pack.GetInt();
        }
        awardHeroExist = new bool[pack.GetShort()];
        for (int i = 0; i < awardHeroExist.Length; i++) {
            awardHeroExist[i] = pack.GetBool();
        }
    }
}
