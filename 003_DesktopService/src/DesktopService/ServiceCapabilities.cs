using Google.Protobuf;

/// <summary>The service's capabilities as flags.</summary>
public sealed class ServiceCapabilities : SingleFieldMessage<ServiceCapabilities, uint>
{
    private static readonly FieldCodec<uint> Codec = FieldCodec.ForUInt32(8);

    public ServiceCapabilities() : base(8, Codec, 0) { }

    public uint Flags
    {
        get => Value;
        set => Value = value;
    }
}
