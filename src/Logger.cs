using UnityEngine;

/// <summary>
/// The game's log: messages and errors go to the engine's console.
/// </summary>
public static class Logger
{
    public static void LogMsg(string message)
    {
        Debug.Log(message);
    }

    public static void LogError(string message)
    {
        Debug.LogError(message);
    }
}
