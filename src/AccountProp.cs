using UnityEngine;

/// <summary>
/// The login account and the device settings kept with it. Settings live in PlayerPrefs, so a
/// restart keeps them.
/// </summary>
internal class AccountProp
{
    private const string SoundKey = "SoundOpen";

    private long _uid;
    private bool _soundOpen;

    public AccountProp()
    {
        // Sound is on until the player turns it off.
        _soundOpen = !PlayerPrefs.HasKey(SoundKey) || PlayerPrefs.GetInt(SoundKey) != 0;
    }

    public long UID
    {
        get { return _uid; }
    }

    public bool SoundOpen
    {
        get { return _soundOpen; }
        set { _soundOpen = value; }
    }

    public void Parse(AccountWrap wrap)
    {
        _uid = wrap.uid;
    }

    /// <summary>
    /// Writes the settings to PlayerPrefs and flushes them, together with any other setting (the
    /// notification switch) stored there.
    /// </summary>
    public void SaveSetting()
    {
        PlayerPrefs.SetInt(SoundKey, _soundOpen ? 1 : 0);
        PlayerPrefs.Save();
    }
}
