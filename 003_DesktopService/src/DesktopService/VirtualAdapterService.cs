using Microsoft.Extensions.Logging;

public sealed partial class ClearArpCacheResponse : Google.Protobuf.IMessage<ClearArpCacheResponse>, Google.Protobuf.IMessage, System.IEquatable<ClearArpCacheResponse>, Google.Protobuf.IDeepCloneable<ClearArpCacheResponse>, Google.Protobuf.IBufferMessage
{
    private Google.Protobuf.UnknownFieldSet _unknownFields;
    private PayloadHolder.PayloadValue _payload;

    /// <summary>
    /// Creates a new instance of <see cref="ClearArpCacheResponse" />
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClearArpCacheResponse()
    {
    }

    /// <summary>
    /// Creates a deep clone of <see cref="ClearArpCacheResponse" />
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClearArpCacheResponse(ClearArpCacheResponse other)
        : this()
    {
        _payload = other._payload;
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    private static readonly Google.Protobuf.MessageParser<ClearArpCacheResponse> _parser = new Google.Protobuf.MessageParser<ClearArpCacheResponse>(ParserSingleton.Instance.Create);

    /// <summary>
    /// Creates a deep clone of this object.
    /// </summary>
    /// <returns>A deep clone of this object.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClearArpCacheResponse Clone()
    {
        return new ClearArpCacheResponse(this);
    }

    /// <summary>
    /// Returns true if <paramref name="other" /> refers to the same message as this object.
    /// </summary>
    /// <returns>true if <paramref name="other" /> refers to the same message as this object; otherwise, false.</returns>
    /// <param name="other">The other message to compare this object to.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        return Equals(other as ClearArpCacheResponse);
    }

    /// <summary>
    /// Returns true if <paramref name="other" /> refers to the same message as this object.
    /// </summary>
    /// <returns>true if <paramref name="other" /> refers to the same message as this object; otherwise, false.</returns>
    /// <param name="other">The other message to compare this object to.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ClearArpCacheResponse other)
    {
        if (other == null)
        {
            return false;
        }
        if ((object)other == this)
        {
            return true;
        }
        if (Payload != other.Payload)
        {
            return false;
        }
        return object.Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Returns a hash code for this object. Two objects which are equal must return
    /// the same value
    /// </summary>
    /// <returns>An integer hash code representing this object</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int num = 1;
        if ((int)Payload != 0)
        {
            num ^= Payload.GetHashCode();
        }

        if (_unknownFields != null)
        {
            num ^= _unknownFields.GetHashCode();
        }

        return num;
    }

    /// <summary>
    /// Returns a string representation of this object, for diagnostic purposes.
    /// </summary>
    /// <returns>A string representation of this object.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the data to the given coded output stream.
    /// </summary>
    /// <param name="output">Coded output stream to write the data to. Must not be null.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    /// <summary>
    /// Calculates the size of this object for the purpose of serialization.
    /// </summary>
    /// <returns>The number of bytes required to write this object to a coded output stream.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int num = 0;
        if ((int)Payload != 0)
        {
            num += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)Payload);
        }

        if (_unknownFields != null)
        {
            num += _unknownFields.CalculateSize();
        }

        return num;
    }

    /// <summary>
    /// Merges the given message into this one.
    /// </summary>
    /// <param name="other">The message to merge into this one.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ClearArpCacheResponse other)
    {
        if (other == null)
        {
            return;
        }

        if ((int)other.Payload != 0)
        {
            Payload = other.Payload;
        }

        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Merges data from the given <paramref name="input" /> into this message.
    /// </summary>
    /// <param name="input">The input to merge data from. This must not be null.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [global::System.Serializable]
    private sealed partial class ParserSingleton
    {
        public static readonly ParserSingleton Instance = new ParserSingleton();

        public ParserSingleton() { }
    }
}

public sealed partial class EmptyMessage
{
    public EmptyMessage() { }
}

