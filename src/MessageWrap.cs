/// <summary>
/// Wire record for one chat message: its channel, sender (name, level, icon), send time (UTC) and
/// text.
/// </summary>
internal class MessageWrap : Wrapper {
    public int channelId;
    public int lv;
    public long time;
    public string name = string.Empty;
    public string icon = string.Empty;
    public string content = string.Empty;
    public MessageWrap() {
    }
    public override void Encode(Packet pack) {
        pack.PutInt(channelId);
        pack.PutInt(lv);
        pack.PutLong(time);
        pack.PutString(name);
        pack.PutString(icon);
        pack.PutString(content);
    }
    public override void Decode(Packet pack) {
        channelId = pack.GetInt();
        lv = pack.GetInt();
        time = pack.GetLong();
        name = pack.GetString();
        icon = pack.GetString();
        content = pack.GetString();
    }
}
