// The host stands in for Unity's player: it loads the game (the App object that the first scene
// holds) with the game-server stand-in on loopback, runs the frame loop, and takes the player's
// input as typed commands, one a line on standard input (see HostCommands).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

class Program
{
    // The hall opens once the snapshot has come; a slow first start may take a while.
    private const int StartTimeoutMs = 20000;

    static int Main(string[] args)
    {
        int port = SysConf.ServerPort;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port")
            {
                port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
            }
        }
        // Settings stay next to the program, out of the working directory, across restarts.
        PlayerPrefs.FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        GameServer server = new GameServer(port, Path.Combine(AppContext.BaseDirectory, "player.json"));
        server.Start();
        SysConf.ServerPort = server.Port;

        new GameObject("App").AddComponent<App>();
        if (!HostRunner.RunUntil(HallShown, StartTimeoutMs))
        {
            Console.Out.WriteLine("error: the hall did not open");
        }
        HostRunner.RunUntilIdle();
        Console.Out.Flush();

        HostCommands commands = new HostCommands(server);
        string line;
        while ((line = Console.In.ReadLine()) != null && commands.Run(line))
        {
        }
        server.Stop();
        return 0;
    }

    private static bool HallShown()
    {
        return App.UI != null && App.UI.GetActivedFrame(FrameID.HALL_FRAME) != null;
    }
}
