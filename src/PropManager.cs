using System.Collections.Generic;

/// <summary>
/// The client's model of the player (App.Prop): filled whole from the server's snapshot by Fill,
/// then kept up to date by the cmders' pushes. Screens read it; only pushes change it.
/// </summary>
public class PropManager
{
    // Chat rows kept per channel; the chat room shows no more.
    private const int MaxMessagesPerChannel = 30;
    // ItemConfig type of garbage items, which are only sold for coins.
    private const int GarbageItemType = 6;

    private AccountProp _account = new AccountProp();
    private PlayerProp _player = new PlayerProp();
    private GuildProp _guild = new GuildProp();
    private List<HeroProp> _heros = new List<HeroProp>();
    private Dictionary<int, HeroProp> _unCalledHeros = new Dictionary<int, HeroProp>();
    private Dictionary<int, ItemProp> _items = new Dictionary<int, ItemProp>();
    private Dictionary<int, PVEProp> _pves = new Dictionary<int, PVEProp>();
    private List<TaskProp> _tasks = new List<TaskProp>();
    private Dictionary<int, long[]> _teams = new Dictionary<int, long[]>();
    private Dictionary<int, CampTeamProp> _campTeams = new Dictionary<int, CampTeamProp>();
    private List<MailProp> _mails = new List<MailProp>();
    private List<BattleReportInfo> _pvpReports = new List<BattleReportInfo>();
    private Dictionary<ShopProp.ShopType, ShopProp> _shops = new Dictionary<ShopProp.ShopType, ShopProp>();
    private Dictionary<GachaStateProp.GachaType, GachaStateProp> _gachas = new Dictionary<GachaStateProp.GachaType, GachaStateProp>();
    private Dictionary<int, List<MessageWrap>> _msgWraps = new Dictionary<int, List<MessageWrap>>();
    private ActSystemWrap[] _actSysWraps = new ActSystemWrap[0];
    private List<int> _garbageIDList;
    private Dictionary<int, int> _itemMixTargetDic;

    internal AccountProp Account
    {
        get { return _account; }
    }

    internal PlayerProp Player
    {
        get { return _player; }
    }

    internal GuildProp Guild
    {
        get { return _guild; }
    }

    /// <summary>
    /// Fills the whole model from the server's snapshot, replacing what was there. Chat messages and
    /// the activity list are not in the snapshot and are kept.
    /// </summary>
    internal void Fill(FullPlayerWrap wrap)
    {
        _account.Parse(wrap.account);
        _player.Parse(wrap.player);
        // The guild data belongs to the previous player state; screens fetch it again.
        _guild = new GuildProp();

        _heros.Clear();
        foreach (HeroWrap hero in wrap.heros)
        {
            AddOrUpdateHero(hero);
        }
        _items.Clear();
        foreach (ItemWrap item in wrap.items)
        {
            AddOrUpateItem(item);
        }
        _pves.Clear();
        foreach (PVEGroupWrap pve in wrap.pveGroups)
        {
            AddOrUpdatePVE(pve);
        }
        // A task the new snapshot drops is no longer claimable; the kept ones raise theirs again.
        foreach (TaskProp task in _tasks)
        {
            RefreshTaskHint(task, false);
        }
        _tasks.Clear();
        foreach (TaskWrap task in wrap.tasks)
        {
            AddOrUpdateTask(task);
        }
        _teams.Clear();
        foreach (TeamWrap team in wrap.teams)
        {
            AddOrUpdateTeam(team);
        }
        _mails.Clear();
        foreach (MailWrap mail in wrap.mails)
        {
            AddMail(mail);
        }
        _gachas.Clear();
        foreach (GachaWrap gacha in wrap.gachas)
        {
            TreasureStateUpdate(gacha);
        }
        _pvpReports.Clear();
        foreach (BattleReportInfo report in wrap.pvpReports)
        {
            AddPVPReport(report);
        }
        _shops.Clear();
        foreach (ShopWrap shop in wrap.shops)
        {
            ShopStateUpdate(shop);
        }
        _campTeams.Clear();
        foreach (CampTeamWrap campTeam in wrap.campTeams)
        {
            AddOrUpdateCampTeam(campTeam);
        }

        // The config tables are loaded by now; these lists derive from them.
        _garbageIDList = null;
        _itemMixTargetDic = null;
        Logger.LogMsg("PropManager.Fill: account " + _account.UID + ", player " + _player.UID + " " + _player.Name
            + ", heros " + _heros.Count + ", items " + _items.Count + ", tasks " + _tasks.Count + ", mails " + _mails.Count);
    }

