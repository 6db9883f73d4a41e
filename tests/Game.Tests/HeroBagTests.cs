/*
 * Drives the hero bag screen through TestGame commands and checks what it renders: grid order,
 * stone counts, tab filtering, and the requests a click sends. Each test builds its own TestGame
 * in a using block and opens the bag from the hall before asserting on paths under the Bag prefix.
 * The order checks go through AssertInOrder, which looks at positions in the text that game.Show
 * returns.
 */
using UnityEngine;
using Xunit;

public class HeroBagTests
{
    /// <summary>
    /// Every bag path is built from this prefix, so a renamed frame root needs changing here only.
    /// </summary>
    private const string Bag = "UIRoot/HeroBagFrame/";

    [Fact]
    public void OwnedAndLockedHeroesAreSortedIntoTheirGridsAndTabsFilterByRow()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/BtnHeroListener");
            // Owned heroes by level, then 诸葛亮 whose 50 stones let him be summoned, ahead of them.
            AssertInOrder(game.Show(Bag + "OpenGGrid"), "诸葛亮", "关羽", "张飞", "赵云");
            Assert.Equal("可召唤", game.Text(Bag + "OpenGGrid/0/FlagLab"));
            // Locked heroes nearer to unlocking come first.
            AssertInOrder(game.Show(Bag + "UnOpenGGrid"), "貂蝉", "黄忠");
            // The locked rows are named by the numbers the grid gives them, so these paths break
            // if that naming changes.
            Assert.Equal("12 / 30", game.Text(Bag + "UnOpenGGrid/99999987/FlagLab"));
            Assert.Equal(82f, game.Find(Bag + "UnOpenGGrid/99999987/FlagBar").transform.localScale.x);
            Assert.Equal("0 / 20", game.Text(Bag + "UnOpenGGrid/99999999/FlagLab"));

            // Tab 3 filters both grids at once: 诸葛亮 and 貂蝉 stay, while 关羽 and 黄忠 from other rows
            // disappear.
            game.Run("click " + Bag + "RowTabCheckbox3");
            string backRow = game.Show("UIRoot/HeroBagFrame");
            Assert.Contains("诸葛亮", backRow);
            Assert.Contains("貂蝉", backRow);
            Assert.DoesNotContain("关羽", backRow);
            Assert.DoesNotContain("黄忠", backRow);

            // Tab 0 brings 黄忠 back, and switching to tab 3 again hides him again, so a filter is
            // not kept once another tab is chosen.
            game.Run("click " + Bag + "RowTabCheckbox0");
            Assert.Contains("黄忠", game.Show("UIRoot/HeroBagFrame"));
            game.Run("click " + Bag + "RowTabCheckbox3");
            Assert.DoesNotContain("黄忠", game.Show("UIRoot/HeroBagFrame"));
        }
    }

    [Fact]
    public void EnoughStonesUnlockTheHeroAndOneShortOpensTheHint()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("click UIRoot/HallFrame/BtnHeroListener");
            // Cell 0 is 诸葛亮, already shown as summonable, and a click on it must send heroUnlock
            // with 1009 as its first argument.
            game.Run("click " + Bag + "OpenGGrid/0/Listener");
            Assert.Equal(1009, game.Request("heroUnlock").Args[0]);

            // The push sets stone 2009 to 49, one short of the 50 needed, so the next click must
            // open the hint and send nothing.
            game.Run("push ItemAddOrUpdate [[{\"uid\":20002,\"itemID\":2009,\"itemCount\":49}]]");
            game.Run("click " + Bag + "UnOpenGGrid/99999950/Listener");
            Assert.Null(game.Request("heroUnlock"));
            Assert.Equal("诸葛亮", game.Text("UIRoot/HeroHintFrame/NameLabel"));
            // The held count is wrapped in NGUI red colour markup because 49 is below 50.
            Assert.Equal("[96afd2]([ff0000]49[-]/50)", game.Text("UIRoot/HeroHintFrame/CountLabel"));
            // Stone 2009 drops in four stages; the hint has room for the first three.
            Assert.Equal("黄巾之乱", game.Text("UIRoot/HeroHintFrame/PVEHintScript0/NameLabel"));
            Assert.Equal("虎牢关", game.Text("UIRoot/HeroHintFrame/PVEHintScript1/NameLabel"));
            Assert.Equal("桃园结义（精英）", game.Text("UIRoot/HeroHintFrame/PVEHintScript2/NameLabel"));
            // With no item the popup counts none held.
            HeroHintFrame.ActiveFrame("诸葛亮", null, 50);
            game.Run("tick");
            Assert.Equal("[96afd2]([ff0000]0[-]/50)", game.Text("UIRoot/HeroHintFrame/CountLabel"));
        }
    }

    /// <summary>
    /// Each part's first IndexOf must exceed the one before it. A missing part gives -1, and that
    /// always fails because last starts at -1. The first part found at index 0 passes, since 0 &gt;
    /// -1.
    /// </summary>
    private static void AssertInOrder(string text, params string[] parts)
    {
        int last = -1;
        foreach (string part in parts)
        {
            int index = text.IndexOf(part);
            Assert.True(index > last, part + " out of order in:\n" + text);
            last = index;
        }
    }
}
