/// <summary>
/// Turns a screen reference of the config tables (a quest's refUI) into the data that opens it.
/// </summary>
internal static class UIDataProducer
{
    public enum ID
    {
        NormalStage = 1001,
        EliteStage = 1002,
        HeroBag = 1003,
        Mailbox = 1004,
    }

    /// <summary>The data opening the screen, or null for an id no screen answers to.</summary>
    public static UIData Create(ID id)
    {
        switch (id)
        {
            case ID.NormalStage:
            case ID.EliteStage:
                return new FrameData(FrameID.STAGE_INFO_FRAME);
            case ID.HeroBag:
                return new FrameData(FrameID.HERO_BAG_FRAME);
            case ID.Mailbox:
                return new FrameData(FrameID.EMAIL_FRAME);
        }
        Logger.LogError("UIDataProducer.Create: no screen for " + (int)id);
        return null;
    }
}