    // Heroes

    internal List<HeroProp> Heros
    {
        get { return _heros; }
    }

    internal HeroProp GetHeroByID(int heroID)
    {
        foreach (HeroProp hero in _heros)
        {
            if (hero.ID == heroID)
            {
                return hero;
            }
        }
        return null;
    }

    internal HeroProp GetHeroByUID(long uid)
    {
        foreach (HeroProp hero in _heros)
        {
            if (hero.UID == uid)
            {
                return hero;
            }
        }
        return null;
    }

    /// <summary>
    /// A hero the player has not called yet, for showing it locked; null if HeroConfig lacks the ID.
    /// </summary>
    internal HeroProp GetUnCalledHero(int heroID)
    {
        if (!HeroConfig.dic.ContainsKey(heroID))
        {
            return null;
        }
        if (!_unCalledHeros.ContainsKey(heroID))
        {
            _unCalledHeros[heroID] = new HeroProp(heroID);
        }
        return _unCalledHeros[heroID];
    }

    /// <summary>
    /// Updates the stored hero in place, so screens holding it see the change, or adds it.
    /// </summary>
    internal void AddOrUpdateHero(HeroWrap wrap)
    {
        HeroProp hero = GetHeroByUID(wrap.uid);
        if (hero == null)
        {
            hero = new HeroProp();
            _heros.Add(hero);
        }
        hero.ParseWrap(wrap);
    }

    // Items

    internal ItemProp GetItemByID(int itemID)
    {
        return _items.ContainsKey(itemID) ? _items[itemID] : null;
    }

    /// <summary>
    /// Sets the count held. An item used up stays with count zero, so screens holding it see zero.
    /// </summary>
    internal void AddOrUpateItem(ItemWrap wrap)
    {
        if (_items.ContainsKey(wrap.itemID))
        {
            _items[wrap.itemID].Count = wrap.itemCount;
        }
        else
        {
            _items[wrap.itemID] = new ItemProp(wrap.itemID, wrap.itemCount);
        }
    }

    /// <summary>
    /// IDs of the garbage items in ItemConfig (type 6), in ID order.
    /// </summary>
    internal List<int> GarbageIDList
    {
        get
        {
            if (_garbageIDList == null)
            {
                _garbageIDList = new List<int>();
                foreach (ItemConfig conf in ItemConfig.dic.Values)
                {
                    if (conf.type == GarbageItemType)
                    {
                        _garbageIDList.Add(conf.id);
                    }
                }
                _garbageIDList.Sort();
            }
            return _garbageIDList;
        }
    }

    /// <summary>
    /// Ingredient item ID to the item it mixes into, from ItemConfig's recipes.
    /// </summary>
    internal Dictionary<int, int> ItemMixTargetDic
    {
        get
        {
            if (_itemMixTargetDic == null)
            {
                _itemMixTargetDic = new Dictionary<int, int>();
                foreach (ItemConfig conf in ItemConfig.dic.Values)
                {
                    foreach (int partID in conf.mixRequreIDs)
                    {
                        _itemMixTargetDic[partID] = conf.id;
                    }
                }
            }
            return _itemMixTargetDic;
        }
    }

