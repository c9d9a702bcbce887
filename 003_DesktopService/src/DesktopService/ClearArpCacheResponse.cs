using Google.Protobuf;
using Google.Protobuf.Reflection;

public sealed partial class ClearArpCacheResponse
{
    private static readonly FieldCodec<PayloadHolder.PayloadValue> PayloadCodec = FieldCodec.ForEnum(8, (PayloadHolder.PayloadValue payload) => (int)payload, value => (PayloadHolder.PayloadValue)value);

    public static MessageParser<ClearArpCacheResponse> Parser => _parser;

    public static MessageDescriptor Descriptor => VirtualAdapterReflection.Descriptor.FindTypeByName<MessageDescriptor>(nameof(ClearArpCacheResponse));

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public PayloadHolder.PayloadValue Payload
    {
        get => _payload;
        set => _payload = value;
    }

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        PayloadCodec.WriteTagAndValue(ref output, Payload);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input) => ProtoFields.ReadSingle(ref input, ref _unknownFields, 8, PayloadCodec, value => Payload = value);

    private sealed partial class ParserSingleton
    {
        public ClearArpCacheResponse Create() => new ClearArpCacheResponse();
    }
}
