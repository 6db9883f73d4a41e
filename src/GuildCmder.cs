using UnityEngine;

/// <summary>
/// GuildCmder
/// </summary>
class GuildCmder
{
    /// <summary>
    /// 创建工会回调接口
    /// </summary>
    internal void createGuild(int status, GuildWrap wrap)
    {
        // Only status 0 stores the guild. The log and the screen refresh run for every status.
        if (status == 0)
        {
            App.Prop.Guild.SetMyGuild(wrap);
            App.Prop.Player.GuildUID = wrap.uid;
            App.Prop.Player.GuildStatus = true;
            App.UI.ErrorMsg("创建工会成功");
        }
        Debug.Log("创建工会成功wrap.uid" + wrap.uid);

        GuildFrame frame = App.UI.GetActivedFrame(FrameID.GUILD_FRAME) as GuildFrame;
        if (frame != null)
        {
            frame.Refresh();
        }
    }

    /// <summary>
    /// 得到工会列表
    /// </summary>
    internal void getGuildList(GuildWrap[] wraps, long[] applyGuildIDs)
    {
        App.Prop.Guild.SetGuildWraps(wraps, applyGuildIDs);
        Debug.Log("getGuildList wraps.length=" + wraps.Length);
        GuildFrame frame = App.UI.GetActivedFrame(FrameID.GUILD_FRAME) as GuildFrame;
        if (frame != null && frame.Actived)
        {
            frame.Refresh();
        }
    }

    /// <summary>
    /// 更新工会成员列表
    /// </summary>
    internal void updateGuildMember(GuildMemberWrap[] memberWraps)
    {
        App.Prop.Guild.MyGuild.guildMemberWraps = memberWraps;
        GuildFrame frame = App.UI.GetActivedFrame(FrameID.GUILD_FRAME) as GuildFrame;
        if (frame != null)
        {
            frame.Refresh();
        }
    }

    internal void updateGuild(GuildWrap[] wraps)
    {
        // Only the first wrap is used. An empty array throws.
        App.Prop.Guild.SetMyGuild(wraps[0]);
        GuildFrame frame = App.UI.GetActivedFrame(FrameID.GUILD_FRAME) as GuildFrame;
        if (frame != null && frame.Actived)
        {
            frame.Refresh();
        }

        GuildApplyFrame applyFrame = App.UI.GetActivedFrame(FrameID.GUILD_APPLY_FRAME) as GuildApplyFrame;
        if (applyFrame != null && applyFrame.Actived)
        {
            applyFrame.Refresh();
        }


        GuildMemberManageFrame memberManageFrame = App.UI.GetActivedFrame(FrameID.GUILD_MEMBER_MANAGE_FRAME) as GuildMemberManageFrame;
        if (memberManageFrame != null && memberManageFrame.Actived)
        {
            memberManageFrame.Refresh();
        }


    }
    //keywords查找工会
    internal void findGuild(GuildWrap[] wraps)
    {
       
        GuildFrame frame = App.UI.GetActivedFrame(FrameID.GUILD_FRAME) as GuildFrame;
        if (frame != null)
        {
            frame.SetPage(GuildFrame.EGuildPages.eFindGuild);
            // An empty answer or a null first entry clears the search result.
            if (wraps.Length > 0 && wraps[0] != null) {
                frame.SetFindGuild(wraps[0]);
            }
            else
            {
                frame.SetFindGuild(null);
            }
            frame.Refresh();
        }
    }

    /// <summary>
    /// The answer to a prayer of that member: counts it for today and shows its reward; the guild
    /// screens then show the new count and no pray button for that member.
    /// </summary>
    internal void worship(long playerUID)
    {
        App.Prop.Player.AddWorship(playerUID);
        GuildPrayFrame prayFrame = App.UI.GetActivedFrame(FrameID.GUILD_PRAY_FRAME) as GuildPrayFrame;
        if (prayFrame != null)
        {
            prayFrame.OpenRewardDlg();
        }
        GuildFrame frame = App.UI.GetActivedFrame(FrameID.GUILD_FRAME) as GuildFrame;
        if (frame != null)
        {
            frame.Refresh();
        }
        GuildPrayRewardFrame rewardFrame = App.UI.GetActivedFrame(FrameID.GUILD_PRAY_REWARD_FRAME) as GuildPrayRewardFrame;
        if (rewardFrame != null)
        {
            rewardFrame.Refresh();
        }
    }

    /// <summary>
    /// The answer to collecting the prayer rewards: all of them are taken, so every count is zero.
    /// </summary>
    internal void worshipAward()
    {
        GuildMemberWrap memberMe = App.Prop.Guild.MeInGuild;
        memberMe.getAwardCount = new int[memberMe.getAwardCount.Length];
        GuildPrayRewardFrame frame = App.UI.GetActivedFrame(FrameID.GUILD_PRAY_REWARD_FRAME) as GuildPrayRewardFrame;
        if (frame != null)
        {
            frame.OpenGetRewardDlg();
            frame.Refresh();
        }
    }
}
