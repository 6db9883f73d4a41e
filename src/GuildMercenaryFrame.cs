/*
 * Two-tab mercenary screen with a "mine" page and an "all" page; the shown page is tracked in
 * _nowPage. SetPage shows one page object, hides the other and checks the matching tab checkbox.
 * Refresh fills the grid only when page 0 is shown. Active switches back to page 0 each time the
 * frame opens.
 */
using UnityEngine;

internal class GuildMercenaryFrame : BaseFrame
{
    /// <summary>
    /// -1 means no page is shown yet, so the first SetPage(0) in Init is not skipped by the
    /// equality check.
    /// </summary>
    private int _nowPage = -1;

    public GuildMercenaryFrame() : base(FrameID.GUILD_MERCENARY_FRAME, "GuildMercenaryFrame")
    {
    }

    private GuildMercenaryFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildMercenaryFrameNGUI>() : null; }
    }

    public override void Init()
    {
        if (Script)
        {
            SetPage(0);

            Script.BtnBackListener.onClick = delegate { App.UI.DeActive(ID); };
            Script.btnPageMine.onClick = delegate { SetPage(0); };
            Script.btnPageAll.onClick = delegate { SetPage(1); };
        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {
            // Page 1 matches a case but draws nothing in Refresh.
            switch (_nowPage)
            {
                case 0:
                    UpdateMineList();
                    break;
                case 1:
                    break;
            }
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
            // If page 0 is already current, this returns early inside SetPage and nothing changes.
            SetPage(0);
        }
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }

    private void UpdateMineList()
    {
        // Asks the grid for exactly three items, then repositions the grid.
        var itemList = UITools.AddGridItem(Script.gridList, Script.itemList, 3);
        for (var i = 0; i < 3; ++i)
        {
        }

        Script.gridList.Reposition();
    }

    private void SetPage(int iPage)
    {
        // Clicking the tab that is already selected returns early, leaving the pages and
        // checkboxes as they are.
        if (iPage == _nowPage)
        {
            return;
        }

        // A value other than 0 or 1 matches no case, but it is still stored in _nowPage.
        switch(iPage)
        {
            case 0:
                Script.pageMine.SetActive(true);
                Script.pageAll.SetActive(false);
                Script.btnPageMine.GetComponent<UICheckbox>().isChecked = true;
                Script.btnPageAll.GetComponent<UICheckbox>().isChecked = false;
                break;
            case 1:
                Script.pageMine.SetActive(false);
                Script.pageAll.SetActive(true);
                Script.btnPageMine.GetComponent<UICheckbox>().isChecked = false;
                Script.btnPageAll.GetComponent<UICheckbox>().isChecked = true;
                break;
        }
        _nowPage = iPage;
    }
}
