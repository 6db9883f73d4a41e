// Part of the host, which stands in for Unity's player: the console that the game's log goes to,
// counted, so the host can tell when the game and the server have gone quiet.
using System.IO;
using System.Text;
using System.Threading;

/// <summary>Passes everything on to the real console and counts the characters written.</summary>
public class CountingWriter : TextWriter
{
    private readonly TextWriter _inner;
    private long _written;

    public CountingWriter(TextWriter inner)
    {
        _inner = inner;
    }

    public long Written
    {
        get { return Interlocked.Read(ref _written); }
    }

    public override Encoding Encoding
    {
        get { return _inner.Encoding; }
    }

    public override void Write(char value)
    {
        Interlocked.Increment(ref _written);
        _inner.Write(value);
    }

    public override void Write(char[] buffer, int index, int count)
    {
        Interlocked.Add(ref _written, count);
        _inner.Write(buffer, index, count);
    }

    public override void Write(string value)
    {
        if (value != null)
        {
            Interlocked.Add(ref _written, value.Length);
        }
        _inner.Write(value);
    }

    public override void Flush()
    {
        _inner.Flush();
    }
}
