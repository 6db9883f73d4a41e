/*
 * Round-trip tests for the wire format: each test builds a record from inline JSON, encodes it
 * into a Packet, decodes a blank instance of the same type from those bytes, and then compares the
 * two records as JSON. One test covers a guild with nested logs, members and a mercenary, and the
 * other covers a full player snapshot in which some arrays are omitted.
 */
using System;
using System.Text.Json.Nodes;
using Xunit;

public class WireTests
{
    /// <summary>
    /// Hero record nested as the mercenary's heroWarp. Its uid of 19 matches the mercenary's
    /// heroUID, and every hero array is filled so that all of them pass through encoding.
    /// </summary>
    private const string Hero = "{'uid':19,'hero_id':1001,'hero_exp':22,'create_time':23,'star':2,'grade':3,'equipIDs':[3007],"
        + "'equipExps':[5],'skillIDs':[6],'skillLvs':[7],'campHP':0.5,'campEP':0.25,'runeWraps':[{'uid':24,'runeID':25,'level':26}],'lastBossTime':27}";

    [Fact]
    public void GuildWithLogsMembersAndMercenaryComesBackWhole()
    {
        AssertRoundTrip(typeof(GuildWrap), "{'uid':1,'activity':2,'historyActivity':3,'codition':4,'inLevel':5,'nowNumberMember':6,'numberMember':7,'systime':8,"
            + "'guildLogWraps':[{'uid':9,'guildUID':1,'logType':2,'systime':10,'logInfo':'张飞|3'}],"
            + "'guildMemberWraps':[{'uid':11,'guildUID':1,'playerUID':12,'playerLevel':13,'position':1,'lastLoginTime':14,'activity':[1,2],"
            + "'teamDareTimes':15,'getAwardType':[3],'getAwardCount':[4],'worshipTimes':16,'systime':17,'status':2,'accountName':'a','playerIcon':'i','playerName':'关羽'}],"
            + "'guildMercenaryWraps':[{'uid':18,'guildUID':1,'playerUID':12,'heroUID':19,'hireTimes':20,'heroWarp':" + Hero + ",'systime':21,'playerAccount':'b'}],"
            + "'id':'g1','name':'蜀','icon':'c','declaration':'d'}");
    }

    // Parts left out (e.g. gachas, castingRunes, the hero's arrays) are null arrays.
    [Fact]
    public void SnapshotComesBackWholeWithNullArraysEmpty()
    {
        AssertRoundTrip(typeof(FullPlayerWrap), "{'sysTime':1,'account':{'uid':2,'name':'demo'},'player':{'uid':3,'name':'刘备','level':25,'vip':2,"
            + "'coin':4,'gold':5,'vigor':6,'chatCount':7,'guildUID':8,'applyForGuildUids':[9],'worshipTimes':10,'worshipedUids':[11],"
            + "'arenaRank':12,'arenaRankTop':13,'arenaUID':14,'killBossRank':15},'heros':[{'uid':16,'hero_id':1001}],"
            + "'items':[{'uid':17,'itemID':2001,'itemCount':8}],'pveGroups':[{'pveID':101,'star':3,'fightCount':1}],"
            + "'tasks':[{'taskID':1,'progress':2,'finished':true,'startTime':3,'endTime':4}],"
            + "'teams':[{'teamID':7,'heros':[{'uid':16}]}],'mails':[{'uid':18,'title':'t','from':'f','content':'c','sendTime':19,'opened':true,"
            + "'awardIDs':[2],'awardCounts':[5],'itemIDs':[4001],'itemCounts':[1]}],"
            + "'pvpReports':[{'uid':20,'leftTeam':{'teamID':1},'rightTeam':{'teamID':2,'heros':[{'uid':16}]}}],"
            + "'shops':[{'shopID':2,'opened':true,'goods':[{'uid':21,'item_id':2001,'award_type':1,'counts':3,'price':4}]}],"
            + "'rechargedIDs':[6],'runes':[{'uid':23,'runeID':24,'level':25}]}");
    }

    // The record from JSON, encoded and decoded: every byte is read and every field comes back.
    private static void AssertRoundTrip(Type type, string json)
    {
        // Single quotes become double quotes before parsing, so no value in the inline JSON may
        // itself contain an apostrophe.
        Wrapper record = (Wrapper)JsonWire.FromJson(JsonNode.Parse(json.Replace('\'', '"')), type);
        Packet pack = new Packet();
        record.Encode(pack);
        // Decoding reads from a new Packet built from the written bytes rather than from the
        // Packet that was written to.
        Packet read = new Packet(pack.ToArray());
        // The type needs a parameterless constructor, and Decode is the only thing that fills this
        // blank instance.
        Wrapper decoded = (Wrapper)Activator.CreateInstance(type);
        decoded.Decode(read);
        Assert.Equal(0, read.Remaining);
        // Only the expected side has nulls rewritten, because the decoded side holds empty arrays
        // where the source had nulls. For example, the omitted gachas compare as [].
        Assert.Equal(JsonWire.ToJson(record).Replace("null", "[]"), JsonWire.ToJson(decoded));
    }
}