public sealed partial class DeleteWinsAddressesResponse : Google.Protobuf.IMessage<DeleteWinsAddressesResponse>, Google.Protobuf.IMessage, System.IEquatable<DeleteWinsAddressesResponse>, Google.Protobuf.IDeepCloneable<DeleteWinsAddressesResponse>, Google.Protobuf.IBufferMessage
{
    private Google.Protobuf.UnknownFieldSet _unknownFields;
    private ResultHolder.ResultValue _result;

    /// <summary>
    /// Creates a new instance of <see cref="DeleteWinsAddressesResponse" />
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeleteWinsAddressesResponse()
    {
    }

    /// <summary>
    /// Creates a deep clone of <see cref="DeleteWinsAddressesResponse" />
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeleteWinsAddressesResponse(DeleteWinsAddressesResponse other)
        : this()
    {
        _result = other._result;
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    private static readonly Google.Protobuf.MessageParser<DeleteWinsAddressesResponse> _parser = new Google.Protobuf.MessageParser<DeleteWinsAddressesResponse>(DeleteWinsParserSingleton.Instance.Create);

    /// <summary>
    /// Creates a deep clone of this object.
    /// </summary>
    /// <returns>A deep clone of this object.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeleteWinsAddressesResponse Clone()
    {
        return new DeleteWinsAddressesResponse(this);
    }

    /// <summary>
    /// Returns true if <paramref name="other" /> refers to the same message as this object.
    /// </summary>
    /// <returns>true if <paramref name="other" /> refers to the same message as this object; otherwise, false.</returns>
    /// <param name="other">The other message to compare this object to.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        return Equals(other as DeleteWinsAddressesResponse);
    }

    /// <summary>
    /// Returns true if <paramref name="other" /> refers to the same message as this object.
    /// </summary>
    /// <returns>true if <paramref name="other" /> refers to the same message as this object; otherwise, false.</returns>
    /// <param name="other">The other message to compare this object to.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DeleteWinsAddressesResponse other)
    {
        if (other == null)
        {
            return false;
        }
        if ((object)other == this)
        {
            return true;
        }
        if (Result != other.Result)
        {
            return false;
        }
        return object.Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Returns a hash code for this object. Two objects which are equal must return
    /// the same value
    /// </summary>
    /// <returns>An integer hash code representing this object</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int num = 1;
        if ((int)Result != 0)
        {
            num ^= Result.GetHashCode();
        }

        if (_unknownFields != null)
        {
            num ^= _unknownFields.GetHashCode();
        }

        return num;
    }

    /// <summary>
    /// Returns a string representation of this object, for diagnostic purposes.
    /// </summary>
    /// <returns>A string representation of this object.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the data to the given coded output stream.
    /// </summary>
    /// <param name="output">Coded output stream to write the data to. Must not be null.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    /// <summary>
    /// Calculates the size of this object for the purpose of serialization.
    /// </summary>
    /// <returns>The number of bytes required to write this object to a coded output stream.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int num = 0;
        if ((int)Result != 0)
        {
            num += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)Result);
        }

        if (_unknownFields != null)
        {
            num += _unknownFields.CalculateSize();
        }

        return num;
    }

    /// <summary>
    /// Merges the given message into this one.
    /// </summary>
    /// <param name="other">The message to merge into this one.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DeleteWinsAddressesResponse other)
    {
        if (other == null)
        {
            return;
        }

        if ((int)other.Result != 0)
        {
            Result = other.Result;
        }

        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Merges data from the given <paramref name="input" /> into this message.
    /// </summary>
    /// <param name="input">The input to merge data from. This must not be null.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [global::System.Serializable]
    private sealed partial class DeleteWinsParserSingleton
    {
        public static readonly DeleteWinsParserSingleton Instance = new DeleteWinsParserSingleton();

        public DeleteWinsParserSingleton() { }
    }
}
public sealed class DefaultService : CacheBase
{
    public DefaultService() { }
}

