// Stand-in for the larger game's player-name and gift-code entry: it logs how it is opened and opens.
internal class PlayerNameFrame : BaseFrame
{
    public PlayerNameFrame() : base(FrameID.PLAYER_NAME_FRAME, "PlayerNameFrame") { }

    public static void ActiveFrame(bool isGiftKey, bool isRename)
    {
        Logger.LogMsg("PlayerNameFrame.ActiveFrame: gift key=" + isGiftKey + ", rename=" + isRename);
        App.UI.Active(FrameID.PLAYER_NAME_FRAME);
    }
}
