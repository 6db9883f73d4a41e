using System.Collections.Generic;

/// <summary>
/// One UI text, looked up by its ID. Some values hold a literal "\n" that callers turn into a line
/// break.
/// </summary>
internal class TextConfig
{
    public static Dictionary<int, TextConfig> dic = new Dictionary<int, TextConfig>();

    public int id;
    public string value = string.Empty;
}