public sealed class VirtualAdapterHandler : VirtualAdapterGrpc.VirtualAdapterServiceBase
{
    private AdapterSettings _settings;
    private readonly global::Microsoft.Extensions.Logging.ILogger<VirtualAdapterHandler> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="VirtualAdapterHandler"/> class
    /// </summary>
    public VirtualAdapterHandler(AdapterSettings settings, global::Microsoft.Extensions.Logging.ILogger<VirtualAdapterHandler> logger)
    {
        _settings = settings;
        _logger = logger;
    }

    public override Task<SetIpResponse> SetVirtualAdapterIP(SetIpRequest request, Grpc.Core.ServerCallContext context)
    {
        _logger.LogInformation("SetVirtualAdapterIP {Address}/{Mask} on {Adapter}", request.Address, request.Mask, request.AdapterName);
        bool done = _settings.RoutingService.SetAdapterAddress(request.AdapterName, request.Address, request.Mask, out int errorCode);
        return Task.FromResult(new SetIpResponse { Result = ToResult(done, errorCode) });
    }

    public override Task<ClearIpAddressesResponse> ClearVirtualAdapterIPAddresses(ClearIpAddressesRequest request, Grpc.Core.ServerCallContext context)
    {
        _logger.LogInformation("ClearVirtualAdapterIPAddresses on {Adapter}", request.AdapterName);
        bool done = _settings.RoutingService.ClearAdapterAddresses(request.AdapterName, out int errorCode);
        return Task.FromResult(new ClearIpAddressesResponse { Result = ToResult(done, errorCode) });
    }

    public override Task<AddRoutingRulesResponse> AddRoutingRules(AddRoutingRulesRequest request, Grpc.Core.ServerCallContext context)
    {
        _logger.LogInformation("AddRoutingRules: {Count} on {Adapter}", request.Destinations.Count, request.AdapterName);
        bool done = true;
        int errorCode = 0;
        for (int i = 0; done && i < request.Destinations.Count; i++)
        {
            done = _settings.RoutingService.AddRoute(request.AdapterName, request.Destinations[i], request.Masks[i], request.Gateways[i], out errorCode);
        }

        return Task.FromResult(new AddRoutingRulesResponse { Result = ToResult(done, errorCode) });
    }

    public override Task<DeleteRoutingRulesResponse> DeleteRoutingRules(DeleteRoutingRulesRequest request, Grpc.Core.ServerCallContext context)
    {
        _logger.LogInformation("DeleteRoutingRules: {Count} on {Adapter}", request.Destinations.Count, request.AdapterName);
        bool done = true;
        int errorCode = 0;
        foreach (string destination in request.Destinations)
        {
            if (!_settings.RoutingService.DeleteRoute(request.AdapterName, destination, out int error))
            {
                done = false;
                errorCode = error;
            }
        }

        return Task.FromResult(new DeleteRoutingRulesResponse { Result = ToResult(done, errorCode) });
    }

    private const int ENODEV = 19;

    private static ResultHolder.ResultValue ToResult(bool done, int errorCode)
    {
        if (done)
        {
            return ResultHolder.ResultValue.Success;
        }

        return errorCode == ENODEV ? ResultHolder.ResultValue.AdapterNotFound : ResultHolder.ResultValue.Error;
    }
}

public sealed partial class AddIpAddressesRequest : Google.Protobuf.IMessage<AddIpAddressesRequest>, Google.Protobuf.IMessage, System.IEquatable<AddIpAddressesRequest>, Google.Protobuf.IDeepCloneable<AddIpAddressesRequest>, Google.Protobuf.IBufferMessage
{
    private Google.Protobuf.UnknownFieldSet _unknownFields;
    private readonly Google.Protobuf.Collections.RepeatedField<string> _addresses = new Google.Protobuf.Collections.RepeatedField<string>();
    private readonly Google.Protobuf.Collections.RepeatedField<string> _masks = new Google.Protobuf.Collections.RepeatedField<string>();
    private string _adapterName = string.Empty;

    /// <summary>
    /// Creates a new instance of <see cref="AddIpAddressesRequest" />
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddIpAddressesRequest()
    {
    }

