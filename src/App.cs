using UnityEngine;

/// <summary>
/// The game's entry point: the MonoBehaviour that the first scene holds. It creates the client's
/// managers, which the rest of the code reaches through these static members.
/// </summary>
public class App : MonoBehaviour
{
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

    // TODO(start): Awake creates the managers, loads the config tables, registers the frames,
    // shows ConnectingFrame and connects; Update hands pushes to the cmders and drives the frames.
}
