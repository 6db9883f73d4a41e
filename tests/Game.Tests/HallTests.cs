/*
 * Checks the hall frame through TestGame. Frames opened through HallFrame stack up, and Back or
 * PopUIStack closes the top one. Hall buttons open their screens, and the guild is refused below
 * level 10. Quest markers follow claimable quests and open events, and DFA replaces filtered words
 * with asterisks. Frames changed by direct calls are checked only after a tick.
 */
using System;
using Xunit;

public class HallTests
{
    [Fact]
    public void BackClosesTheScreensOpenedThroughTheHallInTurn()
    {
        using (TestGame game = new TestGame())
        {
            HallFrame.ActiveFrame(new HeroHintData(new ItemProp(2013, 12), 30, "貂蝉"), false);
            HallFrame.ActiveFrame(new TaskFrameData(TaskFrame.Type.Daily), false);
            // After this tick both frames show their data, and the task frame is the last one
            // opened.
            game.Run("tick");
            Assert.Equal("貂蝉", game.Text("UIRoot/HeroHintFrame/NameLabel"));
            Assert.Equal("日常", game.Text("UIRoot/TaskFrame/LabTitleLabel"));

            // Back closes only the last opened frame and leaves the hero hint open.
            game.Run("click UIRoot/HallFrame/BtnBackListener");
            Assert.Null(App.UI.GetActivedFrame(FrameID.TASK_FRAME));
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.HERO_HINT_FRAME));

            // The pop takes effect on the next tick, and the hall is what remains.
            HallFrame.PopUIStack();
            game.Run("tick");
            Assert.Null(App.UI.GetActivedFrame(FrameID.HERO_HINT_FRAME));
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.HALL_FRAME));
        }
    }

    [Fact]
    public void HallButtonsOpenTheirScreens()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/BtnHeroListener");
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.HERO_BAG_FRAME));
            // Task and Daily open the same TaskFrame, told apart by its title.
            game.Run("click UIRoot/HallFrame/BtnTaskListener");
            Assert.Equal("任务", game.Text("UIRoot/TaskFrame/LabTitleLabel"));
            game.Run("click UIRoot/HallFrame/BtnDailyListener");
            Assert.Equal("日常", game.Text("UIRoot/TaskFrame/LabTitleLabel"));
            game.Run("click UIRoot/HallFrame/PanMailboxListener");
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.EMAIL_FRAME));
            // The guild button both sends getGuildList and opens the guild frame.
            game.Run("click UIRoot/HallFrame/PanGuildListener");
            Assert.NotNull(game.Request("getGuildList"));
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.GUILD_FRAME));
        }
    }

    [Fact]
    public void GuildStaysShutBelowItsUnlockLevel()
    {
        using (TestGame game = new TestGame())
        {
            PlayerWrap young = new PlayerWrap();
            // Level 9 is one below the level 10 named in the message, so the guild frame does not
            // open.
            young.level = 9;
            App.Prop.Player.Parse(young);
            game.Run("click UIRoot/HallFrame/PanGuildListener");
            Assert.Equal("公会10级开放", game.Text("UIRoot/MsgFrame/ContentLabel"));
            Assert.Null(App.UI.GetActivedFrame(FrameID.GUILD_FRAME));
        }
    }

    [Fact]
    public void QuestMarkersShowClaimableQuestsAndOpenEvents()
    {
        using (TestGame game = new TestGame())
        {
            // The snapshot's quest 1 and daily quests 102 and 104 are claimable.
            Assert.True(game.Find("UIRoot/HallFrame/HintPointSprite").activeSelf);
            Assert.True(game.Find("UIRoot/HallFrame/HintDailySprite").activeSelf);
            // A timed event open all day is marked while the task screen stays shut, until claimed.
            long today = new DateTimeOffset(DateTime.Today).ToUnixTimeMilliseconds();
            // startTime is local midnight today, and endTime adds 86,399,000 ms, which is 23:59:59
            // the same day, so the event is open now.
            game.Run("push TaskAddOrUpdate [[{\"taskID\":202,\"startTime\":" + today + ",\"endTime\":" + (today + 86399000) + "}]]");
            Assert.True(App.HintManager.ContainsFinishActivityHint(202));
            game.Run("push TaskAddOrUpdate [[{\"taskID\":202,\"finished\":true}]]");
            Assert.False(App.HintManager.ContainsFinishActivityHint(202));
        }
    }

    [Fact]
    public void DfaStarsOutListedWordsInAnyCase()
    {
        bool found;
        // Each matched character becomes one asterisk: the four-letter mixed-case word gives four
        // and the two-character word gives two. found reports whether anything matched.
        Assert.Equal("go **** it, ** ok", DFA.FilterWords("go FuCk it, 傻逼 ok", out found));
        Assert.True(found);
        Assert.Equal("a fine day", DFA.FilterWords("a fine day", out found));
        Assert.False(found);
    }
}
