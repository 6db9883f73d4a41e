/*
 * Shows a popup with an item's held count against a needed count, plus up to three PVE stages
 * taken from the item's getPVEIDs. ActiveFrame wraps the name, item and needed count in
 * HeroHintData and opens the frame through HallFrame, and Refresh reads them back through UIData.
 * Active scales the panel in; DeActive scales it out and calls base.DeActive only once that
 * animation completes.
 */
using System;
using UnityEngine;

class HeroHintFrame : BaseFrame
{
    public HeroHintFrame()
        : base(FrameID.HERO_HINT_FRAME, "HeroHintFrame")
    {

    }

    HeroHintFrameNGUI Script
    {
        get
        {
            return FrameObj ? FrameObj.GetComponent<HeroHintFrameNGUI>() : null;
        }
    }

    /// <summary>
    /// Null when _uiData is not a HeroHintData.
    /// </summary>
    HeroHintData UIData { get { return _uiData as HeroHintData; } }

    public override void Init()
    {
        if (Script)
        {
            Script.ItemScript = App.UI.ReplaceItemIcon(Script.ItemScript);
            Script.BtnBackListener.onClick = (GameObject go) =>
            {
                HallFrame.ClickBack();
            };
        }

        base.Init();
    }

    public override void Refresh()
    {
        base.Refresh();
        if (Script)
        {
            // A null Item gives no stage list and a held count of 0.
            int[] ids = UIData.Item != null ? UIData.Item.Conf.getPVEIDs : null;
            int count = UIData.Item != null ? UIData.Item.Count : 0;

            Script.NameLabel.text = UIData.Name;
            // For example, count 3 with need 10 gives "[96afd2]([ff0000]3[-]/10)". A count at or
            // above the need is not coloured red, and a need of 0 omits the "/need" part.
            Script.CountLabel.text = "[96afd2](" + (count < UIData.NeedCount ? "[ff0000]" + count + "[-]" : count.ToString()) + (UIData.NeedCount > 0 ? "/" + UIData.NeedCount : string.Empty) + ")";
            ItemProp.RefreshUI(Script.ItemScript, UIData.Item);
            ItemProp.ShowCount(Script.ItemScript, false);

            if (ids == null || ids.Length == 0)
            {
                NGUITools.SetActive(Script.PVEsGrid.gameObject, false);
                NGUITools.SetActive(Script.NoneLabel.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(Script.PVEsGrid.gameObject, true);
                NGUITools.SetActive(Script.NoneLabel.gameObject, false);

                // Only three stage slots exist, so any ids past the third are not shown.
                for (int i = 0; i < 3; i++)
                {
                    Script.PVEHintScript[i].gameObject.SetActive(i < ids.Length);
                    if (i < ids.Length)
                    {
                        PVEProp pve = App.Prop.GetPVEByID(ids[i]);
                        // The last argument is true when the item's config type is 1.
                        PVEProp.RefreshUI(Script.PVEHintScript[i], pve, UIData.Item.Conf.type == 1);
                    }
                }
            }
        }
    }

    public static void ActiveFrame(string name, ItemProp item, int needCount)
    {
        HallFrame.ActiveFrame(new HeroHintData(item, needCount, name), false);
    }

    public override void Active()
    {
        base.Active();
        ScaleObj(Script ? Script.NameLabel.transform.parent.gameObject : null, true, (GameObject go) =>
        {
            _disableViewports = true;
        });
    }

    public override void DeActive()
    {
        // base.DeActive is deferred to the scale-out callback, so the frame stays active until the
        // animation ends.
        ScaleObj(Script ? Script.NameLabel.transform.parent.gameObject : null, false, (GameObject go) =>
        {
            base.DeActive();
        });
    }
}
