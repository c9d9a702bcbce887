using Google.Protobuf;

/// <summary>The address and mask to set on an adapter.</summary>
public sealed class SetIpRequest : ProtoMessage<SetIpRequest>
{
    private string _address = string.Empty;
    private string _mask = string.Empty;
    private string _adapterName = string.Empty;

    public string Address
    {
        get => _address;
        set => _address = ProtoPreconditions.CheckNotNull(value, nameof(value));
    }

    public string Mask
    {
        get => _mask;
        set => _mask = ProtoPreconditions.CheckNotNull(value, nameof(value));
    }

    public string AdapterName
    {
        get => _adapterName;
        set => _adapterName = ProtoPreconditions.CheckNotNull(value, nameof(value));
    }

    protected override void WriteFields(ref WriteContext output)
    {
        ProtoFields.WriteString(ref output, 10, Address);
        ProtoFields.WriteString(ref output, 18, Mask);
        ProtoFields.WriteString(ref output, 26, AdapterName);
    }

    protected override int FieldsSize() => ProtoFields.StringSize(Address) + ProtoFields.StringSize(Mask) + ProtoFields.StringSize(AdapterName);

    protected override bool ReadField(ref ParseContext input, uint tag)
    {
        switch (tag)
        {
            case 10: Address = input.ReadString(); return true;
            case 18: Mask = input.ReadString(); return true;
            case 26: AdapterName = input.ReadString(); return true;
            default: return false;
        }
    }

    protected override void MergeFields(SetIpRequest other)
    {
        if (other.Address.Length != 0)
        {
            Address = other.Address;
        }

        if (other.Mask.Length != 0)
        {
            Mask = other.Mask;
        }

        if (other.AdapterName.Length != 0)
        {
            AdapterName = other.AdapterName;
        }
    }

    protected override bool FieldsEqual(SetIpRequest other) => Address == other.Address && Mask == other.Mask && AdapterName == other.AdapterName;

    protected override int FieldsHash() => HashCode.Combine(Address, Mask, AdapterName);
}
