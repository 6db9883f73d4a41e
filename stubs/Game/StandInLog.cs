// Stand-in support: formats what the stand-ins of the larger game are handed, for their log lines.
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Readable text for the arguments the stand-ins log.
/// </summary>
internal static class StandInLog
{
    /// <summary>Items joined with commas; a missing array reads as empty.</summary>
    public static string Join(IEnumerable values)
    {
        if (values == null)
        {
            return string.Empty;
        }
        List<string> parts = new List<string>();
        foreach (object value in values)
        {
            parts.Add(value == null ? "null" : value.ToString());
        }
        return string.Join(",", parts);
    }

    public static string Bonus(BonusWrap bonus)
    {
        if (bonus == null)
        {
            return "no bonus";
        }
        return "bonus types=" + Join(bonus.bonusTypes) + ", counts=" + Join(bonus.bonusCounts)
            + ", items=" + Join(bonus.itemIDs) + ", item counts=" + Join(bonus.itemCounts)
            + ", heroes=" + Join(bonus.heroIDs);
    }

    public static string Hero(HeroProp hero)
    {
        if (hero == null)
        {
            return "no hero";
        }
        return "hero " + hero.ID + " (uid=" + hero.UID + ", level=" + hero.Level + ", grade=" + hero.Grade
            + ", star=" + hero.Star + ")";
    }

    public static string HeroIDs(HeroWrap[] heros)
    {
        if (heros == null)
        {
            return string.Empty;
        }
        List<int> ids = new List<int>();
        foreach (HeroWrap hero in heros)
        {
            ids.Add(hero.hero_id);
        }
        return Join(ids);
    }

    /// <summary>Stat changes as "PROP+value".</summary>
    public static string Attrs(List<UnitPropAttr> attrs)
    {
        if (attrs == null)
        {
            return string.Empty;
        }
        List<string> parts = new List<string>();
        foreach (UnitPropAttr attr in attrs)
        {
            parts.Add(attr.Prop + (attr.Value >= 0 ? "+" : string.Empty) + attr.Value);
        }
        return Join(parts);
    }

    public static string Damage(BossDamWrap damage)
    {
        if (damage == null)
        {
            return "nobody";
        }
        return "#" + damage.rank + " " + damage.playerName + " (uid=" + damage.playerUID + ", level="
            + damage.playerLv + ") damage=" + damage.damage;
    }

    /// <summary>Arena teams as "rank R (uid U, best B)".</summary>
    public static string Arena(ArenaWrap[] wraps)
    {
        if (wraps == null)
        {
            return string.Empty;
        }
        List<string> parts = new List<string>();
        foreach (ArenaWrap wrap in wraps)
        {
            parts.Add("rank " + wrap.rank + " (uid " + wrap.uid + ", best " + wrap.maxRank + ")");
        }
        return Join(parts);
    }
}
