/// <summary>
/// The player's progress on one PVE stage. A stage the player has not reached has no wrap and is
/// shown locked.
/// </summary>
internal class PVEProp
{
    private int _id;
    private bool _opened;
    private int _star;
    private int _fightCount;

    public PVEProp(int id)
    {
        _id = id;
    }

    public PVEConfig Conf
    {
        get { return PVEConfig.dic.ContainsKey(_id) ? PVEConfig.dic[_id] : null; }
    }

    /// <summary>
    /// True once the server has sent the stage, i.e. the player has reached it.
    /// </summary>
    public bool Opened
    {
        get { return _opened; }
    }

    public int Star
    {
        get { return _star; }
    }

    public int FightCount
    {
        get { return _fightCount; }
    }

    public void Parse(PVEGroupWrap wrap)
    {
        _id = wrap.pveID;
        _opened = true;
        _star = wrap.star;
        _fightCount = wrap.fightCount;
    }

    /// <summary>
    /// Fills a stage hint. showCount adds the fights left today, which matters for stages with a
    /// daily limit (those dropping hero soul stones).
    /// </summary>
    public static void RefreshUI(PVEHintScript script, PVEProp pve, bool showCount)
    {
        if (script == null)
        {
            return;
        }
        PVEConfig conf = pve != null ? pve.Conf : null;
        bool opened = conf != null && pve.Opened;
        script.NameLabel.text = conf != null ? conf.name : string.Empty;
        NGUITools.SetActive(script.LockSprite.gameObject, !opened);
        for (int i = 0; i < script.StarSprites.Length; i++)
        {
            NGUITools.SetActive(script.StarSprites[i].gameObject, opened && i < pve.Star);
        }
        bool hasCount = showCount && opened && conf.dailyCount > 0;
        NGUITools.SetActive(script.CountLabel.gameObject, hasCount);
        if (hasCount)
        {
            script.CountLabel.text = (conf.dailyCount - pve.FightCount) + "/" + conf.dailyCount;
        }
    }
}
