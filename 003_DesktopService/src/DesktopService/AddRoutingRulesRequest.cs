using Google.Protobuf;
using Google.Protobuf.Collections;

/// <summary>The routing rules to add to an adapter: destination, mask and gateway at the same index.</summary>
public sealed class AddRoutingRulesRequest : ProtoMessage<AddRoutingRulesRequest>
{
    private static readonly FieldCodec<string> DestinationsCodec = FieldCodec.ForString(10);
    private static readonly FieldCodec<string> MasksCodec = FieldCodec.ForString(18);
    private static readonly FieldCodec<string> GatewaysCodec = FieldCodec.ForString(26);
    private string _adapterName = string.Empty;

    public RepeatedField<string> Destinations { get; } = new RepeatedField<string>();

    public RepeatedField<string> Masks { get; } = new RepeatedField<string>();

    public RepeatedField<string> Gateways { get; } = new RepeatedField<string>();

    public string AdapterName
    {
        get => _adapterName;
        set => _adapterName = ProtoPreconditions.CheckNotNull(value, nameof(value));
    }

    protected override void WriteFields(ref WriteContext output)
    {
        Destinations.WriteTo(ref output, DestinationsCodec);
        Masks.WriteTo(ref output, MasksCodec);
        Gateways.WriteTo(ref output, GatewaysCodec);
        ProtoFields.WriteString(ref output, 34, AdapterName);
    }

    protected override int FieldsSize() => Destinations.CalculateSize(DestinationsCodec) + Masks.CalculateSize(MasksCodec) + Gateways.CalculateSize(GatewaysCodec) + ProtoFields.StringSize(AdapterName);

    protected override bool ReadField(ref ParseContext input, uint tag)
    {
        switch (tag)
        {
            case 10: Destinations.AddEntriesFrom(ref input, DestinationsCodec); return true;
            case 18: Masks.AddEntriesFrom(ref input, MasksCodec); return true;
            case 26: Gateways.AddEntriesFrom(ref input, GatewaysCodec); return true;
            case 34: AdapterName = input.ReadString(); return true;
            default: return false;
        }
    }

    protected override void MergeFields(AddRoutingRulesRequest other)
    {
        Destinations.Add(other.Destinations);
        Masks.Add(other.Masks);
        Gateways.Add(other.Gateways);
        if (other.AdapterName.Length != 0)
        {
            AdapterName = other.AdapterName;
        }
    }

    protected override bool FieldsEqual(AddRoutingRulesRequest other) => Destinations.Equals(other.Destinations) && Masks.Equals(other.Masks) && Gateways.Equals(other.Gateways) && AdapterName == other.AdapterName;

    protected override int FieldsHash() => HashCode.Combine(Destinations, Masks, Gateways, AdapterName);
}