    /// <summary>
    /// Creates a deep clone of <see cref="AddIpAddressesRequest" />
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddIpAddressesRequest(AddIpAddressesRequest other)
        : this()
    {
        _addresses = other._addresses.Clone();
        _masks = other._masks.Clone();
        _adapterName = other._adapterName;
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    private static readonly Google.Protobuf.MessageParser<AddIpAddressesRequest> _parser = new Google.Protobuf.MessageParser<AddIpAddressesRequest>(AddIpParserSingleton.Instance.Create);

    private static readonly Google.Protobuf.FieldCodec<string> _addressesCodec = Google.Protobuf.FieldCodec.ForString(10u);

    private static readonly Google.Protobuf.FieldCodec<string> _masksCodec = Google.Protobuf.FieldCodec.ForString(18u);

    /// <summary>
    /// Creates a deep clone of this object.
    /// </summary>
    /// <returns>A deep clone of this object.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AddIpAddressesRequest Clone()
    {
        return new AddIpAddressesRequest(this);
    }

    /// <summary>
    /// Returns true if <paramref name="other" /> refers to the same message as this object.
    /// </summary>
    /// <returns>true if <paramref name="other" /> refers to the same message as this object; otherwise, false.</returns>
    /// <param name="other">The other message to compare this object to.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        return Equals(other as AddIpAddressesRequest);
    }

    /// <summary>
    /// Returns true if <paramref name="other" /> refers to the same message as this object.
    /// </summary>
    /// <returns>true if <paramref name="other" /> refers to the same message as this object; otherwise, false.</returns>
    /// <param name="other">The other message to compare this object to.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AddIpAddressesRequest other)
    {
        if (other == null)
        {
            return false;
        }

        if ((object)other == this)
        {
            return true;
        }

        if (!_addresses.Equals(other._addresses))
        {
            return false;
        }

        if (!_masks.Equals(other._masks))
        {
            return false;
        }

        if (AdapterName != other.AdapterName)
        {
            return false;
        }

        return object.Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Returns a hash code for this object. Two objects which are equal must return
    /// the same value
    /// </summary>
    /// <returns>An integer hash code representing this object</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int num = 1;
        num ^= _addresses.GetHashCode();
        num ^= _masks.GetHashCode();
        if (AdapterName.Length != 0)
        {
            num ^= AdapterName.GetHashCode();
        }

        if (_unknownFields != null)
        {
            num ^= _unknownFields.GetHashCode();
        }

        return num;
    }

    /// <summary>
    /// Returns a string representation of this object, for diagnostic purposes.
    /// </summary>
    /// <returns>A string representation of this object.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the data to the given coded output stream.
    /// </summary>
    /// <param name="output">Coded output stream to write the data to. Must not be null.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    /// <summary>
    /// Calculates the size of this object for the purpose of serialization.
    /// </summary>
    /// <returns>The number of bytes required to write this object to a coded output stream.</returns>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int num = 0;
        num += _addresses.CalculateSize(_addressesCodec);
        num += _masks.CalculateSize(_masksCodec);
        if (AdapterName.Length != 0)
        {
            num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(AdapterName);
        }

        if (_unknownFields != null)
        {
            num += _unknownFields.CalculateSize();
        }

