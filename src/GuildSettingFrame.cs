/*
 * Edits the guild's minimum join level, join condition and icon. Init builds the level list, from
 * the guild unlock level up to LevelConfig.dic.Count, and the list of three conditions. Active
 * loads the current guild values into the switches. OnClickOK writes them back onto MyGuild, sends
 * updateGuild, refreshes the guild frame if it is active and closes this frame. The level is
 * stored in the switch as an offset from the unlock level.
 */
using UnityEngine;

internal class GuildSettingFrame : BaseFrame
{
    public GuildSettingFrame() : base(FrameID.GUILD_SETTING_FRAME, "GuildSettingFrame")
    {
    }

    private GuildSettingFrameNGUI Script
    {
        get { return FrameObj ? FrameObj.GetComponent<GuildSettingFrameNGUI>() : null; }
    }

    private int _levelIndex;
    private string[] _levelConf = new string[0];
    private string[] _conditionConf = new string[0];

    public override void Init()
    {
        if (Script)
        {
            //开启等级下限
            int unlockLevel = HallFrame.GetFuncUnlockLv("Guild");
            // For example, an unlock level of 10 and 60 config entries give 51 strings, "10" to
            // "60".
            int levelCount = LevelConfig.dic.Count - unlockLevel + 1;
            _levelConf = new string[levelCount];
            for (int i = 0; i < levelCount; ++i)
            {
                _levelConf[i] = (unlockLevel + i).ToString();
            }
            Script.switchLevel.SetListString(_levelConf);
            // _levelIndex is still 0 here; Active sets the real index from the guild data.
            Script.switchLevel.SetIndex(_levelIndex);

            //加入条件
            _conditionConf = new string[3];
            _conditionConf[0] = GuildProp.GetGuildInTypeStr((int)GuildProp.EGuildEnterType.eAnyone);
            _conditionConf[1] = GuildProp.GetGuildInTypeStr((int)GuildProp.EGuildEnterType.eNeedApprove);
            _conditionConf[2] = GuildProp.GetGuildInTypeStr((int)GuildProp.EGuildEnterType.eNone);

            Script.switchType.SetListString(_conditionConf);
            Script.switchType.SetIndex(0);

            Script.btnChangeIconListener.onClick = delegate
            {
                // The picker is opened before OnOK is assigned. The chosen icon is written to
                // MyGuild.icon straight away, but it is only sent when OK is pressed.
                App.UI.Active(FrameID.GUILD_SELECT_ICON_FRAME);
                var guildSelectIconFrame = App.UI.GetFrame(FrameID.GUILD_SELECT_ICON_FRAME) as GuildSelectIconFrame;
                if (guildSelectIconFrame != null)
                {
                    guildSelectIconFrame.OnOK = delegate(string iconName)
                    {
                        var guild = App.Prop.Guild.MyGuild;
                        guild.icon = iconName;
                        UITools.SetIconTexture(Script.texIcon, guild.icon, false);
                    };
                }
            };

            Script.BtnBackListener.onClick = delegate { App.UI.DeActive(ID); };
            Script.btnOKListener.onClick = delegate { OnClickOK(); };
        }

        base.Init();
    }

    public override void Refresh()
    {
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
            UpdateDataToUI();
        }
        base.Active();
    }

    public override void DeActive()
    {
        base.DeActive();
    }

    public void UpdateDataToUI()
    {
        var guild = App.Prop.Guild.MyGuild;

        UITools.SetIconTexture(Script.texIcon, guild.icon, false);
        Script.checkInQueue.SetCheck(true);

        // Converts the stored level into a switch index; an inLevel of 15 with an unlock level of
        // 10 gives index 5.
        _levelIndex = guild.inLevel - HallFrame.GetFuncUnlockLv("Guild");
        Script.switchLevel.SetIndex(_levelIndex);
        Script.switchType.SetIndex(guild.codition);
    }

    private void OnClickOK()
    {
        var guild = App.Prop.Guild.MyGuild;
        guild.codition = Script.switchType.Index;
        // The reverse of UpdateDataToUI: index 5 with an unlock level of 10 stores 15.
        guild.inLevel = Script.switchLevel.Index + HallFrame.GetFuncUnlockLv("Guild");
        App.RPC.Remote.updateGuild(guild);

        // The guild frame is refreshed only when it is returned as active, so it shows the edited
        // values.
        var guildFrame = App.UI.GetActivedFrame(FrameID.GUILD_FRAME) as GuildFrame;
        if (guildFrame != null)
        {
            guildFrame.Refresh();
        }

        App.UI.DeActive(ID);
    }
}
