/*
 * Shows one guild member's name and icon, with buttons to hand over leadership, promote or demote
 * an elder, and kick. Which buttons are enabled depends on the viewing player's position relative
 * to the member. Every button first asks for confirmation through MsgFrame.ActiveYesNo. On yes it
 * sends the change RPC, requests the guild again with getGuild and closes the frame. Init only
 * wires the handlers; enabling happens in Refresh.
 */
using UnityEngine;

/// <summary>
/// Action sheet for one member; MemberWrap must be set before this frame is refreshed or any button
/// is clicked.
/// </summary>
internal class GuildMemberOptionFrame : BaseFrame
{
    public GuildMemberOptionFrame() : base(FrameID.GUILD_MEMBER_OPTION_FRAME, "GuildMemberOptionFrame")
    {
    }

    private GuildMemberOptionFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildMemberOptionFrameNGUI>() : null; }
    }

    /// <summary>
    /// Set by the member manage frame before activation. The handlers read it at click time, so
    /// they act on whichever member is current then.
    /// </summary>
    public GuildMemberWrap MemberWrap { get; set; }

    public override void Init()
    {
        if (Script)
        {
            Script.BtnBackListener.onClick = delegate { App.UI.DeActive(ID); };

            Script.btnPramToMasterListener.onClick = delegate
            {
                MsgFrame.ActiveYesNo("你确定要转让会长吗？",
                    delegate
                    {
                        // The target is appointed with the eMaster position through the same
                        // appointGuildElider call used for elder changes.
                        App.RPC.Remote.appointGuildElider(MemberWrap.playerUID, (int)GuildProp.EGuildPosition.eMaster);
                        // Each change is followed by getGuild for the player's own guild, sent
                        // after the change RPC, so the local guild data can be reloaded.
                        App.RPC.Remote.getGuild(App.Prop.Player.GuildUID);
                        App.UI.DeActive(ID);
                    });
            };
            Script.btnPromToOldListener.onClick = delegate
            {
                // The choice is made at click time from the member's position. An elder is demoted
                // to eMember; anyone else is promoted to eElder. For example, a plain member
                // becomes eElder.
                if (MemberWrap.position == (int)GuildProp.EGuildPosition.eElder)
                {
                    MsgFrame.ActiveYesNo("确定要罢免长老？",
                        delegate
                        {
                            App.RPC.Remote.appointGuildElider(MemberWrap.playerUID, (int)GuildProp.EGuildPosition.eMember);
                            App.RPC.Remote.getGuild(App.Prop.Player.GuildUID);
                            App.UI.DeActive(ID);
                        });
                }
                else
                {
                    MsgFrame.ActiveYesNo("确定要提升为长老？",
                        delegate
                        {
                            App.RPC.Remote.appointGuildElider(MemberWrap.playerUID, (int)GuildProp.EGuildPosition.eElder);
                            App.RPC.Remote.getGuild(App.Prop.Player.GuildUID);
                            App.UI.DeActive(ID);
                        });
                }
            };
            Script.btnKickListener.onClick = delegate
            {
                MsgFrame.ActiveYesNo("你确定要踢出该成员吗？",
                    delegate
                    {
                        App.RPC.Remote.kickGuild(MemberWrap.playerUID);
                        App.RPC.Remote.getGuild(App.Prop.Player.GuildUID);
                        App.UI.DeActive(ID);
                    });
            };
        }

        base.Init();
    }

    public override void Refresh()
    {
        if (Script)
        {
            Script.labName.text = MemberWrap.playerName;

            var me = App.Prop.Guild.MeInGuild;

            // All three buttons are disabled and the promote label is reset first. Without this, a
            // frame reused for another member would keep the previous member's state.
            Script.btnPramToMasterListener.GetComponent<UIImageButton>().isEnabled = false;
            Script.btnPromToOldListener.GetComponent<UIImageButton>().isEnabled = false;
            Script.btnKickListener.GetComponent<UIImageButton>().isEnabled = false;
            Script.btnPromToOldListener.GetComponentInChildren<UILabel>().text = "提为长老";

            UITools.SetIconTexture(Script.texIcon, MemberWrap.playerIcon, false);

            // Viewing your own entry leaves every button disabled. Note that this compares uid,
            // while the RPCs use playerUID.
            if (me.uid != MemberWrap.uid)
            {
                switch (me.position)
                {
                    // A master can use all three buttons. The promote button's label depends on
                    // whether the target is already an elder.
                    case (int)GuildProp.EGuildPosition.eMaster:
                        //会长
                        Script.btnPramToMasterListener.GetComponent<UIImageButton>().isEnabled = true;
                        Script.btnPromToOldListener.GetComponent<UIImageButton>().isEnabled = true;
                        if (MemberWrap.position == (int)GuildProp.EGuildPosition.eElder)
                        {
                            //长老
                            Script.btnPromToOldListener.GetComponentInChildren<UILabel>().text = "罢免长老";
                        }
                        else
                        {
                            Script.btnPromToOldListener.GetComponentInChildren<UILabel>().text = "提为长老";
                        }
                        Script.btnKickListener.GetComponent<UIImageButton>().isEnabled = true;
                        break;
                    // An elder can only kick, and only plain members. An elder viewing the master
                    // or another elder gets no enabled buttons.
                    case (int)GuildProp.EGuildPosition.eElder:
                        //长老
                        if (MemberWrap.position == (int)GuildProp.EGuildPosition.eMember)
                        {
                            Script.btnKickListener.GetComponent<UIImageButton>().isEnabled = true;
                        }
                        break;
                    // A plain member gets no enabled buttons, and neither does any position that
                    // matches no case.
                    case (int)GuildProp.EGuildPosition.eMember:
                        //成员
                        break;
                }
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
}
