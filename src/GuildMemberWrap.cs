/// <summary>
/// Writes and reads a member record in a fixed order that interleaves scalars and strings with
/// three length-prefixed int arrays, so the wire order differs from the field declaration order.
/// Decode mirrors Encode step for step. Nothing in the stream marks field boundaries, so moving one
/// Put without the matching Get shifts every later field. GuildWrap embeds these records as array
/// elements.
/// </summary>
internal class GuildMemberWrap : Wrapper {
    public long uid;
    public long guildUID;
    public long playerUID;
    public int playerLevel;
    public int position;
    public long lastLoginTime;
    public int[] activity;
    public int teamDareTimes;
    public int[] getAwardType;
    public int[] getAwardCount;
    public int worshipTimes;
    public long systime;
    public int status;
    public string accountName = string.Empty;
    public string playerIcon = string.Empty;
    public string playerName = string.Empty;
    public GuildMemberWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutLong(guildUID);
        pack.PutLong(playerUID);
        // accountName and playerIcon follow the three longs, and playerName sits between
        // playerLevel and position; Decode reads them at those same positions.
        pack.PutString(accountName);
        pack.PutString(playerIcon);
        pack.PutInt(playerLevel);
        pack.PutString(playerName);
        pack.PutInt(position);
        pack.PutLong(lastLoginTime);
        // A null array is written as count 0 and decodes as an empty array; counts are shorts, so
        // each array is limited to 32767 entries.
        if (activity == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)activity.Length);
            for (int i = 0; i < activity.Length; i++) {
                pack.PutInt(activity[i]);
            }
        }
        pack.PutInt(teamDareTimes);
        // getAwardType and getAwardCount each carry their own count, so the format does not keep
        // their lengths equal.
        if (getAwardType == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)getAwardType.Length);
            for (int i = 0; i < getAwardType.Length; i++) {
                pack.PutInt(getAwardType[i]);
            }
        }
        if (getAwardCount == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)getAwardCount.Length);
            for (int i = 0; i < getAwardCount.Length; i++) {
                pack.PutInt(getAwardCount[i]);
            }
        }
        pack.PutInt(worshipTimes);
        pack.PutLong(systime);
        pack.PutInt(status);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        guildUID = pack.GetLong();
        playerUID = pack.GetLong();
        accountName = pack.GetString();
        playerIcon = pack.GetString();
        playerLevel = pack.GetInt();
        playerName = pack.GetString();
        position = pack.GetInt();
        lastLoginTime = pack.GetLong();
        activity = new int[pack.GetShort()];
        for (int i = 0; i < activity.Length; i++) {
            activity[i] = pack.GetInt();
        }
        teamDareTimes = pack.GetInt();
        getAwardType = new int[pack.GetShort()];
        for (int i = 0; i < getAwardType.Length; i++) {
            getAwardType[i] = pack.GetInt();
        }
        getAwardCount = new int[pack.GetShort()];
        for (int i = 0; i < getAwardCount.Length; i++) {
            getAwardCount[i] = pack.GetInt();
        }
        worshipTimes = pack.GetInt();
        systime = pack.GetLong();
        status = pack.GetInt();
    }
}
