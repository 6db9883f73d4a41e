/*
 * Tests the guild screens end to end through TestGame: clicks and typing go to UI paths, push
 * hands the client a server answer as JSON, and Request and Find read back what was sent and
 * shown. Most tests start from InGuild, which pushes guild 7 built by Guild and Member; only the
 * player's position changes between tests. Each test walks one feature: listing, finding, joining
 * or creating guilds, the log, member management, options, prayer, settings or mercenaries. A path
 * ending in #n picks the nth of same-named rows, counted from 1 in member order.
 */
using System;
using UnityEngine;
using Xunit;

public class GuildTests
{
    private const string G = "UIRoot/GuildFrame/";
    /// <summary>
    /// Answers Yes on the shared question box, which most guild actions here need before they send
    /// anything.
    /// </summary>
    private const string Yes = "click UIRoot/MsgFrame/BtnYesListener";
    private const string Msg = "UIRoot/MsgFrame/ContentLabel";
    /// <summary>
    /// Append the row number: 1 is the player, 2 the elder and 3 the member built by Guild.
    /// </summary>
    private const string Members = G + "gridGuildInfoMember/itemGuildInfoMemberItem(Clone)#";
    // In the dungeon sort every member row is named "1" padded to 20 places.
    private const string ManageRow = "UIRoot/GuildMemberManageFrame/gridList/                   1#";

    [Fact]
    public void ListPutsAppliedGuildsFirstJoinsAfterTheQuestionAndFinds()
    {
        using (TestGame game = new TestGame())
        {
            // Opening the guild screen from the hall asks for the guild list before anything is
            // shown.
            Click(game, "UIRoot/HallFrame/PanGuildListener");
            Assert.NotNull(game.Request("getGuildList"));
            // The second array lists the uids the player has applied to. Guild 12 is in it, so it
            // sorts first, its row is named 0_12 and its join button reads as applied. Guild 11
            // keeps the name UID11.
            game.Run("push getGuildList [[{\"uid\":11,\"name\":\"Wolves\",\"nowNumberMember\":3,\"inLevel\":10},{\"uid\":12,\"name\":\"Bears\"}],[12]]");
            string list = game.Show(G + "gridGuildListGrids");
            Assert.True(list.IndexOf("Bears") < list.IndexOf("Wolves"), list);
            Assert.Equal("(3人)", game.Text(G + "gridGuildListGrids/UID11/labMemberNum"));
            Assert.Equal("已经\r\n申请", game.Text(G + "gridGuildListGrids/0_12/btnJoin"));

            // Yes on an applied guild sends nothing, so the first joinGuild is Wolves'.
            Click(game, G + "gridGuildListGrids/0_12/btnJoin");
            // Asking on the applied guild offers to cancel the application instead of joining.
            Assert.Equal("你要取消公会申请吗？", game.Text(Msg));
            game.Run(Yes);
            Click(game, G + "gridGuildListGrids/UID11/btnJoin");
            Assert.Equal("你要申请加入该公会吗？", game.Text(Msg));
            game.Run(Yes);
            Assert.Equal(11L, game.Request("joinGuild").Args[0]);

            // The first find runs with an empty input and only prompts, so the only findGuild read
            // below carries g12.
            Click(game, G + "btnFindGuildListener");
            Click(game, G + "btnFindGuildFind");
            Assert.Equal("请输入公会ID", game.Text(Msg));
            game.Run("type " + G + "inputFindGuildName g12");
            Click(game, G + "btnFindGuildFind");
            Assert.Equal("g12", game.Request("findGuild").Args[0]);
            game.Run("push findGuild [[{\"uid\":13,\"name\":\"Bears\",\"inLevel\":12}]]");
            Assert.Equal("Bears", game.Text(G + "itemFindGuildItem/labName"));
            // A find answer clears the name input as well as showing the result.
            Assert.Equal("", game.Find(G + "inputFindGuildName").GetComponent<UIInput>().text);
            Click(game, G + "itemFindGuildItem/btnJoin");
            Assert.Equal("你要申请加入该公会吗？", game.Text(Msg));
            game.Run(Yes);
            Assert.Equal(13L, game.Request("joinGuild").Args[0]);
            // No match comes as an empty answer: the result is hidden.
            game.Run("push findGuild [[]]");
            Assert.False(game.Find(G + "itemFindGuildItem").activeSelf);
        }
    }

