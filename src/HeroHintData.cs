/// <summary>
/// Opens HeroHintFrame for a locked hero's unlock item: the item, how many are needed and the
/// hero's name.
/// </summary>
internal class HeroHintData : UIData
{
    private readonly ItemProp _item;
    private readonly int _needCount;
    private readonly string _name;

    public HeroHintData(ItemProp item, int needCount, string name)
    {
        _item = item;
        _needCount = needCount;
        _name = name;
    }

    public override FrameID Frame
    {
        get { return FrameID.HERO_HINT_FRAME; }
    }

    public ItemProp Item
    {
        get { return _item; }
    }

    public int NeedCount
    {
        get { return _needCount; }
    }

    public string Name
    {
        get { return _name; }
    }
}
