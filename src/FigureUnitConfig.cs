using System.Collections.Generic;

/// <summary>
/// The figure a hero is drawn with.
/// </summary>
internal class FigureUnitConfig
{
    public static Dictionary<int, FigureUnitConfig> dic = new Dictionary<int, FigureUnitConfig>();

    public int id;
    // Animation collection per skin index; empty when the skin has none.
    public string[] unitCollectionName = new string[0];
}
