// Part of the host, which stands in for Unity's player: its frame loop, run until the game has
// nothing more to do for now.
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

/// <summary>
/// The game is idle when no tween is moving and, for a while, neither the game nor the server has
/// written anything: the server answers on its own threads and pushes reach the game through the
/// network, so quiet time is the sign that nothing more is on its way.
/// </summary>
public static class HostRunner
{
    // A frame is followed by this pause, so the network threads get their turn.
    private const int FramePauseMs = 2;
    private const int QuietFrames = 10;
    private const int QuietMs = 80;
    // A bound for a game that never settles (about 30 s of game time).
    private const int MaxFrames = 900;

    private static CountingWriter _output;

    /// <summary>Runs frames until the game is idle, at most MaxFrames; false if it never settled.</summary>
    public static bool RunUntilIdle()
    {
        WatchOutput();
        long written = _output.Written;
        int quietFrames = 0;
        Stopwatch quiet = Stopwatch.StartNew();
        for (int frame = 0; frame < MaxFrames; frame++)
        {
            Player.Tick();
            Thread.Sleep(FramePauseMs);
            if (_output.Written != written || TweenRunning())
            {
                written = _output.Written;
                quietFrames = 0;
                quiet.Restart();
            }
            else if (++quietFrames >= QuietFrames && quiet.ElapsedMilliseconds >= QuietMs)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Runs frames until done() holds, for at most timeoutMs; false if it never did.</summary>
    public static bool RunUntil(Func<bool> done, int timeoutMs)
    {
        WatchOutput();
        Stopwatch elapsed = Stopwatch.StartNew();
        while (!done())
        {
            if (elapsed.ElapsedMilliseconds > timeoutMs)
            {
                return false;
            }
            Player.Tick();
            Thread.Sleep(FramePauseMs);
        }
        return true;
    }

    /// <summary>Runs that many frames.</summary>
    public static void Run(int frames)
    {
        for (int frame = 0; frame < frames; frame++)
        {
            Player.Tick();
        }
    }

    // Console.Out is wrapped once, so the game's log (Debug.Log) and the server's lines are counted.
    private static void WatchOutput()
    {
        if (_output == null)
        {
            _output = new CountingWriter(Console.Out);
            Console.SetOut(_output);
        }
    }

    private static bool TweenRunning()
    {
        foreach (GameObject root in Player.Roots)
        {
            foreach (TweenPosition tween in root.GetComponentsInChildren<TweenPosition>(false))
            {
                if (tween.enabled && tween.gameObject.activeInHierarchy)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