    [Fact]
    public void CreatingAsksFirstAndTheGuildPushesShowTheInfoPage()
    {
        using (TestGame game = new TestGame())
        {
            Click(game, "UIRoot/HallFrame/PanGuildListener");
            Click(game, G + "btnCreateGuildListener");
            // The cost shown is 200; another test pushes 199 gold, one below it, to get the
            // refusal.
            Assert.Equal("x200", game.Text(G + "labCreateGuildCost"));
            // Creating with no name only prompts and sends nothing, so the first createGuild read
            // below is the Tigers one.
            Click(game, G + "btnCreateGuildCreate");
            Assert.Equal("请输入公会名", game.Text(Msg));
            Click(game, G + "btnCreateGuildChangeIcon");
            // Icon cell #2 sets equip_1004, which the create request sends as its second argument.
            Click(game, "UIRoot/GuildSelectIconFrame/gridList/itemIcon(Clone)#2");
            Assert.Equal("equip_1004", game.Find(G + "texCreatGuildIcon").GetComponent<UITexture>().mainTexture.name);
            game.Run("type " + G + "inputCreateGuildName Tigers");
            Click(game, G + "btnCreateGuildCreate");
            Assert.Equal("创建公会将消耗钻石，\n确定要创建吗？", game.Text(Msg));
            game.Run(Yes);
            ServerRequest create = game.Request("createGuild");
            Assert.Equal("Tigers", create.Args[0]);
            Assert.Equal("equip_1004", create.Args[1]);
            // Leaving the create page and coming back restores the default icon that is sent.
            Click(game, G + "btnJoinGuildListener");
            Click(game, G + "btnCreateGuildListener");
            game.Run("type " + G + "inputCreateGuildName Tigers");
            Click(game, G + "btnCreateGuildCreate");
            game.Run(Yes);
            Assert.Equal("equip_1001", game.Request("createGuild").Args[1]);

            // The createGuild answer opens the info page for guild 7 with the player as leader.
            // 3/30 comes from nowNumberMember and numberMember.
            game.Run("push createGuild [0," + Guild(0, "") + "]");
            Assert.True(game.Find(G + "guildInfoPage").activeSelf);
            Assert.Equal("Tigers", game.Text(G + "labGuildInfoName"));
            Assert.Equal("3/30", game.Text(G + "labGuildInfoMemberNum"));
            // Applicants have no row; the pray button only on members not below the player's level.
            string rows = game.Show(G + "gridGuildInfoMember");
            Assert.DoesNotContain("(Clone)#4", rows);
            Assert.Equal("会长", game.Text(Members + "1/labJob"));
            // Row 1 is the player and has no pray button. Row 2 is level 30, above the player's
            // 25, and gets one. Row 3 is level 20 and does not.
            Assert.False(game.Find(Members + "1/btnPrey").activeSelf);
            Assert.Equal("关羽", game.Text(Members + "2/labName"));
            Assert.True(game.Find(Members + "2/btnPrey").activeSelf);
            Assert.Equal("张飞", game.Text(Members + "3/labName"));
            Assert.False(game.Find(Members + "3/btnPrey").activeSelf);

            // Only the declaration differs in this update, and the label follows it.
            game.Run("push updateGuild [[" + Guild(0, "").Replace("d1", "d2") + "]]");
            Assert.Equal("d2", game.Text(G + "labGuildInfoDeclare"));
            // The update brings the whole member list. With two members, row 3 goes away and the
            // level 40 member takes row 2.
            game.Run("push updateGuildMember [[" + Member(100001, "刘备", 25, 0, 1, "") + Member(600, "黄忠", 40, 2, 1, "").TrimEnd(',') + "]]");
            Assert.Equal("黄忠", game.Text(Members + "2/labName"));
            Assert.DoesNotContain("(Clone)#3", game.Show(G + "gridGuildInfoMember"));
        }
    }

