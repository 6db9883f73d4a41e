/*
 * Sends server pushes to a running TestGame and checks the effects. These are model changes,
 * frames that open or close, requests sent back, and lines written to TestGame.Log by the screens
 * that take the push. The Push helper turns single quotes into double quotes so the payloads can
 * be written without escaping. It can also require a logged substring.
 */
using Xunit;

public class PushTests
{
    [Fact]
    public void HeroItemAndStagePushes()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("open RUNESTONE_FRAME");
            // The first hero push adds uid 10001 at star 3 and a second hero, 10009, with id 1009.
            Push(game, "HeroAddOrUpdate [[{'uid':10001,'hero_id':1001,'hero_exp':19500,'star':3,'grade':1},{'uid':10009,'hero_id':1009}]]", "RunestoneFrame.PlayAttrAdd: HP_MAX+");
            // The same hero with a rune set: the screen shows the rune's stats at its level.
            Push(game, "HeroAddOrUpdate [[{'uid':10001,'hero_id':1001,'hero_exp':19500,'star':3,'grade':1,'runeWraps':[{'runeID':7001,'level':2}]}]]", "RunestoneFrame.PlayAttrAdd: ATTACK+15");
            Assert.Equal(3, App.Prop.GetHeroByUID(10001).Star);
            Assert.Equal(1009, App.Prop.GetHeroByUID(10009).ID);
            game.Run("open EQUIP_HINT_FRAME");
            // Stone 2017 is the one the open equip hint reports as mixable.
            Push(game, "ItemAddOrUpdate [[{'itemID':2001,'itemCount':3},{'itemID':2017,'itemCount':2}]]", "EquipHintFrame.PlayMix: item=2017");
            Assert.Equal(3, App.Prop.GetItemByID(2001).Count);
            // The stage map is refilled though it is not open.
            Push(game, "PVEAddOrUpdate [[{'pveID':103,'star':2}]]", "StageInfoFrame.RefillIconAndRefesh");
            Assert.Equal(2, App.Prop.GetPVEByID(103).Star);
        }
    }

    [Fact]
    public void BossTeamCampAndCampBonusPushes()
    {
        using (TestGame game = new TestGame())
        {
            // LockBossTeam is cleared first, so the logged True shows the push set it.
            TeamFrame.LockBossTeam = false;
            HallFrame.ActiveFrame(new FrameData(FrameID.TEAM_FRAME));
            Push(game, "TeamAddOrUpdate [[{'teamID':7,'heros':[{'uid':10001}]}]]", "LockBossTeam: True");
            // After a boss team update, the team frame is closed.
            Assert.Null(App.UI.GetActivedFrame(FrameID.TEAM_FRAME));
            // Only the form with many camp teams resets every hero's camp HP and energy.
            Push(game, "HeroAddOrUpdate [[{'uid':10001,'hero_id':1001,'campHP':0.5,'campEP':0.3}]]");
            // The single-camp form leaves campHP at 0.5.
            Push(game, "CampTeamAddOrUpdateSingle [{'campID':2}]");
            HeroProp hero = App.Prop.GetHeroByUID(10001);
            Assert.Equal(0.5, hero.CampHPRate);
            // The list form resets camp HP to 1 and energy to 0.
            Push(game, "CampTeamAddOrUpdate [[{'campID':1,'name':'黄巾'}]]");
            Assert.Equal(1, hero.CampHPRate);
            Assert.Equal(0, hero.CampEPRate);
            // GetBounds for camp 1 shows hero 1001, marks the camp's bonus gotten, and opens the
            // award hint. That hint uses text 2400 as its title, with empty bonus types and counts
            // and the item 4001.
            Push(game, "GetBounds [1,{'heroIDs':[1001],'itemIDs':[4001]}]", "ShowHero: hero 1001");
            Assert.True(App.Prop.GetCampTeamByID(1).BonusGotten);
            Assert.Contains("title=" + TextConfig.dic[2400].value + ", bonus types=, counts=, items=4001", TestGame.Log);
        }
    }

    [Fact]
    public void ShopTreasureNewsAndActivityPushes()
    {
        using (TestGame game = new TestGame())
        {
            // The first ShopUpdate opens shop 2, and the hall shows its configured name.
            Push(game, "ShopUpdate [[{'shopID':2,'opened':true}]]");
            Assert.Equal(ShopConfig.dic[2].name, game.Text("UIRoot/HallFrame/UnlockLabLabel"));
            // The goblin shop was open already, so the black market is the one announced.
            Push(game, "ShopUpdate [[{'shopID':2,'opened':true},{'shopID':3,'opened':true}]]");
            Assert.Equal(ShopConfig.dic[3].name, game.Text("UIRoot/HallFrame/UnlockLabLabel"));
            game.Run("open TREASURE_FRAME");
            Push(game, "TreasureResult [{'awardTypes':[2],'awardCounts':[100]}]", "ShowResult: award types=2, counts=100");
            Push(game, "AddNewsTickerMsg [[{'content':'甲'},{'content':'乙'}]]");
            // Ticker messages are joined with four spaces.
            Assert.Equal("甲    乙", game.Text("UIRoot/HallFrame/NewsTickerLabel"));
            Push(game, "ActiveSystemList [[{'actId':3,'dropRate':2}]]");
            Assert.Equal(2, App.Prop.ActSysWraps[0].dropRate);
        }
    }

    [Fact]
    public void ArenaAndBattlePushes()
    {
        using (TestGame game = new TestGame())
        {
            // An unknown pveID is logged and no battle is started.
            Push(game, "Start [999,[],{}]", "invalid pveID on battle start, pveID=999");
            Assert.DoesNotContain("StartBattle", TestGame.Log);
            game.Run("open ARENA_FRAME");
            Push(game, "ArenaChallengeTeams [[{'uid':7,'rank':3}]]", "RefeshChallengeTeams: rank 3 (uid 7");
            // maxRank 40 becomes ArenaRankTop, and the push leads the client to request
            // pvpChallengeTeams.
            Push(game, "ArenaCreateTeam [{'uid':99,'rank':50,'maxRank':40}]");
            Assert.Equal(40, App.Prop.Player.ArenaRankTop);
            Assert.NotNull(game.Request("pvpChallengeTeams"));
            // The battle's report is kept and the one named is dropped.
            Push(game, "AddReport [{'uid':501},0]");
            Push(game, "PlayBattle [{'info':{'uid':502,'leftTeam':{'heros':[{'hero_id':1001}]},'rightTeam':{'heros':[{'hero_id':1005}]}}},501,true]",
                "arena report uid=502, left heroes=1001, right heroes=1005, replay=True");
            // Only report 502 remains after the PlayBattle that names 501.
            Assert.Equal(502, Assert.Single(App.Prop.PVPReports).uid);
            Push(game, "Start [101,[{'uid':10001,'hero_id':1001}],{}]", "stage 101, units=1, heroes=1001");
            Push(game, "CampBattleStart [[{'hero_id':1001}],{'campID':1,'heros':[{'hero_id':1009}]}]", "camp 1 (), heroes=1001, enemies=1009");
        }
    }

    [Fact]
    public void BossPushes()
    {
        using (TestGame game = new TestGame())
        {
            // A boss info push opens the boss frame and fills its hurt rank with the top ten.
            Push(game, "BossUpdateInfo [{'bossLv':12,'topTen':[{'rank':1,'playerName':'关羽'}]}]", "BossHurtRankFrame.SetWrap: #1 关羽");
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.BOSS_FRAME));
            Push(game, "BossUpdateHp [5000.5,{'rank':2,'playerName':'曹操'}]", "BossFrame.UpdateHp: boss hp=5000.5, #2 曹操");
            App.Prop.Heros[0].LastBossTime = 5;
            // BossRevive resets the hero's LastBossTime from 5 to 0.
            Push(game, "BossRevive []");
            Assert.Equal(0, App.Prop.Heros[0].LastBossTime);
            // A bonus with killerName sets KillBossRank to 4 and sends BossInfo.
            Push(game, "BossBonus [{'aPlayerRank':4,'killerName':'张飞'}]");
            Assert.Equal(4, App.Prop.Player.KillBossRank);
            Assert.NotNull(game.Request("BossInfo"));
            // Without killerName, aPlayerRank 5 leaves KillBossRank at 0.
            Push(game, "BossBonus [{'aPlayerRank':5}]");
            Assert.Equal(0, App.Prop.Player.KillBossRank);
        }
    }

    [Fact]
    public void HeroUpgradeAndEquipPushes()
    {
        using (TestGame game = new TestGame())
        {
            // Hero bag, then a hero, then the equip hint, each on the hall's stack: the back steps
            // close them one by one.
            game.Run("click UIRoot/HallFrame/BtnHeroListener");
            game.Run("click UIRoot/HeroBagFrame/OpenGGrid/979871001/Listener");
            game.Run("open EquipHintFrame");
            // EquipSuc logs the attack gain on the hero screen and closes the equip hint.
            Push(game, "EquipSuc [{'hero_id':1001},{'hero_id':1001,'equipIDs':[3001]}]", "HeroInfoFrame.PlayAttrAdd: ATTACK+20");
            Assert.Null(App.UI.GetActivedFrame(FrameID.EQUIP_HINT_FRAME));
            // One back step closes the hero screen and leaves the bag open.
            game.Run("click UIRoot/HallFrame/BtnBackListener");
            Assert.Null(App.UI.GetActivedFrame(FrameID.HERO_INFO_FRAME));
            Assert.NotNull(App.UI.GetActivedFrame(FrameID.HERO_BAG_FRAME));
            game.Run("open HERO_INFO_FRAME");
            App.HintManager.Notificate(new CanGradeUp(1001));
            App.HintManager.Notificate(new CanStarUp(1001));
            // GradeUpSuc clears only the grade-up hint for 1001, and the star-up hint stays.
            Push(game, "GradeUpSuc [{'hero_id':1001},{'hero_id':1001,'grade':1},{}]", "HeroInfoFrame.PlayAttrAdd: HP_MAX+");
            Assert.False(App.HintManager.ContainsCanGradeUpHint(1001));
            Assert.True(App.HintManager.ContainsCanStarUpHint(1001));
            // StarUpSuc logs the hero before and after the change, and it clears the star-up hint.
            Push(game, "StarUpSuc [{'hero_id':1001,'star':2},{'hero_id':1001,'star':3}]", "ShowStarUp: from hero 1001 (uid=0, level=1, grade=0, star=2) to");
            Assert.False(App.HintManager.ContainsCanStarUpHint(1001));
            game.Run("open EQUIP_ENHANCE_FRAME");
            Push(game, "EquipEnhanceSucc [3007]", "EquipEnhanceframe.OnEnhanceSucc: equip=3007");
        }
    }

    [Fact]
    public void GuildPushes()
    {
        using (TestGame game = new TestGame())
        {
            // Only status 0 is a guild created.
            Push(game, "createGuild [1,{'uid':77}]");
            Assert.Null(App.Prop.Guild.MyGuild);
            Push(game, "createGuild [0,{'uid':77}]");
            // Status 0 sets MyGuild to the pushed guild and shows 创建工会成功.
            Assert.Equal(77, App.Prop.Guild.MyGuild.uid);
            Assert.Equal("创建工会成功", game.Text("UIRoot/MsgFrame/ContentLabel"));
        }
    }

    // Sends the push and checks what the game logged for it (stand-in screens log what they get).
    private static void Push(TestGame game, string push, string logged = null)
    {
        // The single quotes become double quotes, so the payload must not contain a quote that is
        // meant to stay single.
        game.Run("push " + push.Replace('\'', '"'));
        if (logged != null)
        {
            // The whole log is searched, so a line written by an earlier step also satisfies the
            // check.
            Assert.Contains(logged, TestGame.Log);
        }
    }
}
