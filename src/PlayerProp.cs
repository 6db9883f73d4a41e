/// <summary>
/// The player's own state: level and VIP, purses, chat use, guild, worship, arena and boss
/// standing. Filled from the snapshot; cmders update single fields afterwards.
/// </summary>
internal class PlayerProp
{
    /// <summary>
    /// The kinds of award, equal to the AwardTypes IDs; the code here names none of them.
    /// </summary>
    public enum AwardType
    {
    }

    private long _uid;
    private string _name = string.Empty;
    private int _level;
    private int _vip;
    private int _coin;
    private int _gold;
    private int _vigor;
    private int _chatCount;
    private long _guildUID;
    private bool _guildStatus;
    private long[] _applyForGuildUids = new long[0];
    private int _worshipTimes;
    private long[] _worshipedUids = new long[0];
    private int _arenaRank;
    private int _arenaRankTop;
    private long _arenaUID;
    private int _killBossRank;

    public long UID
    {
        get { return _uid; }
    }

    public string Name
    {
        get { return _name; }
    }

    public int Level
    {
        get { return _level; }
    }

    public int VIP
    {
        get { return _vip; }
    }

    /// <summary>
    /// The VIP table's row for the player's VIP level; null if the table lacks it.
    /// </summary>
    public VIPConfig VIPConf
    {
        get { return VIPConfig.dic.ContainsKey(_vip) ? VIPConfig.dic[_vip] : null; }
    }

    public int Coin
    {
        get { return _coin; }
    }

    /// <summary>
    /// Diamonds.
    /// </summary>
    public int Gold
    {
        get { return _gold; }
    }

    public int Vigor
    {
        get { return _vigor; }
    }

    /// <summary>
    /// Chat messages sent today, counted against PlayerInitConfig.chatLimit.
    /// </summary>
    public int ChatCount
    {
        get { return _chatCount; }
    }

    public long GuildUID
    {
        get { return _guildUID; }
        set { _guildUID = value; }
    }

    /// <summary>
    /// True while the player belongs to a guild.
    /// </summary>
    public bool GuildStatus
    {
        get { return _guildStatus; }
        set { _guildStatus = value; }
    }

    /// <summary>
    /// Guilds the player has applied to join and that have not answered yet.
    /// </summary>
    public long[] ApplyForGuildUids
    {
        get { return _applyForGuildUids; }
        set { _applyForGuildUids = value; }
    }

    /// <summary>
    /// Worships made today, counted against VIPConf.WorshipCount.
    /// </summary>
    public int WorshipTimes
    {
        get { return _worshipTimes; }
    }

    public int ArenaRank
    {
        get { return _arenaRank; }
        set { _arenaRank = value; }
    }

    public int ArenaRankTop
    {
        get { return _arenaRankTop; }
        set { _arenaRankTop = value; }
    }

    public long ArenaUID
    {
        get { return _arenaUID; }
        set { _arenaUID = value; }
    }

    /// <summary>
    /// Rank of the player's last boss kill; 0 when the player did not land the kill.
    /// </summary>
    public int KillBossRank
    {
        get { return _killBossRank; }
        set { _killBossRank = value; }
    }

    /// <summary>
    /// True when the player has worshiped that guild member today.
    /// </summary>
    public bool IsPlayerWorshiped(long playerUID)
    {
        foreach (long uid in _worshipedUids)
        {
            if (uid == playerUID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Counts a worship of that guild member made today.
    /// </summary>
    public void AddWorship(long playerUID)
    {
        _worshipTimes++;
        System.Array.Resize(ref _worshipedUids, _worshipedUids.Length + 1);
        _worshipedUids[_worshipedUids.Length - 1] = playerUID;
    }

    public void Parse(PlayerWrap wrap)
    {
        _uid = wrap.uid;
        _name = wrap.name;
        _level = wrap.level;
        _vip = wrap.vip;
        _coin = wrap.coin;
        _gold = wrap.gold;
        _vigor = wrap.vigor;
        _chatCount = wrap.chatCount;
        _guildUID = wrap.guildUID;
        _guildStatus = wrap.guildUID > 0;
        _applyForGuildUids = wrap.applyForGuildUids != null ? wrap.applyForGuildUids : new long[0];
        _worshipTimes = wrap.worshipTimes;
        _worshipedUids = wrap.worshipedUids != null ? wrap.worshipedUids : new long[0];
        _arenaRank = wrap.arenaRank;
        _arenaRankTop = wrap.arenaRankTop;
        _arenaUID = wrap.arenaUID;
        _killBossRank = wrap.killBossRank;
    }

    /// <summary>
    /// Tells the player that the coins do not cover a cost.
    /// </summary>
    public static void OnCoinLack()
    {
        App.UI.ErrorMsg("金币不足");
    }
}
