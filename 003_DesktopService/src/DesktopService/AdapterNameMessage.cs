using Google.Protobuf;

/// <summary>A VirtualAdapter request whose only field is the adapter's name.</summary>
public abstract class AdapterNameMessage<T> : SingleFieldMessage<T, string>
    where T : AdapterNameMessage<T>, new()
{
    private static readonly FieldCodec<string> Codec = FieldCodec.ForString(10);

    protected AdapterNameMessage() : base(10, Codec, string.Empty) { }

    public string AdapterName
    {
        get => Value;
        set => Value = ProtoPreconditions.CheckNotNull(value, nameof(value));
    }
}

public sealed class DeleteDnsAddressesRequest : AdapterNameMessage<DeleteDnsAddressesRequest> { }

public sealed class DeleteWinsAddressesRequest : AdapterNameMessage<DeleteWinsAddressesRequest> { }

public sealed class ClearIpAddressesRequest : AdapterNameMessage<ClearIpAddressesRequest> { }
