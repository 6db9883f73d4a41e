using UnityEngine;

/// <summary>
/// One hero row of the hero bag: icon, name, type, the notice dot, the unlock bar of a locked hero
/// and the equipment slots (each holding an "Icon" texture and an "Add" sprite) of an owned one.
/// </summary>
class BagHeroScript : MonoBehaviour
{
    public UIEventListener Listener;
    public HeroIconScript IconScript;
    public UILabel NameLab;
    public UISprite TypeIcon;
    public UISprite NotiPoint;
    public UISprite FlagBar;
    public UILabel FlagLab;
    public GameObject[] EquipObjs = new GameObject[6];
}
