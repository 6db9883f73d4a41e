/*
 * Boots the client from the first scene: Awake builds every manager once into static fields that
 * the rest of the code reads through the read-only properties. It then fills the config tables,
 * registers each screen with the UI manager, shows the connecting screen and opens the server
 * connection. From then on Unity's callbacks drive it: Update pumps the RPC manager and then the
 * UI, LateUpdate gives the UI a second pass, and OnDestroy closes the connection. Every property
 * returns null until some App has run Awake, and a later Awake replaces all the managers at once.
 */
using UnityEngine;

/// <summary>
/// The game's entry point: the MonoBehaviour that the first scene holds. It creates the client's
/// managers, which the rest of the code reaches through these static members.
/// </summary>
public class App : MonoBehaviour
{
    /// <summary>
    /// Static, so the managers outlive this component and every caller shares the same ones; each
    /// is assigned only in Awake.
    /// </summary>
    private static PropManager _prop;
    private static UIManager _ui;
    private static RPCManager _rpc;
    private static StateManager _state;
    private static GameHintManager _hintManager;
    private static GameClock _clock;
    private static NotiCenter _notiCenter;

    public static PropManager Prop
    {
        get { return _prop; }
    }

    public static UIManager UI
    {
        get { return _ui; }
    }

    public static RPCManager RPC
    {
        get { return _rpc; }
    }

    public static StateManager State
    {
        get { return _state; }
    }

    public static GameHintManager HintManager
    {
        get { return _hintManager; }
    }

    public static GameClock Clock
    {
        get { return _clock; }
    }

    public static NotiCenter NotiCenter
    {
        get { return _notiCenter; }
    }

    private void Awake()
    {
        _prop = new PropManager();
        _ui = new UIManager();
        _rpc = new RPCManager();
        _state = new StateManager();
        _hintManager = new GameHintManager();
        // Init runs right after construction, before the config tables below are filled.
        _hintManager.Init();
        _clock = new GameClock();
        _notiCenter = new NotiCenter();

        // The tables are filled before RegisterFrames, so every frame is constructed after the
        // config data exists.
        Data.ConfigLoader.LoadAll();
        RegisterFrames();

        // The hall opens once the server's snapshot arrives (PlatCmder.FullPlayer).
        _ui.Active(FrameID.CONNECTING_FRAME);
        // Connecting is the last step, so every manager, table and frame already exists when the
        // connection starts.
        _rpc.Connect(SysConf.ServerHost, SysConf.ServerPort);
    }

    private void Update()
    {
        // Pushes go first, so the frames update on the state they bring.
        _rpc.Update();
        _ui.Update();
    }

    private void LateUpdate()
    {
        // Unity calls this after every script's Update in the same frame.
        _ui.LateUpdate();
    }

    private void OnDestroy()
    {
        // The field is static, so it is null if no Awake has run, and destroying any App closes
        // the one shared connection.
        if (_rpc != null)
        {
            _rpc.Close();
        }
    }

    /// <summary>
    /// Uses _ui, so it only works after Awake has created the UI manager; each frame is constructed
    /// once here and handed to it.
    /// </summary>
    private static void RegisterFrames()
    {
        _ui.Register(new ConnectingFrame());
        _ui.Register(new HallFrame());
        _ui.Register(new MsgFrame());
        _ui.Register(new ChatRoomFrame());
        _ui.Register(new ComposeHintFrame());
        _ui.Register(new EmailFrame());
        _ui.Register(new ExpeditionExplainFrame());
        _ui.Register(new GarbageSaleFrame());
        _ui.Register(new GuildApplyFrame());
        _ui.Register(new GuildChangeDeclareFrame());
        _ui.Register(new GuildFrame());
        _ui.Register(new GuildInfoFrame());
        _ui.Register(new GuildLogFrame());
        _ui.Register(new GuildMemberManageFrame());
        _ui.Register(new GuildMemberOptionFrame());
        _ui.Register(new GuildMercenaryFrame());
        _ui.Register(new GuildMercenarySelHeroFrame());
        _ui.Register(new GuildOptionFrame());
        _ui.Register(new GuildPrayFrame());
        _ui.Register(new GuildPrayRewardFrame());
        _ui.Register(new GuildPVEFrame());
        _ui.Register(new GuildSelectIconFrame());
        _ui.Register(new GuildSettingFrame());
        _ui.Register(new HeroBagFrame());
        _ui.Register(new HeroHintFrame());
        _ui.Register(new RuneExplainFrame());
        _ui.Register(new SysSettingFrame());
        _ui.Register(new TaskFrame());

        // Screens of the larger game, present as stand-ins.
        _ui.Register(new ArenaFrame());
        _ui.Register(new ArenaRank());
        _ui.Register(new ArenaTopup());
        _ui.Register(new AwardHintFrame());
        _ui.Register(new BattleFrame());
        _ui.Register(new BossBonusFrame());
        _ui.Register(new BossFrame());
        _ui.Register(new BossHurtRankFrame());
        _ui.Register(new EquipEnhanceframe());
        _ui.Register(new EquipHintFrame());
        _ui.Register(new HeroInfoFrame());
        _ui.Register(new HeroShowFrame());
        _ui.Register(new ItemBagFrame());
        _ui.Register(new MopUpHintFrame());
        _ui.Register(new MoraleFrame());
        _ui.Register(new PlayerNameFrame());
        _ui.Register(new RunestoneFrame());
        _ui.Register(new ShopFrame());
        _ui.Register(new StageHintFrame());
        _ui.Register(new StageInfoFrame());
        _ui.Register(new TeamFrame());
        _ui.Register(new TreasureFrame());
    }
}