    // Mails

    internal List<MailProp> Mails
    {
        get { return _mails; }
    }

    /// <summary>
    /// True while a mail is unread; the hall shows its mail marker by it.
    /// </summary>
    internal bool HasUnreadMail
    {
        get
        {
            foreach (MailProp mail in _mails)
            {
                if (!mail.IsOpened)
                {
                    return true;
                }
            }
            return false;
        }
    }

    internal MailProp GetMailByID(long uid)
    {
        foreach (MailProp mail in _mails)
        {
            if (mail.UID == uid)
            {
                return mail;
            }
        }
        return null;
    }

    /// <summary>
    /// Adds a mail, or replaces the one with the same UID.
    /// </summary>
    internal void AddMail(MailWrap wrap)
    {
        MailProp mail = GetMailByID(wrap.uid);
        if (mail == null)
        {
            mail = new MailProp();
            _mails.Add(mail);
        }
        mail.Parse(wrap);
        RefreshMailState();
    }

    internal void RemoveMail(long uid)
    {
        MailProp mail = GetMailByID(uid);
        if (mail != null)
        {
            _mails.Remove(mail);
        }
        RefreshMailState();
    }

    /// <summary>
    /// Brings the hall's mail marker in line with HasUnreadMail, if the hall is showing.
    /// </summary>
    internal void RefreshMailState()
    {
        if (App.UI == null)
        {
            return;
        }
        HallFrame hallFrame = App.UI.GetActivedFrame(FrameID.HALL_FRAME) as HallFrame;
        if (hallFrame != null)
        {
            hallFrame.RefreshHint();
        }
    }

    // Tasks

    internal List<TaskProp> Tasks
    {
        get { return _tasks; }
    }

    /// <summary>
    /// Adds or updates a task; true when this update marks its reward as taken and it was not taken
    /// before (a task new to the model counts as not taken before): the server has granted it.
    /// </summary>
    internal bool AddOrUpdateTask(TaskWrap wrap)
    {
        TaskProp task = null;
        foreach (TaskProp current in _tasks)
        {
            if (current.ID == wrap.taskID)
            {
                task = current;
                break;
            }
        }
        bool wasFinished = false;
        if (task == null)
        {
            task = new TaskProp();
            _tasks.Add(task);
        }
        else
        {
            wasFinished = task.Finished;
        }
        task.Parse(wrap);
        RefreshTaskHint(task, task.Claimable);
        return !wasFinished && task.Finished;
    }

    /// <summary>
    /// The hall's quest markers follow what is claimable: raised once (a repeated update finds the
    /// hint already there), removed when the task is not claimable or leaves the model (timed
    /// events are hinted by TaskFrame itself).
    /// </summary>
    private void RefreshTaskHint(TaskProp task, bool claimable)
    {
        if (App.HintManager != null && task.Conf != null)
        {
            if (task.Conf.type == 0)
            {
                if (!claimable)
                {
                    App.HintManager.RemoveFinishTaskHint(task.ID);
                }
                else if (!App.HintManager.ContainsFinishTaskHint(task.ID))
                {
                    App.HintManager.Notificate(new MissionFinishHint(task.ID));
                }
            }
            else if (task.Conf.type == 1)
            {
                if (!claimable)
                {
                    App.HintManager.RemoveFinishActivityHint(task.ID);
                }
                else if (!App.HintManager.ContainsFinishActivityHint(task.ID))
                {
                    App.HintManager.Notificate(new ActivityFinishHint(task.ID));
                }
            }
        }
    }

    internal void RemoveTask(int taskID)
    {
        // AddOrUpdateTask keeps one task per ID.
        TaskProp task = _tasks.Find(current => current.ID == taskID);
        if (task != null)
        {
            RefreshTaskHint(task, false);
            _tasks.Remove(task);
        }
    }

    // PVE stages

