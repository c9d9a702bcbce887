using Google.Protobuf;
using Google.Protobuf.Reflection;

public sealed partial class DeleteWinsAddressesResponse
{
    public static MessageParser<DeleteWinsAddressesResponse> Parser => _parser;

    public static MessageDescriptor Descriptor => VirtualAdapterReflection.Descriptor.FindTypeByName<MessageDescriptor>(nameof(DeleteWinsAddressesResponse));

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public ResultHolder.ResultValue Result
    {
        get => _result;
        set => _result = value;
    }

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        ResultHolder.Codec.WriteTagAndValue(ref output, Result);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input) => ProtoFields.ReadSingle(ref input, ref _unknownFields, 8, ResultHolder.Codec, value => Result = value);

    private sealed partial class DeleteWinsParserSingleton
    {
        public DeleteWinsAddressesResponse Create() => new DeleteWinsAddressesResponse();
    }
}
