using UnityEngine;

/// <summary>
/// The game's log: messages and errors go to the engine's console.
/// </summary>
public static class Logger
{
    public static void LogMsg(string msg)
    {
        Debug.Log(msg);
    }

    public static void LogError(string msg)
    {
        Debug.LogError(msg);
    }
}
