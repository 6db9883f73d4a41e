/// <summary>
/// Writes and reads three longs, a string, a long, an int, a nested HeroWrap and a final long in
/// that order, so this layout depends on HeroWrap's and changes whenever HeroWrap's does.
/// </summary>
internal class GuildMercenaryWrap : Wrapper {
    public long uid;
    public long guildUID;
    public long playerUID;
    public long heroUID;
    public int hireTimes;
    public HeroWrap heroWarp;
    public long systime;
    public string playerAccount = string.Empty;
    public GuildMercenaryWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutLong(uid);
        pack.PutLong(guildUID);
        pack.PutLong(playerUID);
        pack.PutString(playerAccount);
        pack.PutLong(heroUID);
        pack.PutInt(hireTimes);
        // heroWarp has no null check and must be assigned before Encode.
        heroWarp.Encode(pack);
        pack.PutLong(systime);
    }
    public override void Decode(Packet pack) {
        uid = pack.GetLong();
        guildUID = pack.GetLong();
        playerUID = pack.GetLong();
        playerAccount = pack.GetString();
        heroUID = pack.GetLong();
        hireTimes = pack.GetInt();
        heroWarp = new HeroWrap();
        heroWarp.Decode(pack);
        systime = pack.GetLong();
    }
}
