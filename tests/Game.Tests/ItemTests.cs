/*
 * Checks the item screens. The compose hint shows a fragment's counts and cost, and either sends
 * itemSynthesis or refuses when coins run short. The garbage sale screen totals its coins and
 * sends one itemSale per item. Each test opens its frame through a TestGame command and reads
 * labels by path.
 */
using Xunit;

public class ItemTests
{
    private const string Compose = "UIRoot/ComposeHintFrame/";

    [Fact]
    public void ComposeHintShowsTheFragmentAndConfirmSendsSynthesis()
    {
        using (TestGame game = new TestGame())
        {
            // Fragment 4001 is held 7 times against the 5 needed, so nothing blocks the compose.
            game.Run("open ComposeHintFrame 4001");
            Assert.Equal("[f0dcbe]青铜剑碎片", game.Text(Compose + "NameLabel"));
            // With enough held, both parts of the count use the same colour.
            Assert.Equal("[96afd2]7[-][96afd2]/5", game.Text(Compose + "FragCountLabel"));
            Assert.Equal("[96afd2]青铜剑", game.Text(Compose + "EquipNameLabel"));
            Assert.Equal("[19f5ff]500", game.Text(Compose + "CostLabLabel"));
            // The state line is hidden (alpha 0) when the compose is allowed.
            Assert.Equal(0f, game.Find(Compose + "StateDescLabel").GetComponent<UILabel>().alpha);

            // Confirming sends itemSynthesis with 3001, the id of what is made, and not the
            // fragment id.
            game.Run("click " + Compose + "BtnConfrimCompseListener");
            Assert.Equal(3001, game.Request("itemSynthesis").Args[0]);
        }
    }

    [Fact]
    public void ComposeWithTooFewCoinsIsRefused()
    {
        using (TestGame game = new TestGame())
        {
            // The player is re-parsed with 799 coins, one short of the 800 this compose costs.
            PlayerWrap poor = new PlayerWrap();
            poor.coin = 799;
            App.Prop.Player.Parse(poor);
            // 4002 mixes into 3004: 8 fragments wanted, 3 held, 800 coins.
            game.Run("open ComposeHintFrame 4002");
            // With 3 held of 8, the held part switches to the [dc0000] colour.
            Assert.Equal("[dc0000]3[-][96afd2]/8", game.Text(Compose + "FragCountLabel"));
            // The state line becomes visible (alpha 1) because the compose is blocked.
            Assert.Equal(1f, game.Find(Compose + "StateDescLabel").GetComponent<UILabel>().alpha);

            // Confirming while short of coins sends no request and shows 金币不足 instead.
            game.Run("click " + Compose + "BtnConfrimCompseListener");
            Assert.Null(game.Request("itemSynthesis"));
            Assert.Equal("金币不足", game.Text("UIRoot/MsgFrame/ContentLabel"));
        }
    }

    [Fact]
    public void GarbageSaleShowsTheTotalAndSellsEachItem()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("open GarbageSaleFrame");
            Assert.Equal("5", game.Text("UIRoot/GarbageSaleFrame/GarbageItemListener0/CountLabel"));
            Assert.Equal("1", game.Text("UIRoot/GarbageSaleFrame/GarbageItemListener2/CountLabel"));
            // 5 x 10 + 2 x 25 + 1 x 50 coins.
            Assert.Equal("150", game.Text("UIRoot/GarbageSaleFrame/CoinGetLabel"));

            // OK sends one itemSale per row, in row order with id and count, then closes the
            // frame.
            game.Run("click UIRoot/GarbageSaleFrame/BtnOKListener");
            Assert.Equal(new object[] { 6001, 5 }, game.Request("itemSale").Args);
            Assert.Equal(new object[] { 6002, 2 }, game.Request("itemSale").Args);
            Assert.Equal(new object[] { 6003, 1 }, game.Request("itemSale").Args);
            Assert.Null(App.UI.GetActivedFrame(FrameID.GARBAGE_SALE_FRAME));
        }
    }
}