        return num;
    }

    /// <summary>
    /// Merges the given message into this one.
    /// </summary>
    /// <param name="other">The message to merge into this one.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AddIpAddressesRequest other)
    {
        if (other == null)
        {
            return;
        }

        _addresses.Add(other._addresses);
        _masks.Add(other._masks);
        if (other.AdapterName.Length != 0)
        {
            AdapterName = other.AdapterName;
        }

        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Merges data from the given <paramref name="input" /> into this message.
    /// </summary>
    /// <param name="input">The input to merge data from. This must not be null.</param>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [global::System.Serializable]
    private sealed partial class AddIpParserSingleton
    {
        public static readonly AddIpParserSingleton Instance = new AddIpParserSingleton();

        public AddIpParserSingleton() { }
    }
}
public static partial class VirtualAdapterGrpc
{
    static VirtualAdapterGrpc()
    {
        ServiceName = StringCache.Get(2100631304);
        EmptyMessageMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeEmptyMessage);
        ClearArpCacheResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeClearArpCacheResponse);
        SetIpRequestMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeSetIpRequest);
        SetIpResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeSetIpResponse);
        DeleteDnsAddressesRequestMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeDeleteDnsAddressesRequest);
        DeleteDnsAddressesResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeDeleteDnsAddressesResponse);
        DeleteWinsAddressesRequestMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeDeleteWinsAddressesRequest);
        DeleteWinsAddressesResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeDeleteWinsAddressesResponse);
        ClearIpAddressesRequestMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeClearIpAddressesRequest);
        ClearIpAddressesResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeClearIpAddressesResponse);
        AddIpAddressesRequestMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeAddIpAddressesRequest);
        AddIpAddressesResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeAddIpAddressesResponse);
        AddRoutingRulesRequestMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeAddRoutingRulesRequest);
        AddRoutingRulesResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeAddRoutingRulesResponse);
        DeleteRoutingRulesRequestMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeDeleteRoutingRulesRequest);
        DeleteRoutingRulesResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeDeleteRoutingRulesResponse);
        StartSecServiceResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeStartSecServiceResponse);
        StartUsbServiceResponseMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeStartUsbServiceResponse);
        ServiceCapabilitiesMarshaller = Grpc.Core.Marshallers.Create(SerializeMessage, MarshallerSingleton.Instance.DeserializeServiceCapabilities);
        ClearARPCacheMethod = new Grpc.Core.Method<EmptyMessage, ClearArpCacheResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100630637), EmptyMessageMarshaller, ClearArpCacheResponseMarshaller);
        SetVirtualAdapterIPMethod = new Grpc.Core.Method<SetIpRequest, SetIpResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100630929), SetIpRequestMarshaller, SetIpResponseMarshaller);
        DeleteVirtualAdapterAllDnsAddressesMethod = new Grpc.Core.Method<DeleteDnsAddressesRequest, DeleteDnsAddressesResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100630971), DeleteDnsAddressesRequestMarshaller, DeleteDnsAddressesResponseMarshaller);
        DeleteVirtualAdapterAllWinsAddressesMethod = new Grpc.Core.Method<DeleteWinsAddressesRequest, DeleteWinsAddressesResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100630997), DeleteWinsAddressesRequestMarshaller, DeleteWinsAddressesResponseMarshaller);
        ClearVirtualAdapterIPAddressesMethod = new Grpc.Core.Method<ClearIpAddressesRequest, ClearIpAddressesResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100631008), ClearIpAddressesRequestMarshaller, ClearIpAddressesResponseMarshaller);
        AddIPAddressesToVirtualAdapterMethod = new Grpc.Core.Method<AddIpAddressesRequest, AddIpAddressesResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100630789), AddIpAddressesRequestMarshaller, AddIpAddressesResponseMarshaller);
        AddRoutingRulesMethod = new Grpc.Core.Method<AddRoutingRulesRequest, AddRoutingRulesResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100630874), AddRoutingRulesRequestMarshaller, AddRoutingRulesResponseMarshaller);
        DeleteRoutingRulesMethod = new Grpc.Core.Method<DeleteRoutingRulesRequest, DeleteRoutingRulesResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100630848), DeleteRoutingRulesRequestMarshaller, DeleteRoutingRulesResponseMarshaller);
        StartSECServiceMethod = new Grpc.Core.Method<EmptyMessage, StartSecServiceResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100631337), EmptyMessageMarshaller, StartSecServiceResponseMarshaller);
        StartUSBServiceMethod = new Grpc.Core.Method<EmptyMessage, StartUsbServiceResponse>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100631391), EmptyMessageMarshaller, StartUsbServiceResponseMarshaller);
        GetServiceCapabilitiesMethod = new Grpc.Core.Method<EmptyMessage, ServiceCapabilities>(Grpc.Core.MethodType.Unary, ServiceName, StringCache.Get(2100631365), EmptyMessageMarshaller, ServiceCapabilitiesMarshaller);
    }

    private static readonly string ServiceName;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<EmptyMessage> EmptyMessageMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<ClearArpCacheResponse> ClearArpCacheResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<SetIpRequest> SetIpRequestMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<SetIpResponse> SetIpResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<DeleteDnsAddressesRequest> DeleteDnsAddressesRequestMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<DeleteDnsAddressesResponse> DeleteDnsAddressesResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<DeleteWinsAddressesRequest> DeleteWinsAddressesRequestMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<DeleteWinsAddressesResponse> DeleteWinsAddressesResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<ClearIpAddressesRequest> ClearIpAddressesRequestMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<ClearIpAddressesResponse> ClearIpAddressesResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<AddIpAddressesRequest> AddIpAddressesRequestMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<AddIpAddressesResponse> AddIpAddressesResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<AddRoutingRulesRequest> AddRoutingRulesRequestMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<AddRoutingRulesResponse> AddRoutingRulesResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<DeleteRoutingRulesRequest> DeleteRoutingRulesRequestMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<DeleteRoutingRulesResponse> DeleteRoutingRulesResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<StartSecServiceResponse> StartSecServiceResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<StartUsbServiceResponse> StartUsbServiceResponseMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Marshaller<ServiceCapabilities> ServiceCapabilitiesMarshaller;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<EmptyMessage, ClearArpCacheResponse> ClearARPCacheMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<SetIpRequest, SetIpResponse> SetVirtualAdapterIPMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<DeleteDnsAddressesRequest, DeleteDnsAddressesResponse> DeleteVirtualAdapterAllDnsAddressesMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<DeleteWinsAddressesRequest, DeleteWinsAddressesResponse> DeleteVirtualAdapterAllWinsAddressesMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<ClearIpAddressesRequest, ClearIpAddressesResponse> ClearVirtualAdapterIPAddressesMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<AddIpAddressesRequest, AddIpAddressesResponse> AddIPAddressesToVirtualAdapterMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<AddRoutingRulesRequest, AddRoutingRulesResponse> AddRoutingRulesMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<DeleteRoutingRulesRequest, DeleteRoutingRulesResponse> DeleteRoutingRulesMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<EmptyMessage, StartSecServiceResponse> StartSECServiceMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<EmptyMessage, StartUsbServiceResponse> StartUSBServiceMethod;

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Grpc.Core.Method<EmptyMessage, ServiceCapabilities> GetServiceCapabilitiesMethod;

    [global::System.Serializable]
    private sealed partial class MarshallerSingleton
    {
        public static readonly MarshallerSingleton Instance = new MarshallerSingleton();

        public MarshallerSingleton() { }
    }

    [global::Grpc.Core.BindServiceMethod(typeof(VirtualAdapterGrpc), "BindService")]
    public abstract class VirtualAdapterServiceBase
    {
        protected VirtualAdapterServiceBase()
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<ClearArpCacheResponse> ClearARPCache(EmptyMessage request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<SetIpResponse> SetVirtualAdapterIP(SetIpRequest request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<DeleteDnsAddressesResponse> DeleteVirtualAdapterAllDnsAddresses(DeleteDnsAddressesRequest request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<DeleteWinsAddressesResponse> DeleteVirtualAdapterAllWinsAddresses(DeleteWinsAddressesRequest request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<ClearIpAddressesResponse> ClearVirtualAdapterIPAddresses(ClearIpAddressesRequest request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<AddIpAddressesResponse> AddIPAddressesToVirtualAdapter(AddIpAddressesRequest request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<AddRoutingRulesResponse> AddRoutingRules(AddRoutingRulesRequest request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<DeleteRoutingRulesResponse> DeleteRoutingRules(DeleteRoutingRulesRequest request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<StartSecServiceResponse> StartSECService(EmptyMessage request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<StartUsbServiceResponse> StartUSBService(EmptyMessage request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }

        [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilities(EmptyMessage request, Grpc.Core.ServerCallContext context)
        {
            throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, string.Empty));
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    private static class BufferMessageCache<T>
    {
        public static readonly bool isBufferMessage = System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
}
