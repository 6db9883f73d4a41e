/// <summary>
/// A wire record: writes its fields to a Packet and reads them back in the same order.
/// </summary>
public abstract class Wrapper
{
    public abstract void Encode(Packet pack);

    public abstract void Decode(Packet pack);
}