    [Fact]
    public void TooFewDiamondsRefuseCreatingAndUsedWorshipsHideThePrayButton()
    {
        using (TestGame game = new TestGame())
        {
            // Gold 199 is one below the cost of 200, so creating is refused before any question.
            // worshipedUids 200 marks the elder as already worshiped.
            game.Run("push FullPlayer [{\"player\":{\"uid\":100001,\"level\":25,\"vip\":2,\"gold\":199,\"worshipedUids\":[200]}}]");
            Click(game, "UIRoot/HallFrame/PanGuildListener");
            Click(game, G + "btnCreateGuildListener");
            game.Run("type " + G + "inputCreateGuildName Tigers");
            Click(game, G + "btnCreateGuildCreate");
            Assert.Equal("创建工会所需钻石不足", game.Text(Msg));

            game.Run("push createGuild [0," + Guild(0, "") + "]");
            // The elder is level 30 and would normally get a pray button, but being in
            // worshipedUids removes it.
            Assert.False(game.Find(Members + "2/btnPrey").activeSelf);
            // VIP 2 allows 4 worships a day.
            game.Run("push FullPlayer [{\"player\":{\"uid\":100001,\"level\":25,\"vip\":2,\"worshipTimes\":4}}]");
            // The guild is pushed again so the rows are rebuilt from the new player data. With 4
            // of 4 worships used, the button stays hidden.
            game.Run("push createGuild [0," + Guild(0, "") + "]");
            Assert.False(game.Find(Members + "2/btnPrey").activeSelf);
        }
    }

    [Fact]
    public void ApplicationsAreApprovedOrRejected()
    {
        // Position 0 makes the player leader, who may open the join applications.
        using (TestGame game = InGuild(0))
        {
            Click(game, G + "btnGuildInfoConfig");
            Click(game, "UIRoot/GuildOptionFrame/btnJoinApplyListener");
            string row = "UIRoot/GuildApplyFrame/gridMemberList/itemMember(Clone)#";
            // Only the applicant (status 0) and the rejected player (status 2) are listed. The
            // rejected player has a status label and no approve button.
            Assert.Equal("赵云", game.Text(row + "1/labName"));
            Assert.True(game.Find(row + "1/btnOKListener").activeSelf);
            Assert.Equal("马超", game.Text(row + "2/labName"));
            Assert.Equal("已拒绝", game.Text(row + "2/labStatus"));
            Assert.False(game.Find(row + "2/btnOKListener").activeSelf);

            Click(game, row + "1/btnOKListener");
            // Approving sends the applicant's uid with 1, and rejecting sends it with 2. Each is
            // followed by getGuild for guild 7 to refresh it.
            Assert.Equal(new object[] { 400L, 1 }, game.Request("reviewGuildMember").Args);
            Assert.Equal(7L, game.Request("getGuild").Args[0]);
            Click(game, row + "1/btnCancelListener");
            Assert.Equal(new object[] { 400L, 2 }, game.Request("reviewGuildMember").Args);
            Assert.NotNull(game.Request("getGuild"));
        }
    }

    [Fact]
    public void DeclarationShowsTheCurrentTextAndOkSendsTheNewOne()
    {
        using (TestGame game = InGuild(0))
        {
            Click(game, G + "btnGuildInfoConfig");
            Click(game, "UIRoot/GuildOptionFrame/btnChangDeclareListener");
            string input = "UIRoot/GuildChangeDeclareFrame/inputDeclareInput";
            // The declaration frame opens holding the guild's current declaration.
            Assert.Equal("d1", game.Find(input).GetComponent<UIInput>().text);
            game.Run("type " + input + " come in");
            Click(game, "UIRoot/GuildChangeDeclareFrame/btnOKListener");
            // OK sends a GuildWrap carrying the typed declaration, asks for guild 7 again and
            // closes the frame.
            Assert.Equal("come in", ((GuildWrap)game.Request("updateGuild").Args[0]).declaration);
            Assert.Equal(7L, game.Request("getGuild").Args[0]);
            Assert.Null(App.UI.GetActivedFrame(FrameID.GUILD_CHANGE_DECLARE_FRAME));
        }
    }

