using Google.Protobuf;
using Google.Protobuf.Collections;

/// <summary>The destinations of the routing rules to delete from an adapter.</summary>
public sealed class DeleteRoutingRulesRequest : ProtoMessage<DeleteRoutingRulesRequest>
{
    private static readonly FieldCodec<string> DestinationsCodec = FieldCodec.ForString(10);
    private string _adapterName = string.Empty;

    public RepeatedField<string> Destinations { get; } = new RepeatedField<string>();

    public string AdapterName
    {
        get => _adapterName;
        set => _adapterName = ProtoPreconditions.CheckNotNull(value, nameof(value));
    }

    protected override void WriteFields(ref WriteContext output)
    {
        Destinations.WriteTo(ref output, DestinationsCodec);
        ProtoFields.WriteString(ref output, 18, AdapterName);
    }

    protected override int FieldsSize() => Destinations.CalculateSize(DestinationsCodec) + ProtoFields.StringSize(AdapterName);

    protected override bool ReadField(ref ParseContext input, uint tag)
    {
        switch (tag)
        {
            case 10: Destinations.AddEntriesFrom(ref input, DestinationsCodec); return true;
            case 18: AdapterName = input.ReadString(); return true;
            default: return false;
        }
    }

    protected override void MergeFields(DeleteRoutingRulesRequest other)
    {
        Destinations.Add(other.Destinations);
        if (other.AdapterName.Length != 0)
        {
            AdapterName = other.AdapterName;
        }
    }

    protected override bool FieldsEqual(DeleteRoutingRulesRequest other) => Destinations.Equals(other.Destinations) && AdapterName == other.AdapterName;

    protected override int FieldsHash() => HashCode.Combine(Destinations, AdapterName);
}
