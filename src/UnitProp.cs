using UnityEngine;

/// <summary>
/// A unit that fights: its stats and current HP. Also draws a hero into a hero icon.
/// </summary>
internal abstract class UnitProp
{
    /// <summary>
    /// The stats a unit has; the value is the index into HeroConfig.baseProps and propGrowths (and
    /// into EquipConfig.props and RuneConfig's arrays).
    /// </summary>
    public enum PropDef
    {
        HP_MAX,
        ATTACK,
        DEFENSE
    }

    private double _curHP;

    public double CurHP
    {
        get { return _curHP; }
        set { _curHP = value; }
    }

    public abstract double GetProp(PropDef prop);

    /// <summary>
    /// Shows the hero's head, grade frame, level and stars; a gray icon marks a hero not owned.
    /// </summary>
    public static void RefreshUI(HeroIconScript icon, HeroProp hero, bool gray)
    {
        if (icon == null || hero == null || hero.Conf == null)
        {
            return;
        }

        UITools.SetIconTexture(icon.BGEx, hero.Conf.icon, true);
        icon.FrameSprite.spriteName = "hero_frame_" + HeroProp.GetColorIndex(hero.Grade);
        icon.LvLabel.text = hero.Level.ToString();
        for (int i = 0; i < icon.StarSprites.Length; i++)
        {
            NGUITools.SetActive(icon.StarSprites[i].gameObject, i < hero.Star);
        }
        SetIconGray(icon, gray);
    }

    public static void ShowLv(HeroIconScript icon, bool show)
    {
        if (icon == null)
        {
            return;
        }
        NGUITools.SetActive(icon.LvLabel.gameObject, show);
    }

    public static void SetIconGray(HeroIconScript icon, bool gray)
    {
        if (icon == null)
        {
            return;
        }
        Color color = gray ? new Color(0.4f, 0.4f, 0.4f) : Color.white;
        icon.BGEx.color = color;
        icon.FrameSprite.color = color;
    }
}