    [Fact]
    public void LogListsEntriesOldestFirstUnderDayHeadersWithEachTypeFormatted()
    {
        // Type, fields and text of every log format; the last entry falls on the next day.
        string[] cases = {
            "0||", "1|0,刘备,关羽|会长[刘备]同意了[关羽]的入会申请", "2|关羽|[关羽]加入了公会",
            "3|关羽|[关羽]离开了公会", "4|1,关羽,张飞|长老[关羽]将[张飞]请离了公会",
            "5|0,刘备,关羽,1|会长[刘备]将[关羽]任命为长老", "6|0,刘备,关羽,2|会长[刘备]将[关羽]降职为成员",
            "7|1,关羽|长老[关羽]修改了公会宣言", "8|0,刘备|会长[刘备]修改了公会图标",
            "9|0,刘备,1|会长[刘备]将加入条件修改为“需要审核”", "10|0,刘备,15|会长[刘备]将加入等级修改为15级",
            "11|2,张飞,刘备,5|成员[张飞]膜拜了[刘备]，获得5点体力" };
        // Starting three days ago at 09:00 keeps all twelve minute offsets on one day. Only the
        // day shift that Time gives entry 11 starts a second day.
        DateTime day = DateTime.Today.AddDays(-3).AddHours(9);
        string logs = "";
        // The entries are appended newest first, so the oldest-first check below proves the frame
        // reorders them.
        for (int i = cases.Length - 1; i >= 0; i--)
        {
            string[] parts = cases[i].Split('|');
            // Each entry is the type, its systime from Time, and the comma-joined fields as
            // logInfo.
            logs += (logs.Length > 0 ? "," : "") + "{\"logType\":" + parts[0] + ",\"systime\":" + Time(day, i) + ",\"logInfo\":\"" + parts[1] + "\"}";
        }
        using (TestGame game = InGuild(0, logs))
        {
            Click(game, G + "btnGuildInfoLog");
            string grid = "UIRoot/GuildLogFrame/gridList/";
            string shown = game.Show(grid.TrimEnd('/'));
            int last = -1;
            for (int i = 0; i < cases.Length; i++)
            {
                // Each row is named by its entry's time in milliseconds. It reads HH:mm, a space
                // and the formatted text, and type 0 with no fields leaves only the time and the
                // space.
                Assert.Equal(day.AddMinutes(i).ToString("HH:mm") + " " + cases[i].Split('|')[2], game.Text(grid + Time(day, i)));
                // Each row's path must appear later in the Show text than the previous entry's,
                // which proves oldest-first order.
                int place = shown.IndexOf(grid + Time(day, i));
                Assert.True(place > last, shown);
                last = place;
            }
            // A day header is named one millisecond before the first entry of its day: entry 0
            // opens the first day and entry 11 the next.
            Assert.Equal(day.ToString("M月d日"), game.Text(grid + (Time(day, 0) - 1)));
            Assert.Equal(day.AddDays(1).ToString("M月d日"), game.Text(grid + (Time(day, 11) - 1)));
            // Entry 1 falls on entry 0's day, so it gets no header.
            Assert.Null(game.Find(grid + (Time(day, 1) - 1)));
        }
    }

