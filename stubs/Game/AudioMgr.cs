// Stand-in for the larger game's sound player: there are no sounds, so a sound effect is logged,
// and only while the account's sound setting is on, as it would only be heard then.
internal static class AudioMgr
{
    public static void PlaySE(string name)
    {
        if (App.Prop.Account.SoundOpen)
        {
            Logger.LogMsg("AudioMgr.PlaySE: " + name);
        }
    }
}
