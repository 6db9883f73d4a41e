using System.Collections.Generic;

/// <summary>
/// One shop: whether it is open and its goods. The goblin merchant and the black market open only
/// now and then; the server says when.
/// </summary>
internal class ShopProp
{
    /// <summary>
    /// Equal to the ShopConfig ID.
    /// </summary>
    public enum ShopType
    {
        normal = 1,
        goblin,
        black
    }

    private ShopType _type;
    private bool _opened;
    private List<CommodityProp> _goods = new List<CommodityProp>();

    public ShopType Type
    {
        get { return _type; }
    }

    public bool Opened
    {
        get { return _opened; }
    }

    public List<CommodityProp> Goods
    {
        get { return _goods; }
    }

    public void Parse(ShopWrap wrap)
    {
        _type = (ShopType)wrap.shopID;
        _opened = wrap.opened;
        _goods.Clear();
        foreach (CommodityWrap good in wrap.goods)
        {
            CommodityProp prop = new CommodityProp();
            prop.Parse(good);
            _goods.Add(prop);
        }
    }
}