    [Fact]
    public void MemberManagementSortsThreeWaysAndARowOpensTheMemberOptions()
    {
        using (TestGame game = InGuild(0))
        {
            Click(game, G + "btnGuildInfoConfig");
            Click(game, "UIRoot/GuildOptionFrame/btnMemberManageListener");
            // The count reads nowNumberMember/numberMember, 3/30; the applicant and the rejected
            // player are not counted.
            Assert.Equal("公会成员数量:3/30", game.Text("UIRoot/GuildMemberManageFrame/labMemberNum"));
            string rows = game.Show("UIRoot/GuildMemberManageFrame/gridList");
            // The default sort shows last login. The elder's stamp, from threeHoursAgo, shows as
            // 3小时前.
            Assert.Contains("labPropTitle  label \"最后上线时间：\"", rows);
            Assert.Contains("labPropContant  label \"3小时前\"", rows);

            // The activity sort sums the first seven entries of each activity array. The elder's
            // 1×7 leaves out the 9, and the player's 3+5+2 makes 10.
            Click(game, "UIRoot/GuildMemberManageFrame/btnActivity");
            rows = game.Show("UIRoot/GuildMemberManageFrame/gridList");
            Assert.Contains("labPropTitle  label \"七日活跃贡献：\"", rows);
            // Seven days of 关羽's eight count; 刘备 has only three.
            Assert.Contains("labPropContant  label \"7\"", rows);
            Assert.Contains("labPropContant  label \"10\"", rows);
            // The rows are laid out again by the new key: 张飞 (no activity) moves to the first cell.
            Assert.Equal(0, game.Find("UIRoot/GuildMemberManageFrame/gridList/                   0").transform.localPosition.x);

            // The dungeon sort gives every row the key 1 and the text n/a, so the rows keep member
            // order and ManageRow #1 to #3 reach the player, the elder and the member.
            Click(game, "UIRoot/GuildMemberManageFrame/btnGuildDungeon");
            Assert.Equal("团本挑战次数：", game.Text(ManageRow + "3/labPropTitle"));
            Assert.Equal("n/a", game.Text(ManageRow + "3/labPropContant"));
            // Applicants and rejected players have no row.
            Assert.Null(game.Find(ManageRow + "4"));
            // A row's btnItem opens the member options for that member.
            Click(game, ManageRow + "2/btnItem");
            Assert.Equal("关羽", game.Text("UIRoot/GuildMemberOptionFrame/labName"));
        }
    }

    [Fact]
    public void LeaderTransfersDemotesPromotesAndKicksAfterTheQuestion()
    {
        using (TestGame game = InGuild(0))
        {
            OpenManageInDungeonSort(game);
            Click(game, ManageRow + "2/btnItem");
            // As leader on the elder's row, all three actions are enabled. The promote button
            // reads as a dismissal because the target is already an elder.
            Assert.Equal("PramToMaster PromToOld Kick ", EnabledOptions(game));
            Assert.Equal("罢免长老", game.Text("UIRoot/GuildMemberOptionFrame/btnPromToOldListener"));
            AnswerYes(game, "btnPramToMasterListener", "你确定要转让会长吗？");
            // appointGuildElider takes the target uid and the new position, and 0 hands over
            // leadership. Each appointment asks for guild 7 again and closes the options.
            Assert.Equal(new object[] { 200L, 0 }, game.Request("appointGuildElider").Args);
            Assert.Equal(7L, game.Request("getGuild").Args[0]);
            Assert.Null(App.UI.GetActivedFrame(FrameID.GUILD_MEMBER_OPTION_FRAME));

            Click(game, ManageRow + "2/btnItem");
            AnswerYes(game, "btnPromToOldListener", "确定要罢免长老？");
            // 2 demotes the elder to member. On row 3 the same button promotes with 1.
            Assert.Equal(new object[] { 200L, 2 }, game.Request("appointGuildElider").Args);
            Click(game, ManageRow + "3/btnItem");
            Assert.Equal("提为长老", game.Text("UIRoot/GuildMemberOptionFrame/btnPromToOldListener"));
            AnswerYes(game, "btnPromToOldListener", "确定要提升为长老？");
            Assert.Equal(new object[] { 300L, 1 }, game.Request("appointGuildElider").Args);
            Click(game, ManageRow + "3/btnItem");
            AnswerYes(game, "btnKickListener", "你确定要踢出该成员吗？");
            Assert.Equal(300L, game.Request("kickGuild").Args[0]);

            // The player's own row has every action disabled.
            Click(game, ManageRow + "1/btnItem");
            Assert.Equal("", EnabledOptions(game));
        }
    }

    [Fact]
    public void ElderMayKickOnlyMembersAndMembersMayDoNothing()
    {
        // Position 1 makes the player an elder.
        using (TestGame game = InGuild(1))
        {
            OpenManageInDungeonSort(game);
            Click(game, ManageRow + "3/btnItem");
            // An elder may kick the member on row 3 but can do nothing to the other elder on row
            // 2.
            Assert.Equal("Kick ", EnabledOptions(game));
            Click(game, ManageRow + "2/btnItem");
            Assert.Equal("", EnabledOptions(game));
            // This update makes the player a plain member, and the same row then enables nothing.
            game.Run("push updateGuild [[" + Guild(2, "") + "]]");
            Click(game, ManageRow + "3/btnItem");
            Assert.Equal("", EnabledOptions(game));
        }
    }

