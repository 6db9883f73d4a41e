using System;

/// <summary>
/// One mail in the mailbox. IsOpened is set when the player reads it; the attachments are claimed
/// through the server.
/// </summary>
internal class MailProp
{
    private long _uid;
    private string _title = string.Empty;
    private string _from = string.Empty;
    private string _content = string.Empty;
    private DateTime _sendTime;
    private bool _isOpened;
    private int[] _awardIDs = new int[0];
    private int[] _awardCounts = new int[0];
    private int[] _itemIDs = new int[0];
    private int[] _itemCounts = new int[0];

    public long UID
    {
        get { return _uid; }
    }

    public string Title
    {
        get { return _title; }
    }

    public string From
    {
        get { return _from; }
    }

    public string Content
    {
        get { return _content; }
    }

    public DateTime SendTime
    {
        get { return _sendTime; }
    }

    public bool IsOpened
    {
        get { return _isOpened; }
        set { _isOpened = value; }
    }

    /// <summary>
    /// AwardTypes IDs, paired by index with AwardCounts.
    /// </summary>
    public int[] AwardIDs
    {
        get { return _awardIDs; }
    }

    public int[] AwardCounts
    {
        get { return _awardCounts; }
    }

    /// <summary>
    /// ItemConfig IDs, paired by index with ItemCounts.
    /// </summary>
    public int[] ItemIDs
    {
        get { return _itemIDs; }
    }

    public int[] ItemCounts
    {
        get { return _itemCounts; }
    }

    public void Parse(MailWrap wrap)
    {
        _uid = wrap.uid;
        _title = wrap.title;
        _from = wrap.from;
        _content = wrap.content;
        _sendTime = DateTimeUtils.GetDateTimeByUTC(wrap.sendTime);
        _isOpened = wrap.opened;
        _awardIDs = wrap.awardIDs != null ? wrap.awardIDs : new int[0];
        _awardCounts = wrap.awardCounts != null ? wrap.awardCounts : new int[0];
        _itemIDs = wrap.itemIDs != null ? wrap.itemIDs : new int[0];
        _itemCounts = wrap.itemCounts != null ? wrap.itemCounts : new int[0];
    }

    /// <summary>
    /// True when the mail carries awards or items to claim.
    /// </summary>
    public bool isAttach()
    {
        return _awardIDs.Length > 0 || _itemIDs.Length > 0;
    }
}
