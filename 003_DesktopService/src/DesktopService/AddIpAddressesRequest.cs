using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

public sealed partial class AddIpAddressesRequest
{
    public static MessageParser<AddIpAddressesRequest> Parser => _parser;

    public static MessageDescriptor Descriptor => VirtualAdapterReflection.Descriptor.FindTypeByName<MessageDescriptor>(nameof(AddIpAddressesRequest));

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public RepeatedField<string> Addresses => _addresses;

    public RepeatedField<string> Masks => _masks;

    public string AdapterName
    {
        get => _adapterName;
        set => _adapterName = ProtoPreconditions.CheckNotNull(value, nameof(value));
    }

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        _addresses.WriteTo(ref output, _addressesCodec);
        _masks.WriteTo(ref output, _masksCodec);
        ProtoFields.WriteString(ref output, 26, AdapterName);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input) => ProtoFields.Read(ref input, ref _unknownFields, ReadField);

    private bool ReadField(ref ParseContext input, uint tag)
    {
        switch (tag)
        {
            case 10: _addresses.AddEntriesFrom(ref input, _addressesCodec); return true;
            case 18: _masks.AddEntriesFrom(ref input, _masksCodec); return true;
            case 26: AdapterName = input.ReadString(); return true;
            default: return false;
        }
    }

    private sealed partial class AddIpParserSingleton
    {
        public AddIpAddressesRequest Create() => new AddIpAddressesRequest();
    }
}
