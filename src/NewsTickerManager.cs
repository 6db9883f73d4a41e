/// <summary>
/// The scrolling news line of the hall: shows the server's ticker messages there.
/// </summary>
internal class NewsTickerManager
{
    private static readonly NewsTickerManager _instance = new NewsTickerManager();

    public static NewsTickerManager Instance
    {
        get { return _instance; }
    }

    /// <summary>Shows the messages on the hall's ticker, one after the other on one line.</summary>
    public void AddMsg(NewsTickerMsgWrap[] wraps)
    {
        string[] texts = new string[wraps.Length];
        for (int i = 0; i < wraps.Length; i++)
        {
            texts[i] = wraps[i].content;
        }
        string text = string.Join("    ", texts);
        Logger.LogMsg("NewsTicker: " + text);
        HallFrame hall = App.UI.GetFrame(FrameID.HALL_FRAME) as HallFrame;
        if (hall != null)
        {
            hall.ShowNewsTicker(text);
        }
    }
}