    /// <summary>
    /// The player's progress on a stage. A stage not reached yet comes back locked (Opened false)
    /// so hints can still name it; null only when PVEConfig lacks the ID.
    /// </summary>
    internal PVEProp GetPVEByID(int pveID)
    {
        if (_pves.ContainsKey(pveID))
        {
            return _pves[pveID];
        }
        return PVEConfig.dic.ContainsKey(pveID) ? new PVEProp(pveID) : null;
    }

    internal void AddOrUpdatePVE(PVEGroupWrap wrap)
    {
        if (!_pves.ContainsKey(wrap.pveID))
        {
            _pves[wrap.pveID] = new PVEProp(wrap.pveID);
        }
        _pves[wrap.pveID].Parse(wrap);
    }

    // Teams

    internal void AddOrUpdateTeam(TeamWrap wrap)
    {
        long[] heroUIDs = new long[wrap.heros.Length];
        for (int i = 0; i < wrap.heros.Length; i++)
        {
            heroUIDs[i] = wrap.heros[i].uid;
        }
        _teams[wrap.teamID] = heroUIDs;
    }

    internal void AddOrUpdateTeam(int teamID, long[] heroUIDs)
    {
        _teams[teamID] = (long[])heroUIDs.Clone();
    }

    // Expedition camps

    internal CampTeamProp GetCampTeamByID(int campID)
    {
        return _campTeams.ContainsKey(campID) ? _campTeams[campID] : null;
    }

    internal void AddOrUpdateCampTeam(CampTeamWrap wrap)
    {
        if (!_campTeams.ContainsKey(wrap.campID))
        {
            _campTeams[wrap.campID] = new CampTeamProp();
        }
        _campTeams[wrap.campID].ParseWrap(wrap);
    }

    // Arena reports

    internal List<BattleReportInfo> PVPReports
    {
        get { return _pvpReports; }
    }

    internal void AddPVPReport(BattleReportInfo report)
    {
        _pvpReports.Add(report);
    }

    internal void RemovePVPReport(long uid)
    {
        _pvpReports.RemoveAll(report => report.uid == uid);
    }

    // Shops and treasure

    internal bool IsShopOpened(ShopProp.ShopType type)
    {
        return _shops.ContainsKey(type) && _shops[type].Opened;
    }

    internal void ShopStateUpdate(ShopWrap wrap)
    {
        ShopProp.ShopType type = (ShopProp.ShopType)wrap.shopID;
        if (!_shops.ContainsKey(type))
        {
            _shops[type] = new ShopProp();
        }
        _shops[type].Parse(wrap);
    }

    internal void TreasureStateUpdate(GachaWrap wrap)
    {
        GachaStateProp.GachaType type = (GachaStateProp.GachaType)wrap.gachaID;
        if (!_gachas.ContainsKey(type))
        {
            _gachas[type] = new GachaStateProp();
        }
        _gachas[type].Parse(wrap);
    }

    // Chat and activities

    /// <summary>
    /// Chat channel ID to its messages, oldest first. A channel is present once fetched.
    /// </summary>
    internal Dictionary<int, List<MessageWrap>> MsgWraps
    {
        get { return _msgWraps; }
    }

    internal void AddMessageWraps(MessageWrap[] wraps)
    {
        foreach (MessageWrap wrap in wraps)
        {
            if (!_msgWraps.ContainsKey(wrap.channelId))
            {
                _msgWraps[wrap.channelId] = new List<MessageWrap>();
            }
            List<MessageWrap> channel = _msgWraps[wrap.channelId];
            channel.Add(wrap);
            if (channel.Count > MaxMessagesPerChannel)
            {
                channel.RemoveAt(0);
            }
        }
    }

    /// <summary>
    /// The timed activities running, as the server last listed them.
    /// </summary>
    internal ActSystemWrap[] ActSysWraps
    {
        get { return _actSysWraps; }
        set { _actSysWraps = value; }
    }
}
