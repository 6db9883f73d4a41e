/// <summary>
/// Wire record for one mail: its text, send time, read flag and the attached rewards.
/// </summary>
internal class MailWrap : Wrapper {
    public long uid;
    /// <summary>
    /// Strings start empty rather than null, so a new wrap holds no null string until one is
    /// assigned.
    /// </summary>
    public string title = string.Empty;
    public string from = string.Empty;
    public string content = string.Empty;
    public long sendTime;
    public bool opened;
    public int[] awardIDs;
    public int[] awardCounts;
    public int[] itemIDs;
    public int[] itemCounts;
    public MailWrap() {
    }
    /// <summary>
    /// The write order is the wire format: uid, title, from, content, sendTime and opened, then the
    /// four arrays, each as a short count and one PutInt per element. Decode reads the same
    /// sequence.
    /// </summary>
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutString(title);
        pack.PutString(from);
        pack.PutString(content);
        // Milliseconds since 1970 UTC, as every time on the wire.
        pack.PutLong(sendTime);
        pack.PutBool(opened);
        // awardIDs/awardCounts (AwardTypes) and itemIDs/itemCounts (ItemConfig) pair by index.
        if (awardIDs == null) {
            pack.PutShort(0);
        } else {
            // The count is cast to short, so each array must hold fewer than 32768 entries.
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
    }
    /// <summary>
    /// Every array comes back non-null, with zero length when its count is zero, even if the sender
    /// held null.
    /// </summary>
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        title = pack.GetString();
        from = pack.GetString();
        content = pack.GetString();
        sendTime = pack.GetLong();
        opened = pack.GetBool();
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
    }
}
