using System.Collections.Generic;

/// <summary>
/// One stat change of a unit, as the hero and rune screens animate it after an upgrade.
/// </summary>
internal class UnitPropAttr
{
    private UnitProp.PropDef _prop;
    private double _value;

    public UnitPropAttr(UnitProp.PropDef prop, double value)
    {
        _prop = prop;
        _value = value;
    }

    public UnitProp.PropDef Prop
    {
        get { return _prop; }
    }

    /// <summary>
    /// New value minus old value.
    /// </summary>
    public double Value
    {
        get { return _value; }
    }

    /// <summary>
    /// The stats that differ between the two states, in PropDef order; unchanged stats are left out.
    /// </summary>
    public static List<UnitPropAttr> CompareAttrs(UnitProp oldUnit, UnitProp newUnit)
    {
        List<UnitPropAttr> attrs = new List<UnitPropAttr>();
        foreach (UnitProp.PropDef prop in System.Enum.GetValues(typeof(UnitProp.PropDef)))
        {
            double diff = newUnit.GetProp(prop) - oldUnit.GetProp(prop);
            if (diff != 0)
            {
                attrs.Add(new UnitPropAttr(prop, diff));
            }
        }
        return attrs;
    }
}
