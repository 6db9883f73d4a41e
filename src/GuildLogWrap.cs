/// <summary>
/// Writes two longs, an int, a long and a string and reads them back in that order; GuildWrap
/// embeds these records as array elements, so this layout is part of that record's.
/// </summary>
internal class GuildLogWrap : Wrapper {
    public long uid;
    public long guildUID;
    public int logType;
    public long systime;
    public string logInfo = string.Empty;
    public GuildLogWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutLong(guildUID);
        pack.PutInt(logType);
        pack.PutLong(systime);
        pack.PutString(logInfo);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        guildUID = pack.GetLong();
        logType = pack.GetInt();
        systime = pack.GetLong();
        logInfo = pack.GetString();
    }
}
