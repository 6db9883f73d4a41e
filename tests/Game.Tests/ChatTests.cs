/*
 * Drives the chat frame through TestGame path commands: press, click, type, and push for a server
 * message with JSON arguments. It then checks what was sent through Request, which these tests
 * read oldest first, and what is shown through Find and Text. One test covers sending and fetching
 * and filtering per channel. The other covers refused input and the diamond question.
 */
using System;
using Xunit;

public class ChatTests
{
    private const string Chat = "UIRoot/ChatRoomFrame/";

    [Fact]
    public void MessagesAreSentAndChannelsFetchedAndShown()
    {
        using (TestGame game = new TestGame())
        {
            // A press down and then up on the talk button opens the chat frame.
            game.Run("press " + Chat + "BtnTalkListener down");
            game.Run("press " + Chat + "BtnTalkListener up");
            // The first tab starts checked, which fetches channel 0; opening asks again while no answer came.
            Assert.Equal("server got GetChatMessages(0)", game.Request("GetChatMessages").Text);
            Assert.Equal("server got GetChatMessages(0)", game.Request("GetChatMessages").Text);
            Send(game, "大家好");
            Assert.Equal("server got SendChatMessage(0, \"大家好\")", game.Request("SendChatMessage").Text);
            Assert.Equal("", game.Find(Chat + "Input").GetComponent<UIInput>().text);

            game.Run("click " + Chat + "RowTabCheckbox2");
            Assert.Equal("server got GetChatMessages(2)", game.Request("GetChatMessages").Text);
            // One push brings a message on channel 2 and one on channel 0. Only the channel 2
            // message becomes a row, so the grid holds a single child; the channel 0 message is
            // kept for its own tab.
            game.Run("push AddChatMsg [[{\"channelId\":2,\"content\":\"hi all\",\"name\":\"曹操\",\"lv\":30,\"time\":1797206500000},"
                + "{\"channelId\":0,\"content\":\"other\",\"name\":\"孙权\",\"lv\":3,\"time\":1797206500000}]]");
            Assert.True(game.Find(Chat + "DragPanelContent").activeSelf);
            Assert.Equal(1, game.Find(Chat + "GridGrid").transform.childCount);
            Assert.Equal("曹操", game.Text(Chat + "GridGrid/0000000000/NameLabel"));
            Assert.Equal("hi all", game.Text(Chat + "GridGrid/0000000000/ContentLabel"));

            // Channel 0 got its messages by the push, so going back shows them without a fetch.
            game.Run("click " + Chat + "RowTabCheckbox0");
            Assert.Equal("孙权", game.Text(Chat + "GridGrid/0000000000/NameLabel"));
            Assert.Null(game.Request("GetChatMessages"));
            game.Run("click " + Chat + "RowTabCheckbox2");
            Assert.Equal("曹操", game.Text(Chat + "GridGrid/0000000000/NameLabel"));
            game.Run("click " + Chat + "RowTabCheckbox0");

            // Messages of another channel add no rows here, so the list does not scroll for them.
            game.Run("push AddChatMsg [[{},{},{},{},{}]]");
            // The five pushed messages carry no channelId. The position is read only after them,
            // so the comparison covers only the channel 2 push.
            float y = game.Find(Chat + "DragPanel").transform.localPosition.y;
            game.Run("push AddChatMsg [[{\"channelId\":2},{\"channelId\":2}]]");
            Assert.Equal(y, game.Find(Chat + "DragPanel").transform.localPosition.y);
        }
    }

    [Fact]
    public void RefusedMessagesAreNotSentAndPaidOnesAskFirst()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click " + Chat + "BtnSendListener");
            AssertMessage(game, "请输入聊天内容");
            // 41 characters is one over the limit. Exactly 40 is sent further down and must go
            // out.
            Send(game, new string('a', 41));
            AssertMessage(game, "聊天内容不能超过40个字");
            // The filtered word matches in mixed case, and the refused text stays in the input.
            Send(game, "你好FuCk");
            AssertMessage(game, "聊天内容含有敏感词，请修改后再发送");
            Assert.Equal("你好FuCk", game.Find(Chat + "Input").GetComponent<UIInput>().text);
            Send(game, new string('a', 40));
            // The oldest request sent is this one: none of the refused messages went out.
            Assert.Equal(new string('a', 40), game.Request("SendChatMessage").Args[1]);

            // The free messages are used up: the diamond question comes first.
            PlayerWrap player = new PlayerWrap();
            player.chatCount = 10;
            App.Prop.Player.Parse(player);
            Send(game, "再来");
            Assert.Equal("Your free chat times has been consumed out ，would you cost 2 diamond to send this message?",
                game.Text("UIRoot/MsgFrame/ContentLabel"));
            // No sends nothing. Clicking send again, with the text still typed, asks again, and
            // Yes sends it.
            game.Run("click UIRoot/MsgFrame/BtnNoListener");
            game.Run("click " + Chat + "BtnSendListener");
            game.Run("click UIRoot/MsgFrame/BtnYesListener");
            Assert.Equal("server got SendChatMessage(0, \"再来\")", game.Request("SendChatMessage").Text);
            // Only two sends reached the server, the 40-character one and 再来, so nothing refused
            // or declined went out.
            Assert.Equal(2, Array.FindAll(game.Server.Received, r => r.Name == "SendChatMessage").Length);
        }
    }

    private static void Send(TestGame game, string text)
    {
        game.Run("type " + Chat + "Input " + text);
        game.Run("click " + Chat + "BtnSendListener");
    }

    private static void AssertMessage(TestGame game, string text)
    {
        Assert.Equal(text, game.Text("UIRoot/MsgFrame/ContentLabel"));
        game.Run("click UIRoot/MsgFrame/BtnOKListener");
    }
}
