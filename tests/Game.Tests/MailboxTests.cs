/*
 * Drives the mailbox from the hall and checks the list order, the letter view and the hall's
 * unread marker. It covers reading, claiming attachments and server pushes that add or remove
 * mail. Titles and Row read the text from game.Show: Titles gives the order the list shows, and
 * Row gives the path of the row with a given title so it can be clicked.
 */
using System.Collections.Generic;
using Xunit;

public class MailboxTests
{
    /// <summary>
    /// The list rows live under this path, and both helpers read only this subtree.
    /// </summary>
    private const string Letters = "UIRoot/EmailFrame/letterFrame/gridParent";
    private const string Paper = "UIRoot/EmailFrame/paperFrame/";

    [Fact]
    public void ReadingALetterListsItsAttachmentsAndClosingItClaimsThem()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/PanMailboxListener");
            Assert.Equal("欢迎主公|系统补偿|公告|竞技场奖励", Titles(game));

            // "/uiEvent" is the row's click target, appended to the path Row returns.
            game.Run("click " + Row(game, "系统补偿") + "/uiEvent");
            Assert.Equal("服务器维护补偿，请查收附件。", game.Text(Paper + "labelText"));
            // A letter with attachments labels its close button 领取附件, where a plain letter shows
            // 关闭.
            Assert.Equal("领取附件", game.Text(Paper + "labelClose"));
            // Coin-type rewards go in gridCrossNums and items in gridSmallNums, each with an "xN"
            // count label.
            string rewards = game.Show(Paper + "gridCrossNums");
            Assert.Contains("sprite=tubiao_jinbi", rewards);
            Assert.Contains("label \"x5000\"", rewards);
            Assert.Contains("label \"x50\"", rewards);
            string items = game.Show(Paper + "gridSmallNums");
            Assert.Contains("texture=item_4001", items);
            Assert.Contains("label \"x5\"", items);
            // Opening the letter marks it opened in the model straight away.
            Assert.True(App.Prop.GetMailByID(30001).IsOpened);

            // Closing a letter with attachments sends mailGetAwards for it and moves it to the end
            // of the list.
            game.Run("click " + Paper + "buttonClose");
            Assert.Equal("server got mailGetAwards(30001)", game.Request("mailGetAwards").Text);
            Assert.Equal("欢迎主公|公告|竞技场奖励|系统补偿", Titles(game));
        }
    }

    [Fact]
    public void MailPushesChangeTheListAndTheHallHint()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/PanMailboxListener");
            // One MailRemove push drops both uids at once.
            game.Run("push MailRemove [[30001, 30004]]");
            Assert.Equal("欢迎主公|竞技场奖励", Titles(game));
            // 欢迎主公 is still unread, so the hall marker stays lit.
            Assert.True(MailHint(game));

            // Reading the last unread mail clears the hint.
            game.Run("click " + Row(game, "欢迎主公") + "/uiEvent");
            Assert.Equal("关闭", game.Text(Paper + "labelClose"));
            Assert.False(MailHint(game));
            game.Run("click " + Paper + "buttonClose");

            // The new mail goes to the top, and the now-read 欢迎主公 drops below 竞技场奖励.
            game.Run("push MailAdd [[{\"uid\":30009,\"title\":\"新邮件\",\"from\":\"系统\",\"content\":\"x\",\"sendTime\":1797200000000}]]");
            Assert.Equal("新邮件|竞技场奖励|欢迎主公", Titles(game));
            Assert.True(MailHint(game));
            // Removing the only unread mail turns the marker off without any read action.
            game.Run("push MailRemove [[30009]]");
            Assert.Equal("竞技场奖励|欢迎主公", Titles(game));
            Assert.False(MailHint(game));
        }
    }

    [Fact]
    public void FourItemsTakeOneRowOfTheAttachmentBox()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/PanMailboxListener");
            game.Run("push MailAdd [[{\"uid\":30009,\"title\":\"四件\",\"itemIDs\":[4001,4002,4003,5001],\"itemCounts\":[1,1,1,1]}]]");
            game.Run("click " + Row(game, "四件") + "/uiEvent");
            // 70 for the box's title, then one row for four items at four a line.
            float cell = game.Find(Paper + "gridSmallNums").GetComponent<UIGrid>().cellHeight;
            Assert.Equal(70 + cell, game.Find(Paper + "labelAttachBg").transform.localScale.y);
        }
    }

    private static bool MailHint(TestGame game)
    {
        // activeInHierarchy is used, so a hidden parent also counts as no hint.
        return game.Find("UIRoot/HallFrame/HintMailSprite").activeInHierarchy;
    }

    // The letters' titles in the order the list shows them.
    private static string Titles(TestGame game)
    {
        List<string> titles = new List<string>();
        foreach (string line in game.Show(Letters).Split('\n'))
        {
            // The marker is 20 characters long, up to and including the opening quote.
            int at = line.IndexOf("/labelTitle  label \"");
            // The check is at > 0, not >= 0, so a line that starts with the marker has no path and
            // is skipped.
            if (at > 0)
            {
                // For example, with "a/labelTitle  label \"X\"", at = 1 and the length is 23, so
                // Substring(21, 1) gives "X". The trailing quote is left out.
                titles.Add(line.Substring(at + 20, line.Length - at - 21));
            }
        }
        return string.Join("|", titles);
    }

    private static string Row(TestGame game, string title)
    {
        foreach (string line in game.Show(Letters).Split('\n'))
        {
            if (line.EndsWith("/labelTitle  label \"" + title + "\""))
            {
                // The result is null when no title matches, so the caller's click path becomes
                // "null/uiEvent"-style text.
                return line.Substring(0, line.IndexOf("/labelTitle"));
            }
        }
        return null;
    }
}
