/*
 * Checks the link to the server both ways. Clicks must send the right calls with the right
 * arguments, answers must fill the model, overloaded pushes must reach their own form, and losing
 * the connection must be logged.
 */
using Xunit;

public class RpcTests
{
    [Fact]
    public void ClicksReachTheServerAndItsAnswerTheModel()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/PanGuildListener");
            // Opening the guild panel sends getGuildList with no arguments.
            Assert.Empty(game.Request("getGuildList").Args);
            game.Run("type UIRoot/ChatRoomFrame/Input 大家好");
            game.Run("click UIRoot/ChatRoomFrame/BtnSendListener");
            // Chat is sent with channel 0 and the typed text.
            Assert.Equal(new object[] { 0, "大家好" }, game.Request("SendChatMessage").Args);
            // The answer's second array lists the applied guild uids, so guild 6 reads as applied.
            game.Run("push getGuildList [[{\"uid\":5,\"name\":\"Wolves\"},{\"uid\":6,\"name\":\"Bears\"}],[6]]");
            Assert.Equal(2, App.Prop.Guild.Guilds.Count);
            Assert.True(App.Prop.Guild.IsGuildApply(6));
        }
    }

    // Each form of the overloaded TeamAddOrUpdate has its own name on the wire.
    [Fact]
    public void OverloadedPushesReachTheirOwnForm()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("open ARENA_FRAME");
            game.Run("push TeamAddOrUpdateByHeroIds [3,[10001,10002]]");
            Assert.Contains("ArenaFrame.RefreshTeam", TestGame.Log);
            // The list form's hero entries update the hero model, here setting LastBossTime to
            // 777.
            game.Run("push TeamAddOrUpdate [[{\"teamID\":10,\"heros\":[{\"uid\":10002,\"lastBossTime\":777}]}]]");
            Assert.Equal(777, App.Prop.GetHeroByUID(10002).LastBossTime);
        }
    }

    [Fact]
    public void LostConnectionIsLogged()
    {
        using (TestGame game = new TestGame())
        {
            // After the server stops, five ticks are enough for the loss to be logged, and the
            // hall stays open.
            game.Server.Stop();
            game.Run("tick 5");
            Assert.Contains("connection to the server lost", TestGame.Log);
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.HALL_FRAME));
        }
    }
}
