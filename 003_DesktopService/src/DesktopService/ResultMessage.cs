/// <summary>A VirtualAdapter reply whose only field is the result.</summary>
public abstract class ResultMessage<T> : SingleFieldMessage<T, ResultHolder.ResultValue>
    where T : ResultMessage<T>, new()
{
    protected ResultMessage() : base(8, ResultHolder.Codec, default) { }

    public ResultHolder.ResultValue Result
    {
        get => Value;
        set => Value = value;
    }
}

public sealed class SetIpResponse : ResultMessage<SetIpResponse> { }

public sealed class DeleteDnsAddressesResponse : ResultMessage<DeleteDnsAddressesResponse> { }

public sealed class ClearIpAddressesResponse : ResultMessage<ClearIpAddressesResponse> { }

public sealed class AddIpAddressesResponse : ResultMessage<AddIpAddressesResponse> { }

public sealed class AddRoutingRulesResponse : ResultMessage<AddRoutingRulesResponse> { }

public sealed class DeleteRoutingRulesResponse : ResultMessage<DeleteRoutingRulesResponse> { }

public sealed class StartSecServiceResponse : ResultMessage<StartSecServiceResponse> { }

public sealed class StartUsbServiceResponse : ResultMessage<StartUsbServiceResponse> { }
