// Stand-in for the larger game's push-notification centre (App.NotiCenter): only its on/off switch,
// kept in PlayerPrefs so a restart keeps it; no notification is ever scheduled.
using UnityEngine;

public class NotiCenter
{
    private const string Key = "NotiCenter.IsON";

    /// <summary>On unless switched off.</summary>
    public bool IsON
    {
        get { return PlayerPrefs.GetInt(Key, 1) != 0; }
        set
        {
            Logger.LogMsg("NotiCenter.IsON: " + value);
            PlayerPrefs.SetInt(Key, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }
}
