using System;
using System.IO;
using System.Text;

/// <summary>
/// Byte buffer of the wire: big-endian numbers, a bool as one byte, a string as a 16-bit byte count
/// followed by its UTF-8 bytes. Written with the Put methods, read back in the same order with Get.
/// </summary>
public class Packet
{
    private readonly MemoryStream _stream;

    public Packet()
    {
        _stream = new MemoryStream();
    }

    public Packet(byte[] data)
    {
        _stream = new MemoryStream(data, false);
    }

    /// <summary>Bytes not read yet.</summary>
    public long Remaining
    {
        get { return _stream.Length - _stream.Position; }
    }

    public byte[] ToArray()
    {
        return _stream.ToArray();
    }

    public void PutShort(short value)
    {
        PutBytes(BitConverter.GetBytes(value));
    }

    public void PutInt(int value)
    {
        PutBytes(BitConverter.GetBytes(value));
    }

    public void PutLong(long value)
    {
        PutBytes(BitConverter.GetBytes(value));
    }

    public void PutDouble(double value)
    {
        PutBytes(BitConverter.GetBytes(value));
    }

    public void PutBool(bool value)
    {
        _stream.WriteByte(value ? (byte)1 : (byte)0);
    }

    public void PutString(string value)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(value == null ? string.Empty : value);
        PutShort((short)bytes.Length);
        _stream.Write(bytes, 0, bytes.Length);
    }

    public short GetShort()
    {
        return BitConverter.ToInt16(GetBytes(2), 0);
    }

    public int GetInt()
    {
        return BitConverter.ToInt32(GetBytes(4), 0);
    }

    public long GetLong()
    {
        return BitConverter.ToInt64(GetBytes(8), 0);
    }

    public double GetDouble()
    {
        return BitConverter.ToDouble(GetBytes(8), 0);
    }

    public bool GetBool()
    {
        int value = _stream.ReadByte();
        if (value < 0)
        {
            throw new EndOfStreamException();
        }
        return value != 0;
    }

    public string GetString()
    {
        int length = (ushort)GetShort();
        byte[] bytes = new byte[length];
        ReadExactly(bytes);
        return Encoding.UTF8.GetString(bytes);
    }

    // Numbers go out in network order whatever the machine's own order is.
    private void PutBytes(byte[] bytes)
    {
        if (BitConverter.IsLittleEndian)
        {
            Array.Reverse(bytes);
        }
        _stream.Write(bytes, 0, bytes.Length);
    }

    private byte[] GetBytes(int count)
    {
        byte[] bytes = new byte[count];
        ReadExactly(bytes);
        if (BitConverter.IsLittleEndian)
        {
            Array.Reverse(bytes);
        }
        return bytes;
    }

    private void ReadExactly(byte[] bytes)
    {
        if (_stream.Read(bytes, 0, bytes.Length) != bytes.Length)
        {
            throw new EndOfStreamException();
        }
    }
}