    [Fact]
    public void OptionsFollowThePositionAndLeavingOrDisbandingAsksFirst()
    {
        using (TestGame game = InGuild(0))
        {
            Click(game, G + "btnGuildInfoConfig");
            // A leader sees all six options, and the last of them disbands the guild.
            Assert.Equal("JoinApply MemberManage ChangDeclare GuildSetting LootManage OutGuild ", ShownOptions(game));
            Assert.Equal("解散公会", game.Text("UIRoot/GuildOptionFrame/btnOutGuildListener"));
            Click(game, "UIRoot/GuildOptionFrame/btnOutGuildListener");
            Assert.Equal("您确定要解散公会吗？", game.Text(Msg));
            // After Yes, disbanding sends disbandGuild and closes the option frame.
            game.Run(Yes);
            Assert.NotNull(game.Request("disbandGuild"));
            Assert.Null(App.UI.GetActivedFrame(FrameID.GUILD_OPTION_FRAME));

            // As elder, the declaration and setting options are hidden, and the last button leaves
            // the guild instead.
            game.Run("push updateGuild [[" + Guild(1, "") + "]]");
            Click(game, G + "btnGuildInfoConfig");
            Assert.Equal("JoinApply MemberManage LootManage OutGuild ", ShownOptions(game));
            Assert.Equal("退出公会", game.Text("UIRoot/GuildOptionFrame/btnOutGuildListener"));

            game.Run("push updateGuild [[" + Guild(2, "") + "]]");
            // The option frame is still open from the elder check, so it is closed and opened
            // again for the new position.
            Click(game, "UIRoot/GuildOptionFrame/btnClose");
            Click(game, G + "btnGuildInfoConfig");
            Assert.Equal("OutGuild ", ShownOptions(game));
            Click(game, "UIRoot/GuildOptionFrame/btnOutGuildListener");
            Assert.Equal("您确定要退出公会吗？", game.Text(Msg));
            game.Run(Yes);
            Assert.NotNull(game.Request("outGuild"));
        }
    }

    [Fact]
    public void PrayerOffersThreePrayersTheThirdWithVipAndTheRewardScreenClaims()
    {
        using (TestGame game = InGuild(0))
        {
            string pray = "UIRoot/GuildPrayFrame/";
            // The elder's pray button opens the prayer frame, here in the variant without VIP.
            Click(game, Members + "2/btnPrey");
            Assert.True(game.Find(pray + "goNoVIP").activeSelf);
            Assert.False(game.Find(pray + "goVIP").activeSelf);
            Assert.Equal("20", game.Text(pray + "labStGetLabel1"));
            // Without VIP the diamond prayer sends nothing, so the first worship is the stamina one.
            Click(game, pray + "SpriteBGListener2");
            Click(game, pray + "SpriteBGListener0");
            // worship takes the prayer kind, 1 for the first prayer, and the target uid.
            Assert.Equal(new object[] { 1, 200L }, game.Request("worship").Args);
            // The worship answer for uid 200 opens the stamina dialog and hides that row's pray
            // button.
            game.Run("push worship [200]");
            Assert.True(game.Find(pray + "dlgGetStamina").activeSelf);
            Assert.Equal("X10", game.Text(pray + "labDlgGetSta"));
            Assert.False(game.Find(Members + "2/btnPrey").activeSelf);
            Click(game, pray + "btnDlgGetStaOK");
            // OK on the stamina dialog closes the whole prayer frame.
            Assert.Null(App.UI.GetActivedFrame(FrameID.GUILD_PRAY_FRAME));

            Click(game, G + "btnGuildInfoPray");
            string reward = "UIRoot/GuildPrayRewardFrame/";
            // The reward frame counts the one worship just made against the daily limit of 4.
            Assert.Equal("今日膜拜次数：1/4", game.Text(reward + "LabelRestTimesLabel"));
            Assert.Equal("今日被膜拜次数：2", game.Text(reward + "LabelReceiveTimesLabel"));
            Assert.Equal("X 3", game.Text(reward + "LabelTotalRewardLabel"));
            // Claiming sends worshipAward. Its answer opens the reward dialog and brings the total
            // to 0.
            Click(game, reward + "btnGetRewardListener");
            Assert.NotNull(game.Request("worshipAward"));
            game.Run("push worshipAward []");
            Assert.True(game.Find(reward + "dlgGetReward").activeSelf);
            Assert.Equal("X 0", game.Text(reward + "LabelTotalRewardLabel"));

            // VIP 3, with the guild pushed again, shows the VIP variant, where the third prayer
            // sends kind 3.
            game.Run("push FullPlayer [{\"player\":{\"uid\":100001,\"level\":25,\"vip\":3}}]");
            game.Run("push createGuild [0," + Guild(0, "") + "]");
            Click(game, Members + "2/btnPrey");
            Assert.True(game.Find(pray + "goVIP").activeSelf);
            Click(game, pray + "SpriteBGListener2");
            Assert.Equal(new object[] { 3, 200L }, game.Request("worship").Args);
        }
    }

