using System.Collections.Generic;

/// <summary>
/// One hero: owned (filled from a HeroWrap, UID above zero) or not yet called (built from its ID
/// alone, UID zero). Level comes from the hero's experience through LevelConfig; stats come from
/// HeroConfig, the worn equipment (EquipConfig) and the set runes (RuneConfig).
/// </summary>
internal class HeroProp : UnitProp
{
    // Grades are shown as colour bands: white, green, blue, purple, orange. A band starts at the
    // grade below, and each grade past the start is shown as "+n".
    private static readonly int[] GradeBandStarts = new int[] { 0, 1, 3, 6, 11 };
    private static readonly string[] GradeColors = new string[] { "[ffffff]", "[00ff00]", "[0096ff]", "[c800ff]", "[ff9600]" };

    private int _id;
    private long _uid;
    private int _exp;
    private int _star;
    private int _grade;
    private int _skinIdx;
    private long _lastBossTime;
    private double _campHPRate = 1;
    private double _campEPRate;
    private Dictionary<int, int> _equipDic = new Dictionary<int, int>();
    // Replaced, never changed in place, by ParseWrap, so a clone keeps the runes it had.
    private RuneWrap[] _runeWraps = new RuneWrap[0];

    public HeroProp()
    {
    }

    public HeroProp(int id)
    {
        _id = id;
    }

    public int ID
    {
        get { return _id; }
    }

    public long UID
    {
        get { return _uid; }
    }

    public HeroConfig Conf
    {
        get { return HeroConfig.dic.ContainsKey(_id) ? HeroConfig.dic[_id] : null; }
    }

    public string Name
    {
        get { return Conf != null ? Conf.name : string.Empty; }
    }

    /// <summary>
    /// The highest LevelConfig level whose heroExp the hero's experience has reached; at least 1.
    /// </summary>
    public int Level
    {
        get
        {
            int level = 1;
            foreach (LevelConfig row in LevelConfig.dic.Values)
            {
                if (row.heroExp <= _exp && row.level > level)
                {
                    level = row.level;
                }
            }
            return level;
        }
    }

    public int Grade
    {
        get { return _grade; }
    }

    /// <summary>
    /// The hero's current grade row (its equipment slots); null when the config has no such grade.
    /// </summary>
    public HeroGradeConfig GradeConf
    {
        get
        {
            HeroConfig conf = Conf;
            if (conf == null || _grade < 0 || _grade >= conf.grades.Length)
            {
                return null;
            }
            return conf.grades[_grade];
        }
    }

    public int Star
    {
        get { return _star; }
    }

    public int FigureID
    {
        get { return Conf != null ? Conf.figureID : 0; }
    }

    public int SkinIdx
    {
        get { return _skinIdx; }
        set { _skinIdx = value; }
    }

    /// <summary>
    /// Equipped item ID to its enhance experience.
    /// </summary>
    public Dictionary<int, int> EquipDic
    {
        get { return _equipDic; }
    }

    public long LastBossTime
    {
        get { return _lastBossTime; }
        set { _lastBossTime = value; }
    }

    /// <summary>
    /// Share of HP left from earlier expedition (camp) battles; 1 is full.
    /// </summary>
    public double CampHPRate
    {
        get { return _campHPRate; }
    }

    /// <summary>
    /// Energy carried over from earlier expedition (camp) battles.
    /// </summary>
    public double CampEPRate
    {
        get { return _campEPRate; }
    }

    public void SetCampHPRate(double rate)
    {
        _campHPRate = rate;
    }

    public void SetCampEPRate(double rate)
    {
        _campEPRate = rate;
    }

    public void ParseWrap(HeroWrap wrap)
    {
        _id = wrap.hero_id;
        _uid = wrap.uid;
        _exp = wrap.hero_exp;
        _star = wrap.star;
        _grade = wrap.grade;
        _campHPRate = wrap.campHP;
        _campEPRate = wrap.campEP;
        _lastBossTime = wrap.lastBossTime;
        _equipDic.Clear();
        for (int i = 0; i < wrap.equipIDs.Length; i++)
        {
            // A missing experience entry counts as zero.
            _equipDic[wrap.equipIDs[i]] = i < wrap.equipExps.Length ? wrap.equipExps[i] : 0;
        }
        _runeWraps = wrap.runeWraps;
    }

    /// <summary>
    /// A copy whose equipment does not change with this hero's.
    /// </summary>
    public object Clone()
    {
        HeroProp copy = (HeroProp)MemberwiseClone();
        copy._equipDic = new Dictionary<int, int>(_equipDic);
        return copy;
    }

    /// <summary>
    /// (base + growth per level above 1), raised by a tenth per grade and a fifth per star, plus the
    /// stats of the worn equipment and of the set runes at their levels.
    /// </summary>
    public override double GetProp(PropDef prop)
    {
        HeroConfig conf = Conf;
        if (conf == null)
        {
            return 0;
        }
        int index = (int)prop;
        double value = (StatAt(conf.baseProps, index) + StatAt(conf.propGrowths, index) * (Level - 1)) * (1 + 0.1 * _grade + 0.2 * _star);
        foreach (int itemID in _equipDic.Keys)
        {
            ItemConfig item;
            EquipConfig equip;
            if (ItemConfig.dic.TryGetValue(itemID, out item) && EquipConfig.dic.TryGetValue(item.equipRefID, out equip))
            {
                value += StatAt(equip.props, index);
            }
        }
        foreach (RuneWrap rune in _runeWraps)
        {
            RuneConfig runeConf;
            if (RuneConfig.dic.TryGetValue(rune.runeID, out runeConf))
            {
                value += StatAt(runeConf.baseProps, index) + StatAt(runeConf.propGrowths, index) * (rune.level - 1);
            }
        }
        return value;
    }

    // A stat missing from a table's array counts as zero.
    private static double StatAt(double[] stats, int index)
    {
        return index < stats.Length ? stats[index] : 0;
    }

    /// <summary>
    /// The NGUI colour tag of the grade's band, e.g. grade 4 gives blue.
    /// </summary>
    public static string GetHeroColorByGrade(int grade)
    {
        return GradeColors[GetColorIndex(grade)];
    }

    /// <summary>
    /// Grades past the start of the colour band, e.g. grade 4 is blue +1.
    /// </summary>
    public static int GetSubGrade(int grade)
    {
        return grade - GradeBandStarts[GetColorIndex(grade)];
    }

    public static int GetColorIndex(int grade)
    {
        int index = 0;
        for (int i = 0; i < GradeBandStarts.Length; i++)
        {
            if (grade >= GradeBandStarts[i])
            {
                index = i;
            }
        }
        return index;
    }
}
