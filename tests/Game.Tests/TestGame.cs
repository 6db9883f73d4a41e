using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its managers in statics and the engine stand-in has one scene: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game booted as the host boots it: the server stand-in on a free loopback port sending the
/// host's player.json, the App object, frames run until the hall is open. Input goes through the
/// host's own commands (click, type, push ...).
/// </summary>
internal sealed class TestGame : IDisposable
{
    /// <summary>Everything the game and the server logged since this game started.</summary>
    private static readonly StringWriter _log = new StringWriter();

    public readonly GameServer Server;
    public readonly string PrefsPath;
    private readonly HostCommands _commands;

    static TestGame()
    {
        Console.SetOut(_log);
    }

    public TestGame() : this(Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt"))
    {
    }

    /// <summary>Boots the game keeping its settings in prefsPath; a second game on the same file is a restart.</summary>
    public TestGame(string prefsPath)
    {
        lock (_log)
        {
            _log.GetStringBuilder().Clear();
        }
        Player.Reset();
        PrefsPath = prefsPath;
        PlayerPrefs.FilePath = prefsPath;
        Server = new GameServer(0, Path.Combine(AppContext.BaseDirectory, "player.json"));
        Server.Start();
        SysConf.ServerPort = Server.Port;
        _commands = new HostCommands(Server);
        new GameObject("App").AddComponent<App>();
        Assert.True(HostRunner.RunUntil(delegate { return App.UI.GetActivedFrame(FrameID.HALL_FRAME) != null; }, 20000), "the hall did not open");
        HostRunner.RunUntilIdle();
    }

    public static string Log
    {
        get { lock (_log) { return _log.ToString(); } }
    }

    /// <summary>Runs one host command (click PATH, type PATH TEXT, push NAME ARGS, open FRAME ...) and waits until idle.</summary>
    public void Run(string command)
    {
        _commands.Run(command);
    }

    /// <summary>The object at a path as the host's show prints it, or null.</summary>
    public GameObject Find(string path)
    {
        return SceneText.Find(path);
    }

    /// <summary>The text of the label at path.</summary>
    public string Text(string path)
    {
        GameObject obj = SceneText.Find(path);
        Assert.True(obj != null, "no object at " + path);
        return SceneText.Own<UILabel>(obj).text;
    }

    /// <summary>The host's show text of the object at path (or of a frame by name).</summary>
    public string Show(string target)
    {
        GameObject obj = SceneText.Find(target);
        Assert.True(obj != null, "no object at " + target);
        return SceneText.Show(obj);
    }

    /// <summary>The request that the server got under that name, after the last command.</summary>
    public ServerRequest Request(string name)
    {
        return Server.WaitFor(name, 2000);
    }

    public void Dispose()
    {
        Player.Reset();
        Server.Stop();
        File.Delete(PrefsPath);
    }
}
