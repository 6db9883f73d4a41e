/// <summary>
/// Build and connection settings. Settable, so a test or the host can point the game at its own
/// server.
/// </summary>
public static class SysConf
{
    /// <summary>Set in builds sent for store review, which hide the gift-code entry.</summary>
    public static bool IS_VERIFY_VERSION = false;

    public static string ServerHost = "127.0.0.1";

    public static int ServerPort = 9600;
}