    [Fact]
    public void SettingsPickAnIconAndOkSendsTheLevelAndJoinRule()
    {
        using (TestGame game = InGuild(0))
        {
            string set = "UIRoot/GuildSettingFrame/";
            Click(game, G + "btnGuildInfoConfig");
            Click(game, "UIRoot/GuildOptionFrame/btnGuildSettingListener");
            // The frame starts from the guild's inLevel 15 and codition 1, which shows as needing
            // review.
            Assert.Equal("15", game.Text(set + "switchLevel/labText"));
            Assert.Equal("需要审核", game.Text(set + "switchType/labText"));
            Click(game, set + "btnChangeIconListener");
            Click(game, "UIRoot/GuildSelectIconFrame/gridList/itemIcon(Clone)#3");
            Assert.Equal("equip_1006", game.Find(set + "texIcon").GetComponent<UITexture>().mainTexture.name);
            // Two steps right raise the level from 15 to 17, and one step right moves the join
            // rule from 1 to 2. OK sends both, with the picked icon, in one updateGuild GuildWrap.
            Click(game, set + "switchLevel/btnRight");
            Click(game, set + "switchLevel/btnRight");
            Click(game, set + "switchType/btnRight");
            Click(game, set + "btnOKListener");
            GuildWrap sent = (GuildWrap)game.Request("updateGuild").Args[0];
            Assert.Equal("equip_1006", sent.icon);
            Assert.Equal(17, sent.inLevel);
            Assert.Equal(2, sent.codition);
        }
    }

    [Fact]
    public void MercenariesSwitchBetweenTheTwoTabs()
    {
        using (TestGame game = InGuild(0))
        {
            string merc = "UIRoot/GuildMercenaryFrame/";
            Click(game, G + "btnGuildInfoMercenary");
            // The mine page is shown first, with at least three list items. As the pages switch,
            // only the checkbox of the shown tab stays checked.
            Assert.True(game.Find(merc + "pageMine").activeSelf);
            Assert.False(game.Find(merc + "pageAll").activeSelf);
            Assert.NotNull(game.Find(merc + "gridList/itemList(Clone)#3"));
            Click(game, merc + "btnPageAll");
            Assert.True(game.Find(merc + "pageAll").activeSelf);
            Assert.False(game.Find(merc + "pageMine").activeSelf);
            Assert.True(game.Find(merc + "btnPageAll").GetComponent<UICheckbox>().isChecked);
            Assert.False(game.Find(merc + "btnPageMine").GetComponent<UICheckbox>().isChecked);
            Click(game, merc + "btnPageMine");
            Assert.True(game.Find(merc + "pageMine").activeSelf);
            Assert.True(game.Find(merc + "btnPageMine").GetComponent<UICheckbox>().isChecked);
        }
    }

    /// <summary>
    /// Returns a game on guild 7's info page with the player at the given position (0 leader, 1
    /// elder, 2 member), after clicking OK on the message frame. The caller owns the game and
    /// disposes it, as each using block does.
    /// </summary>
    private static TestGame InGuild(int position, string logs = "")
    {
        TestGame game = new TestGame();
        Click(game, "UIRoot/HallFrame/PanGuildListener");
        game.Run("push createGuild [0," + Guild(position, logs) + "]");
        Click(game, "UIRoot/MsgFrame/BtnOKListener");
        return game;
    }

