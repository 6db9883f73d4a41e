using System.Reflection;

/// <summary>
/// The requests the client sends to the game server (App.RPC.Remote). Each goes out under its own
/// method name with its arguments typed by the method's parameters; answers come back as pushes.
/// </summary>
public class Remote
{
    private readonly RPCManager _manager;

    internal Remote(RPCManager manager)
    {
        _manager = manager;
    }

    /// <summary>
    /// The request method of that wire name (its parameters type the arguments), or null.
    /// </summary>
    internal static MethodInfo GetRequestMethod(string name)
    {
        MethodInfo method = typeof(Remote).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
        if (method == null || !method.IsAssembly)
        {
            return null;
        }
        return method;
    }

    internal void BossInfo()
    {
        Call(nameof(BossInfo));
    }

    internal void GetChatMessages(int channelId)
    {
        Call(nameof(GetChatMessages), channelId);
    }

    internal void SendChatMessage(int channelId, string content)
    {
        Call(nameof(SendChatMessage), channelId, content);
    }

    /// <summary>
    /// Position 0 hands over leadership, 1 makes an elder, 2 a plain member.
    /// </summary>
    internal void appointGuildElider(long playerUID, int position)
    {
        Call(nameof(appointGuildElider), playerUID, position);
    }

    internal void createGuild(string name, string icon)
    {
        Call(nameof(createGuild), name, icon);
    }

    internal void disbandGuild()
    {
        Call(nameof(disbandGuild));
    }

    /// <summary>
    /// Looks a guild up by the id players type in (GuildWrap.id), not by its uid.
    /// </summary>
    internal void findGuild(string id)
    {
        Call(nameof(findGuild), id);
    }

    internal void getGuild(long guildUID)
    {
        Call(nameof(getGuild), guildUID);
    }

    internal void getGuildList()
    {
        Call(nameof(getGuildList));
    }

    internal void heroUnlock(int heroID)
    {
        Call(nameof(heroUnlock), heroID);
    }

    internal void itemSale(int itemID, int count)
    {
        Call(nameof(itemSale), itemID, count);
    }

    internal void itemSynthesis(int itemID)
    {
        Call(nameof(itemSynthesis), itemID);
    }

    internal void joinGuild(long guildUID)
    {
        Call(nameof(joinGuild), guildUID);
    }

    internal void kickGuild(long playerUID)
    {
        Call(nameof(kickGuild), playerUID);
    }

    internal void mailGetAwards(long mailUID)
    {
        Call(nameof(mailGetAwards), mailUID);
    }

    internal void outGuild()
    {
        Call(nameof(outGuild));
    }

    internal void pvpChallengeTeams()
    {
        Call(nameof(pvpChallengeTeams));
    }

    /// <summary>
    /// Status 1 approves the application, 2 rejects it.
    /// </summary>
    internal void reviewGuildMember(long playerUID, int status)
    {
        Call(nameof(reviewGuildMember), playerUID, status);
    }

    internal void taskReward(int taskID)
    {
        Call(nameof(taskReward), taskID);
    }

    internal void updateGuild(GuildWrap guild)
    {
        Call(nameof(updateGuild), guild);
    }

    /// <summary>
    /// Type 1 worships for energy, 2 for coins, 3 for diamonds.
    /// </summary>
    internal void worship(int type, long playerUID)
    {
        Call(nameof(worship), type, playerUID);
    }

    internal void worshipAward()
    {
        Call(nameof(worshipAward));
    }

    private void Call(string name, params object[] args)
    {
        _manager.Send(name, GetRequestMethod(name).GetParameters(), args);
    }
}
