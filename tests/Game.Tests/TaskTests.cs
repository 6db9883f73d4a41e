/*
 * Drives the quest and daily tabs. It checks row order, progress and award labels, claims that
 * send taskReward, the award popup and the hall's quest marker as tasks are pushed, and timed
 * daily tasks placed around today's midnight. Titles and Row read the grid text that game.Show
 * returns.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class TaskTests
{
    private const string Grid = "UIRoot/TaskFrame/GridGrid";

    [Fact]
    public void TasksAreListedClaimedAndLeadToTheirScreens()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/BtnTaskListener");
            Assert.Equal("初出茅庐|招兵买马", Titles(game));
            // Progress is shown as current/target, here 3 of 5.
            Assert.Equal("3/5", game.Text(Row(game, "招兵买马") + "/CompletCountLabel"));
            Assert.Equal("x5", game.Text(Row(game, "招兵买马") + "/GridAwardGrid/item0"));
            // This quest has no Go button.
            Assert.False(game.Find(Row(game, "招兵买马") + "/BtnGoListener").activeInHierarchy);
            // Clicking an unfinished row shows 任务尚未完成. The message is dismissed so the next click
            // reaches the grid.
            game.Run("click " + Row(game, "招兵买马"));
            Assert.Equal("任务尚未完成", game.Text("UIRoot/MsgFrame/ContentLabel"));
            game.Run("click UIRoot/MsgFrame/BtnOKListener");
            // Clicking a finished row sends taskReward with the task id.
            game.Run("click " + Row(game, "初出茅庐"));
            Assert.Equal("server got taskReward(1)", game.Request("taskReward").Text);

            // Progress 5 meets the target of 5, and the row shows its CompletObj.
            game.Run("push TaskAddOrUpdate [[{\"taskID\":2,\"progress\":5}]]");
            // Reaching the target (or a claim the server has not answered) brings no award popup.
            Assert.DoesNotContain("恭喜获得", TestGame.Log);
            Assert.True(game.Find(Row(game, "招兵买马") + "/CompletObj").activeInHierarchy);
            // A quest past its target is claimable too, so it is listed first.
            game.Run("push TaskAddOrUpdate [[{\"taskID\":1,\"progress\":9},{\"taskID\":2,\"progress\":6}]]");
            Assert.Equal("招兵买马|初出茅庐", Titles(game));

            game.Run("click UIRoot/HallFrame/BtnDailyListener");
            // The Go button of a daily row opens the screen it points at, here the hero bag.
            game.Run("click " + Row(game, "武将培养") + "/BtnGoListener");
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.HERO_BAG_FRAME));
        }
    }

    [Fact]
    public void AwardFollowsTheGrantAndQuestMarkerFollowsWhatIsClaimable()
    {
        using (TestGame game = new TestGame())
        {
            UnityEngine.GameObject marker = game.Find("UIRoot/HallFrame/HintPointSprite");
            // Resent twice, the snapshot still hints quest 1 once, so one claim puts the marker out.
            string snapshot = "push FullPlayer [{\"player\":{\"uid\":100001,\"level\":25},\"tasks\":[{\"taskID\":1,\"progress\":10},{\"taskID\":102,\"progress\":1}]}]";
            // The same snapshot is sent twice to show that the hint for quest 1 is not stored
            // twice.
            game.Run(snapshot);
            game.Run(snapshot);
            game.Run("click UIRoot/HallFrame/BtnTaskListener");
            game.Run("click " + Row(game, "初出茅庐"));
            // Only the server's finished flag brings the award popup, with bonus type 2 and count
            // 1000. It also puts the marker out.
            game.Run("push TaskAddOrUpdate [[{\"taskID\":1,\"progress\":10,\"finished\":true}]]");
            Assert.Contains("AwardHintFrame.ActiveFrame: title=恭喜获得, bonus types=2, counts=1000,", TestGame.Log);
            Assert.False(marker.activeSelf);

            // Tasks 2 and 3 both reach their targets, which lights the marker.
            game.Run("push TaskAddOrUpdate [[{\"taskID\":2,\"progress\":5},{\"taskID\":3,\"progress\":10}]]");
            Assert.True(marker.activeSelf);
            // A removed task takes its marker; the other claimable quest keeps it lit.
            game.Run("push RemoveTask [[2]]");
            Assert.False(App.HintManager.ContainsFinishTaskHint(2));
            Assert.True(marker.activeSelf);
            // A daily reset leaves nothing to claim.
            game.Run("push TaskAddOrUpdate [[{\"taskID\":3},{\"taskID\":102}]]");
            Assert.False(marker.activeSelf);
            Assert.False(App.HintManager.ContainsFinishActivityHint(102));
            // A snapshot that drops a claimable quest takes its marker too.
            game.Run("push TaskAddOrUpdate [[{\"taskID\":3,\"progress\":10}]]");
            game.Run("push FullPlayer [{\"player\":{\"uid\":100001,\"level\":25},\"tasks\":[]}]");
            Assert.False(marker.activeSelf);
        }
    }

    [Fact]
    public void DailyTabAppliesVipAndShowsOneTimedEventByTimeOfDay()
    {
        using (TestGame game = new TestGame())
        {
            // The start of today in local time, in Unix milliseconds.
            long today = new DateTimeOffset(DateTime.Today).ToUnixTimeMilliseconds();
            // 86399000 ms is 23:59:59, the last second of today.
            long lastSecond = today + 86399000;
            // 201 started first but ended at midnight, 202 is open all day, 203 opens last; 105 is
            // for VIP 0 only (the player is VIP 2), 101 has been claimed.
            game.Run("push TaskAddOrUpdate [[" + Timed(201, today - 86400000, today) + "," + Timed(202, today, lastSecond) + ","
                + Timed(203, lastSecond, lastSecond) + ",{\"taskID\":105},{\"taskID\":101,\"progress\":3,\"finished\":true}]]");
            game.Run("click UIRoot/HallFrame/BtnDailyListener");
            Assert.Equal("查收邮件|VIP每日礼包|晚间盛宴", Titles(game));
            game.Run("click " + Row(game, "晚间盛宴"));
            // Clicking 晚间盛宴 sends taskReward(202), which shows the shown timed row is task 202.
            Assert.Equal("server got taskReward(202)", game.Request("taskReward").Text);

            // Not open yet: shown with its text, not claimable.
            game.Run("push TaskAddOrUpdate [[" + Timed(202, lastSecond, lastSecond) + "]]");
            Assert.Equal("未到领取时间", game.Text(Row(game, "晚间盛宴") + "/CompletCountLabel"));
            Assert.False(game.Find(Row(game, "晚间盛宴") + "/CompletObj").activeInHierarchy);
        }
    }

    [Fact]
    public void GoButtonsOpenTheStageScreenAndTheMailbox()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("push TaskAddOrUpdate [[{\"taskID\":102},{\"taskID\":103}]]");
            game.Run("click UIRoot/HallFrame/BtnDailyListener");
            game.Run("click " + Row(game, "精英挑战") + "/BtnGoListener");
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.STAGE_INFO_FRAME));
            // The stage screen is opened with stage id -1.
            Assert.Contains("StageInfoFrame.PointStageId: -1", TestGame.Log);
            game.Run("click UIRoot/HallFrame/BtnDailyListener");
            // The daily tab is opened again before the mail row is looked up and clicked.
            game.Run("click " + Row(game, "查收邮件") + "/BtnGoListener");
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.EMAIL_FRAME));
        }
    }

    private static string Timed(int id, long start, long end)
    {
        // The times are written as JSON numbers in milliseconds.
        return "{\"taskID\":" + id + ",\"startTime\":" + start + ",\"endTime\":" + end + "}";
    }

    // The rows' titles in the order the list shows them.
    private static string Titles(TestGame game)
    {
        List<string> titles = new List<string>();
        foreach (string line in game.Show(Grid).Split('\n'))
        {
            // The marker is 27 characters long, up to and including the opening quote.
            int at = line.IndexOf("/TitleContentLabel  label \"");
            if (at > 0)
            {
                // The Substring length is line.Length - at - 28, which drops the closing quote as
                // in the mailbox helper.
                titles.Add(line.Substring(at + 27, line.Length - at - 28));
            }
        }
        return string.Join("|", titles);
    }

    private static string Row(TestGame game, string title)
    {
        foreach (string line in game.Show(Grid).Split('\n'))
        {
            if (line.EndsWith("/TitleContentLabel  label \"" + title + "\""))
            {
                // The row's own path is returned. Clicking it claims the row, and appending
                // "/BtnGoListener" reaches its Go button.
                return line.Substring(0, line.IndexOf("/TitleContentLabel"));
            }
        }
        return null;
    }
}
