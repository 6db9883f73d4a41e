/*
 * Checks that the start-up snapshot fills the player model and the hall, with chat open and the
 * connecting screen gone.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void SnapshotFillsTheModelAndTheHallShowsThePlayer()
    {
        using (TestGame game = new TestGame())
        {
            Assert.Equal(25, App.Prop.Player.Level);
            Assert.Equal("刘备", game.Text("UIRoot/HallFrame/PlayerNameLabel"));
            Assert.Equal("52000", game.Text("UIRoot/HallFrame/CoinLabel"));
            // Chat is open and the connecting screen closed once the snapshot has loaded.
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.CHATROOM_FRAME));
            Assert.Null(App.UI.GetActivedFrame(FrameID.CONNECTING_FRAME));
        }
    }
}
