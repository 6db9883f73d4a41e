// Part of the game-server stand-in: one request the stand-in received from the game.

public class ServerRequest
{
    private readonly string _name;
    private readonly object[] _args;
    private readonly string _text;

    public ServerRequest(string name, object[] args, string text)
    {
        _name = name;
        _args = args;
        _text = text;
    }

    /// <summary>The request's name (the Remote method's).</summary>
    public string Name
    {
        get { return _name; }
    }

    /// <summary>The decoded arguments in parameter order (numbers, strings, records, arrays).</summary>
    public object[] Args
    {
        get { return _args; }
    }

    /// <summary>The line the stand-in printed: server got NAME(args).</summary>
    public string Text
    {
        get { return _text; }
    }
}
