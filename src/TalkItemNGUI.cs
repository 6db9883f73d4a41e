using UnityEngine;

/// <summary>
/// Widget holder for one chat row: a player message (icon, level, name, text) or a system message,
/// and the time either way.
/// </summary>
class TalkItemNGUI : MonoBehaviour
{
    public GameObject Player;
    public UITexture PlayIconTexture;
    public UILabel LvLabel;
    public UILabel NameLabel;
    public UILabel ContentLabel;
    public GameObject System;
    public UILabel SystemContent;
    public UILabel TimeLabel;
}