    // Guild 7: the player at the given position, 关羽 an elder (level 30), 张飞 a member
    // (level 20), 赵云 applying and 马超 rejected.
    private static string Guild(int position, string logs)
    {
        // 10,860,000 ms is three hours and one minute, so the elder's last login falls just over
        // three hours before now.
        long threeHoursAgo = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 10860000;
        // Only the first three members have status 1 and appear as rows. The last Member's
        // trailing comma is trimmed so the array stays valid JSON.
        return "{\"uid\":7,\"id\":\"g7\",\"name\":\"Tigers\",\"icon\":\"equip_1004\",\"declaration\":\"d1\",\"nowNumberMember\":3,"
            + "\"numberMember\":30,\"inLevel\":15,\"codition\":1,\"guildLogWraps\":[" + logs + "],\"guildMemberWraps\":["
            + Member(100001, "刘备", 25, position, 1, ",\"activity\":[3,5,2],\"getAwardCount\":[3],\"worshipTimes\":2")
            + Member(200, "关羽", 30, 1, 1, ",\"activity\":[1,1,1,1,1,1,1,9],\"lastLoginTime\":" + threeHoursAgo)
            + Member(300, "张飞", 20, 2, 1, "") + Member(400, "赵云", 28, 2, 0, "") + Member(500, "马超", 26, 2, 2, "").TrimEnd(',') + "]}";
    }

    private static string Member(long uid, string name, int level, int position, int status, string more)
    {
        // uid serves as both the member uid and the player uid. more is spliced in raw, so it must
        // be empty or start with a comma, and the trailing comma lets callers chain calls.
        return "{\"uid\":" + uid + ",\"playerUID\":" + uid + ",\"playerName\":\"" + name + "\",\"playerLevel\":" + level
            + ",\"position\":" + position + ",\"status\":" + status + more + "},";
    }

    private static long Time(DateTime day, int i)
    {
        // Gives day plus i minutes in milliseconds, and only entry 11 is moved a day later; for
        // example, i 11 gives 09:11 on the next day.
        return new DateTimeOffset(day.AddMinutes(i).AddDays(i == 11 ? 1 : 0)).ToUnixTimeMilliseconds();
    }

    private static void Click(TestGame game, string path)
    {
        game.Run("click " + path);
    }

    /// <summary>
    /// The dungeon sort keeps the rows in member order, which ManageRow relies on.
    /// </summary>
    private static void OpenManageInDungeonSort(TestGame game)
    {
        Click(game, G + "btnGuildInfoConfig");
        Click(game, "UIRoot/GuildOptionFrame/btnMemberManageListener");
        Click(game, "UIRoot/GuildMemberManageFrame/btnGuildDungeon");
    }

    /// <summary>
    /// Clicks a member option button, checks the question it raises and answers Yes.
    /// </summary>
    private static void AnswerYes(TestGame game, string button, string question)
    {
        Click(game, "UIRoot/GuildMemberOptionFrame/" + button);
        Assert.Equal(question, game.Text(Msg));
        game.Run(Yes);
    }

    // The member option buttons that are enabled.
    private static string EnabledOptions(TestGame game)
    {
        string enabled = "";
        foreach (string name in new string[] { "PramToMaster", "PromToOld", "Kick" })
        {
            if (game.Find("UIRoot/GuildMemberOptionFrame/btn" + name + "Listener").GetComponent<UIImageButton>().isEnabled)
            {
                // Each enabled button adds its name and a space, so all three give PramToMaster
                // PromToOld Kick with a trailing space, and none gives an empty string.
                enabled += name + " ";
            }
        }
        return enabled;
    }

    // The guild option buttons that are shown.
    private static string ShownOptions(TestGame game)
    {
        string shown = "";
        foreach (string name in new string[] { "JoinApply", "MemberManage", "ChangDeclare", "GuildSetting", "LootManage", "OutGuild" })
        {
            // activeSelf decides, so hidden buttons are left out; the names keep this fixed order,
            // each followed by a space.
            if (game.Find("UIRoot/GuildOptionFrame/btn" + name + "Listener").activeSelf)
            {
                shown += name + " ";
            }
        }
        return shown;
    }
}
