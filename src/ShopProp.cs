/// <summary>
/// Whether one shop is open. The goblin merchant and the black market open only now and then; the
/// server says when.
/// </summary>
internal class ShopProp
{
    /// <summary>
    /// Equal to the ShopConfig ID.
    /// </summary>
    public enum ShopType
    {
        goblin = 2,
        black
    }

    private bool _opened;

    public bool Opened
    {
        get { return _opened; }
    }

    public void Parse(ShopWrap wrap)
    {
        _opened = wrap.opened;
    }
}
