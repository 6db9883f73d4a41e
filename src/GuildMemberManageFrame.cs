/*
 * Lists the approved members of the player's guild in a grid and lets the user change which sort
 * key every row shows. Clicking a row opens the member option frame for that member. InitList
 * rebuilds the grid from App.Prop.Guild.MyGuild.guildMemberWraps and records each shown row and
 * its member in two parallel lists. ChangeSort reuses those lists to re-render the rows without
 * rebuilding the grid. The sort type is set to eLogin in Init and is otherwise kept across
 * refreshes.
 */
using System.Collections.Generic;
using UnityEngine;

internal class GuildMemberManageFrame : BaseFrame
{
    public enum ESortType
    {
        eLogin,
        eActivity,
        eDundgonTimes
    }

    /// <summary>
    /// The sort type that the next InitList or ChangeSort passes to GuildProp.UpdateMemberItem.
    /// </summary>
    private ESortType _sortType;

    /// <summary>
    /// These two lists are parallel: _listItems[i] is the row built for _memberWraps[i]. They hold
    /// only approved members, so their indices can differ from the grid's indices.
    /// </summary>
    private List<GuildMemberManageItemLongNGUI> _listItems = new List<GuildMemberManageItemLongNGUI>();
    private List<GuildMemberWrap> _memberWraps = new List<GuildMemberWrap>();

    public GuildMemberManageFrame() : base(FrameID.GUILD_MEMBER_MANAGE_FRAME, "GuildMemberManageFrame")
    {
    }

    private GuildMemberManageFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildMemberManageFrameNGUI>() : null; }
    }

    public override void Init()
    {
        if (Script)
        {
            _sortType = ESortType.eLogin;

            Script.BtnBackListener.onClick = delegate { App.UI.DeActive(ID); };
            Script.btnLastLogin.onClick = delegate { ChangeSort(ESortType.eLogin); };
            Script.btnActivity.onClick = delegate { ChangeSort(ESortType.eActivity); };
            Script.btnGuildDungeon.onClick = delegate { ChangeSort(ESortType.eDundgonTimes); };
        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {
            InitList();

            var guild = App.Prop.Guild.MyGuild;
            // Shows the current member count over the maximum, both read from MyGuild.
            Script.labMemberNum.text = string.Format("公会成员数量:{0}/{1}", guild.nowNumberMember, guild.numberMember);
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
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }

    private void InitList()
    {
        // One grid child is created per wrap, including non-approved wraps, so itemList[i] stays
        // aligned with guildMemberWraps[i]. Rows for non-approved wraps are hidden below.
        var itemList = UITools.AddGridItem(Script.gridList, Script.itemMemberItem, App.Prop.Guild.MyGuild.guildMemberWraps.Length);

        // Both lists are cleared before refilling so ChangeSort never pairs a row with a member
        // from an earlier build.
        _listItems.Clear();
        _memberWraps.Clear();
        for (var i = 0; i < App.Prop.Guild.MyGuild.guildMemberWraps.Length; ++i)
        {
            var member = App.Prop.Guild.MyGuild.guildMemberWraps[i];

            if (member.status != (int)GuildProp.EMemberStatus.eApproved) //1 正常 2 申请
            {
                itemList[i].SetActive(false);
                continue;
            }


            var item = itemList[i].GetComponent<GuildMemberManageItemLongNGUI>();
            // Passing the current _sortType keeps rows built after a sort change showing the same
            // key.
            GuildProp.UpdateMemberItem(item, member, _sortType);
            // member is declared inside the loop, so each row's lambda captures and opens its own
            // member.
            item.btnItem.onClick = go => OnClickMemberItem(member);

            _listItems.Add(item);
            _memberWraps.Add(member);
        }
        Script.gridList.Reposition();
    }

    private void OnClickMemberItem(GuildMemberWrap member)
    {
        // MemberWrap is set before Active because the option frame's Refresh reads it to fill its
        // labels and buttons. If the lookup fails, the frame is still activated.
        var guildMemberOptionFrame = App.UI.GetFrame(FrameID.GUILD_MEMBER_OPTION_FRAME) as GuildMemberOptionFrame;
        if (guildMemberOptionFrame != null)
        {
            guildMemberOptionFrame.MemberWrap = member;
        }
        App.UI.Active(FrameID.GUILD_MEMBER_OPTION_FRAME);
    }

    /// <summary>
    /// Re-renders the rows already built with the new sort type, then lays them out again in the
    /// order of the sort keys their names now hold; the grid is not rebuilt.
    /// </summary>
    private void ChangeSort(ESortType type)
    {
        _sortType = type;
        for (var i = 0; i < _listItems.Count; ++i)
        {
            GuildProp.UpdateMemberItem(_listItems[i], _memberWraps[i], _sortType);
        }
        Script.gridList.Reposition();
    }
}
