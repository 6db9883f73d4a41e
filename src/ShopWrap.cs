/// <summary>
/// Wire record for one shop: whether it is open and the goods on sale.
/// </summary>
internal class ShopWrap : Wrapper {
    public int shopID;
    public bool opened;
    public CommodityWrap[] goods;
    public ShopWrap() {
    }
    public override void Encode(Packet pack) {
        // shopID keys into ShopConfig and equals ShopProp.ShopType.
        pack.PutInt(shopID);
        pack.PutBool(opened);
        if (goods == null) {
            pack.PutShort(0);
        } else {
            pack.PutShort((short)goods.Length);
            for (int i = 0; i < goods.Length; i++) {
                goods[i].Encode(pack);
            }
        }
    }
    public override void Decode(Packet pack) {
        shopID = pack.GetInt();
        opened = pack.GetBool();
        goods = new CommodityWrap[pack.GetShort()];
        for (int i = 0; i < goods.Length; i++) {
            CommodityWrap commodity = new CommodityWrap();
            commodity.Decode(pack);
            goods[i] = commodity;
        }
    }
}
