using System;
using System.IO;
using System.Reflection;

/// <summary>
/// Reads and writes call messages on the TCP stream, for requests and pushes alike. A message is an
/// int length (of the rest), the call's name as a Packet string, then the arguments in parameter
/// order: numbers, bools and strings by Packet, a Wrapper by its own Encode/Decode, an array as a
/// short count and its items (a null array as zero).
/// </summary>
internal static class WireCodec
{
    /// <summary>
    /// The whole message for a call, length first, ready to be written to the stream.
    /// </summary>
    public static byte[] WriteMessage(string name, ParameterInfo[] parameters, object[] args)
    {
        if (args.Length != parameters.Length)
        {
            throw new ArgumentException(name + " takes " + parameters.Length + " arguments, got " + args.Length);
        }
        Packet body = new Packet();
        body.PutString(name);
        for (int i = 0; i < parameters.Length; i++)
        {
            Write(body, parameters[i].ParameterType, args[i]);
        }
        byte[] bodyBytes = body.ToArray();
        Packet message = new Packet();
        message.PutInt(bodyBytes.Length);
        byte[] lengthBytes = message.ToArray();
        byte[] bytes = new byte[lengthBytes.Length + bodyBytes.Length];
        Array.Copy(lengthBytes, bytes, lengthBytes.Length);
        Array.Copy(bodyBytes, 0, bytes, lengthBytes.Length, bodyBytes.Length);
        return bytes;
    }

    /// <summary>
    /// The next message's body (name and arguments), or null when the stream ended between
    /// messages. A stream that ends inside a message throws EndOfStreamException.
    /// </summary>
    public static Packet ReadMessage(Stream stream)
    {
        byte[] lengthBytes = new byte[4];
        if (!ReadFully(stream, lengthBytes, true))
        {
            return null;
        }
        int length = new Packet(lengthBytes).GetInt();
        if (length < 0)
        {
            throw new InvalidDataException("negative message length " + length);
        }
        byte[] body = new byte[length];
        ReadFully(stream, body, false);
        return new Packet(body);
    }

    /// <summary>
    /// Reads the arguments that follow the name, typed by the called method's parameters. Every
    /// byte of the message must be used, so a layout mismatch does not go unnoticed.
    /// </summary>
    public static object[] ReadArguments(Packet pack, ParameterInfo[] parameters)
    {
        object[] args = new object[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            args[i] = Read(pack, parameters[i].ParameterType);
        }
        if (pack.Remaining != 0)
        {
            throw new InvalidDataException(pack.Remaining + " bytes left over after the arguments");
        }
        return args;
    }

    public static void Write(Packet pack, Type type, object value)
    {
        if (type == typeof(int))
        {
            pack.PutInt((int)value);
        }
        else if (type == typeof(long))
        {
            pack.PutLong((long)value);
        }
        else if (type == typeof(double))
        {
            pack.PutDouble((double)value);
        }
        else if (type == typeof(bool))
        {
            pack.PutBool((bool)value);
        }
        else if (type == typeof(string))
        {
            pack.PutString((string)value);
        }
        else if (type.IsArray)
        {
            Array array = (Array)value;
            if (array == null)
            {
                pack.PutShort(0);
                return;
            }
            pack.PutShort((short)array.Length);
            Type elementType = type.GetElementType();
            for (int i = 0; i < array.Length; i++)
            {
                Write(pack, elementType, array.GetValue(i));
            }
        }
        else if (typeof(Wrapper).IsAssignableFrom(type))
        {
            // The wire has no null marker for a record, as in the records' own Encode.
            if (value == null)
            {
                throw new ArgumentNullException(type.Name, "a " + type.Name + " on the wire cannot be null");
            }
            ((Wrapper)value).Encode(pack);
        }
        else
        {
            throw new NotSupportedException("no wire form for " + type.Name);
        }
    }

    public static object Read(Packet pack, Type type)
    {
        if (type == typeof(int))
        {
            return pack.GetInt();
        }
        if (type == typeof(long))
        {
            return pack.GetLong();
        }
        if (type == typeof(double))
        {
            return pack.GetDouble();
        }
        if (type == typeof(bool))
        {
            return pack.GetBool();
        }
        if (type == typeof(string))
        {
            return pack.GetString();
        }
        if (type.IsArray)
        {
            Type elementType = type.GetElementType();
            Array array = Array.CreateInstance(elementType, (int)pack.GetShort());
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(Read(pack, elementType), i);
            }
            return array;
        }
        if (typeof(Wrapper).IsAssignableFrom(type))
        {
            Wrapper wrapper = (Wrapper)Activator.CreateInstance(type);
            wrapper.Decode(pack);
            return wrapper;
        }
        throw new NotSupportedException("no wire form for " + type.Name);
    }

    // False when the stream ends before the first byte and that is allowed (a clean end between
    // messages); an end anywhere else throws.
    private static bool ReadFully(Stream stream, byte[] buffer, bool endAllowed)
    {
        int offset = 0;
        while (offset < buffer.Length)
        {
            int read = stream.Read(buffer, offset, buffer.Length - offset);
            if (read <= 0)
            {
                if (offset == 0 && endAllowed)
                {
                    return false;
                }
                throw new EndOfStreamException();
            }
            offset += read;
        }
        return true;
    }
}
