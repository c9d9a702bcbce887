internal sealed partial class PacketFrame
{
    public byte[] Pdu
    {
        get => _Pdu;
        set => _Pdu = value;
    }

    public ushort Width
    {
        get => _Width;
        set => _Width = value;
    }

    public ushort Height
    {
        get => _Height;
        set => _Height = value;
    }

    public ushort Location
    {
        get => _Location;
        set => _Location = value;
    }

    public bool Copyable
    {
        get => _Copyable;
        set => _Copyable = value;
    }
}
