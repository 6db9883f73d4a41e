/// <summary>
/// A stack of one item the player holds. App.Prop keeps one per item ID and changes its Count in
/// place, so screens holding it see updates.
/// </summary>
internal class ItemProp
{
    private int _id;
    private int _count;

    public ItemProp(int id, int count)
    {
        _id = id;
        _count = count;
    }

    public int ID
    {
        get { return _id; }
    }

    public int Count
    {
        get { return _count; }
        set { _count = value; }
    }

    public ItemConfig Conf
    {
        get { return ItemConfig.dic.ContainsKey(_id) ? ItemConfig.dic[_id] : null; }
    }

    /// <summary>
    /// True when the item has a recipe and every ingredient is held in the needed count. The coin
    /// cost is checked when mixing.
    /// </summary>
    public bool CanMix()
    {
        ItemConfig conf = Conf;
        if (conf == null || conf.mixRequreIDs.Length == 0)
        {
            return false;
        }
        for (int i = 0; i < conf.mixRequreIDs.Length; i++)
        {
            ItemProp part = App.Prop.GetItemByID(conf.mixRequreIDs[i]);
            int need = i < conf.mixRequreCounts.Length ? conf.mixRequreCounts[i] : 1;
            if (part == null || part.Count < need)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Shows the item's icon and the count held.
    /// </summary>
    public static void RefreshUI(ItemIconScript icon, ItemProp item)
    {
        if (icon == null || item == null)
        {
            return;
        }
        RefreshUI(icon, item.Conf);
        icon.CountLabel.text = item.Count.ToString();
        ShowCount(icon, true);
    }

    /// <summary>
    /// Shows the item's icon with no count, for items shown as rewards or recipes.
    /// </summary>
    public static void RefreshUI(ItemIconScript icon, ItemConfig conf)
    {
        if (icon == null || conf == null)
        {
            return;
        }
        UITools.SetIconTexture(icon.IconTexture, conf.icon, false);
        ShowCount(icon, false);
    }

    public static void ShowCount(ItemIconScript icon, bool show)
    {
        if (icon == null)
        {
            return;
        }
        NGUITools.SetActive(icon.CountLabel.gameObject, show);
    }
}
