/*
 * Icon picker. Refresh rebuilds the grid with one clone of the template item for every name in
 * StrIcons. Clicking a clone passes its name to the OnOK callback and closes the frame. Callers
 * set OnOK, and Init sets StrIcons to three names.
 */
using UnityEngine;

internal class GuildSelectIconFrame : BaseFrame
{
    public delegate void CBOnOK(string iconName);

    public GuildSelectIconFrame() : base(FrameID.GUILD_SELECT_ICON_FRAME, "GuildSelectIconFrame")
    {
    }

    private GuildSelectIconFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildSelectIconFrameNGUI>() : null; }
    }

    public string[] StrIcons { get; set; }

    public CBOnOK OnOK { get; set; }


    public override void Init()
    {
        if (Script)
        {
            // Init overwrites any StrIcons assigned before it runs.
            StrIcons = new[] {"equip_1001", "equip_1004", "equip_1006"};

            Script.BtnBackListener.onClick = delegate { App.UI.DeActive(ID); };
        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {
            // Old clones are removed first so repeated refreshes do not stack items.
            UITools.RemoveChilds(Script.gridList.gameObject);
            if (Script.itemIcon.activeSelf)
            {
                // The template stays hidden so only the clones show; each clone is activated right
                // after it is added.
                Script.itemIcon.SetActive(false);
            }

            for (int i = 0; i < StrIcons.Length; i++)
            {
                var go = NGUITools.AddChild(Script.gridList.gameObject, Script.itemIcon);
                go.SetActive(true);

                // Copied into a loop-local variable so each click closure captures its own name.
                var iconName = StrIcons[i];
                UITools.SetIconTexture(go.GetComponentInChildren<UITexture>(), iconName, false);
                go.GetComponent<UIEventListener>().onClick = delegate(GameObject o)
                {
                    OnClickIcon(iconName);
                };
            }

            Script.gridList.Reposition();
        }

        base.Refresh();
    }

    protected override void RealRefresh()
    {
        base.RealRefresh();
        if (Script)
        {
        }
    }

    public override void LateUpdate()
    {
        base.LateUpdate();
    }

    public override void Active()
    {
        if (Script)
        {
        }
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }

    private void OnClickIcon(string iconName)
    {
        // With no OnOK set, a click still closes the frame.
        if (OnOK != null)
        {
            OnOK(iconName);
        }
        App.UI.DeActive(ID);
    }
}
