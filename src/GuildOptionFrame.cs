/*
 * Guild options menu whose visible buttons depend on the player's position in the guild. Init
 * wires the handlers once. The navigation buttons close this frame and open another, and the leave
 * button goes to OnClickOutGuild. Refresh hides all six buttons, then shows the set for master,
 * elder or member and relabels the leave button as disband or quit. OnClickOutGuild checks the
 * position again at click time to choose between disbanding and quitting.
 */
using UnityEngine;

internal class GuildOptionFrame : BaseFrame
{
    public GuildOptionFrame() : base(FrameID.GUILD_OPTION_FRAME, "GuildOptionFrame")
    {
    }

    private GuildOptionFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildOptionFrameNGUI>() : null; }
    }

    public override void Init()
    {
        if (Script)
        {
            // Close calls this frame's own DeActive, while the other buttons go through
            // App.UI.DeActive(ID).
            Script.btnClose.onClick = delegate { DeActive(); };

            Script.btnOutGuildListener.onClick = OnClickOutGuild;

            Script.btnJoinApplyListener.onClick = delegate
            {
                // This menu is deactivated before the target frame is activated, so only the
                // target remains open.
                App.UI.DeActive(ID);
                App.UI.Active(FrameID.GUILD_APPLY_FRAME);
            };

            Script.btnGuildSettingListener.onClick = delegate
            {
                App.UI.DeActive(ID);
                App.UI.Active(FrameID.GUILD_SETTING_FRAME);
            };

            Script.btnMemberManageListener.onClick = delegate
            {
                App.UI.DeActive(ID);
                App.UI.Active(FrameID.GUILD_MEMBER_MANAGE_FRAME);
            };

            Script.btnChangDeclareListener.onClick = delegate
            {
                App.UI.DeActive(ID);
                App.UI.Active(FrameID.GUILD_CHANGE_DECLARE_FRAME);
            };
        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {
            // Every button is hidden first. A position matching no case leaves all of them hidden.
            Script.btnChangDeclareListener.gameObject.SetActive(false);
            Script.btnGuildSettingListener.gameObject.SetActive(false);
            Script.btnJoinApplyListener.gameObject.SetActive(false);
            Script.btnLootManageListener.gameObject.SetActive(false);
            Script.btnMemberManageListener.gameObject.SetActive(false);
            Script.btnOutGuildListener.gameObject.SetActive(false);

            switch (App.Prop.Guild.MeInGuild.position)
            {
                case (int)GuildProp.EGuildPosition.eMaster:
                    //会长
                    Script.btnChangDeclareListener.gameObject.SetActive(true);
                    Script.btnGuildSettingListener.gameObject.SetActive(true);
                    Script.btnJoinApplyListener.gameObject.SetActive(true);
                    // The loot manage button is shown for master and elder; Init assigns it no
                    // click handler.
                    Script.btnLootManageListener.gameObject.SetActive(true);
                    Script.btnMemberManageListener.gameObject.SetActive(true);
                    Script.btnOutGuildListener.gameObject.SetActive(true);
                    // For the master, the leave button becomes a disband button.
                    Script.btnOutGuildListener.GetComponentInChildren<UILabel>().text = "解散公会";
                    break;
                case (int)GuildProp.EGuildPosition.eElder:
                    //长老
                    Script.btnJoinApplyListener.gameObject.SetActive(true);
                    Script.btnLootManageListener.gameObject.SetActive(true);
                    Script.btnMemberManageListener.gameObject.SetActive(true);
                    Script.btnOutGuildListener.gameObject.SetActive(true);
                    Script.btnOutGuildListener.GetComponentInChildren<UILabel>().text = "退出公会";
                    break;
                case (int)GuildProp.EGuildPosition.eMember:
                    //成员
                    Script.btnOutGuildListener.gameObject.SetActive(true);
                    Script.btnOutGuildListener.GetComponentInChildren<UILabel>().text = "退出公会";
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
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }

    /// <summary>
    /// Takes a GameObject so it matches the listener's onClick signature and can be assigned
    /// directly.
    /// </summary>
    public void OnClickOutGuild(GameObject go)
    {
        // The position is read again here instead of from the button label, so the action follows
        // the current guild data.
        if (App.Prop.Guild.MeInGuild.position == (int)GuildProp.EGuildPosition.eMaster)
        {
            MsgFrame.ActiveYesNo("您确定要解散公会吗？",
                delegate
                {
                    App.RPC.Remote.disbandGuild();
                    App.UI.DeActive(ID);
                });
        }
        else
        {
            MsgFrame.ActiveYesNo("您确定要退出公会吗？",
                delegate
                {
                    App.RPC.Remote.outGuild();
                    App.UI.DeActive(ID);
                });
        }
    }
}
