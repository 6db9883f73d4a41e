/*
 * Checks model rules without going through the UI. These are guild lookups and member activity,
 * the unread-mail flag and its hall marker, and shop open state. The Guild and Shop helpers build
 * the bare wraps the tests feed in.
 */
using Xunit;

public class ModelRuleTests
{
    [Fact]
    public void GuildMembershipApplicationsAndActivity()
    {
        using (TestGame game = new TestGame())
        {
            GuildMemberWrap me = new GuildMemberWrap();
            me.playerUID = App.Prop.Player.UID;
            me.position = 1;
            // Guild 4 has no members. Guild 5 holds the player, at position 1, beside a blank
            // member.
            GuildWrap applied = Guild(4, new GuildMemberWrap[0]);
            GuildWrap mine = Guild(5, new GuildMemberWrap[] { new GuildMemberWrap(), me });
            GuildProp guild = App.Prop.Guild;
            // The second array lists the guild uids the player has applied to, so only 4 counts as
            // applied.
            guild.SetGuildWraps(new GuildWrap[] { applied, mine }, new long[] { 4 });
            Assert.True(guild.IsGuildApply(4));
            Assert.False(guild.IsGuildApply(5));
            // Without guild status the player's guild is not looked up.
            App.Prop.Player.GuildUID = 5;
            Assert.Null(guild.MyGuild);
            // Once GuildStatus is true, MyGuild is found by GuildUID 5, and MeInGuild is the
            // player's own member entry.
            App.Prop.Player.GuildStatus = true;
            Assert.Same(mine, guild.MyGuild);
            Assert.Same(me, guild.MeInGuild);
            // The guild is replaced with a copy that lacks the player. ForceUpdateMyGuild makes
            // the new lookup take effect, leaving MeInGuild null.
            guild.SetGuildWraps(new GuildWrap[] { Guild(5, new GuildMemberWrap[0]) }, new long[0]);
            guild.ForceUpdateMyGuild();
            Assert.Null(guild.MeInGuild);

            // With 7 the sum covers all three entries: 3 + 5 + 2 = 10. With 2 it covers only the
            // first two: 3 + 5 = 8.
            me.activity = new int[] { 3, 5, 2 };
            Assert.Equal(10, GuildProp.CalcMemberActivity(me, 7));
            Assert.Equal(8, GuildProp.CalcMemberActivity(me, 2));
        }
    }

    [Fact]
    public void MailMarkerFollowsTheUnreadMails()
    {
        using (TestGame game = new TestGame())
        {
            UnityEngine.GameObject marker = game.Find("UIRoot/HallFrame/HintMailSprite");
            Assert.True(App.Prop.HasUnreadMail);
            Assert.True(marker.activeSelf);
            foreach (MailProp mail in App.Prop.Mails)
            {
                // Opening every mail clears HasUnreadMail at once, but the marker keeps its state
                // until RefreshMailState runs.
                mail.IsOpened = true;
            }
            Assert.False(App.Prop.HasUnreadMail);
            App.Prop.RefreshMailState();
            Assert.False(marker.activeSelf);
        }
    }

    [Fact]
    public void ShopIsOpenOnlyAfterAStateSaysSo()
    {
        // A fresh PropManager has no shop states, so every shop reads as closed.
        PropManager prop = new PropManager();
        Assert.False(prop.IsShopOpened(ShopProp.ShopType.goblin));
        // A state that says closed keeps goblin closed, and it does not affect black.
        prop.ShopStateUpdate(Shop(ShopProp.ShopType.goblin, false));
        prop.ShopStateUpdate(Shop(ShopProp.ShopType.black, true));
        Assert.False(prop.IsShopOpened(ShopProp.ShopType.goblin));
        Assert.True(prop.IsShopOpened(ShopProp.ShopType.black));
        prop.ShopStateUpdate(Shop(ShopProp.ShopType.goblin, true));
        Assert.True(prop.IsShopOpened(ShopProp.ShopType.goblin));
    }

    private static GuildWrap Guild(long uid, GuildMemberWrap[] members)
    {
        GuildWrap wrap = new GuildWrap();
        wrap.uid = uid;
        wrap.guildMemberWraps = members;
        return wrap;
    }

    private static ShopWrap Shop(ShopProp.ShopType type, bool opened)
    {
        ShopWrap wrap = new ShopWrap();
        // The shop id is the enum's integer value, and goods is given as an empty array rather
        // than left null.
        wrap.shopID = (int)type;
        wrap.opened = opened;
        wrap.goods = new CommodityWrap[0];
        return wrap;
    }
}
