using Google.Protobuf;
using Grpc.Core;

public static partial class VirtualAdapterGrpc
{
    // Nested: the global StatusMessage is 002's internal struct.
    public sealed class StatusMessage : ResultMessage<StatusMessage> { }

    private static void SerializeMessage(IMessage message, SerializationContext context)
    {
        context.SetPayloadLength(message.CalculateSize());
        MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
    }

    private static T DeserializeMessage<T>(DeserializationContext context, MessageParser<T> parser)
        where T : IMessage<T>
    {
        return BufferMessageCache<T>.isBufferMessage ? parser.ParseFrom(context.PayloadAsReadOnlySequence()) : parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    private sealed partial class MarshallerSingleton
    {
        public EmptyMessage2 DeserializeEmptyMessage2(DeserializationContext context) => DeserializeMessage(context, EmptyMessage2.Parser);
        public ClearArpCacheResponse DeserializeClearArpCacheResponse(DeserializationContext context) => DeserializeMessage(context, ClearArpCacheResponse.Parser);
        public PrimaryRecord DeserializePrimaryRecord(DeserializationContext context) => DeserializeMessage(context, PrimaryRecord.Parser);
        public LevelMessage DeserializeLevelMessage(DeserializationContext context) => DeserializeMessage(context, LevelMessage.Parser);
        public Token DeserializeToken(DeserializationContext context) => DeserializeMessage(context, Token.Parser);
        public KindMessage DeserializeKindMessage(DeserializationContext context) => DeserializeMessage(context, KindMessage.Parser);
        public NameMessage DeserializeNameMessage(DeserializationContext context) => DeserializeMessage(context, NameMessage.Parser);
        public DeleteWinsAddressesResponse DeserializeDeleteWinsAddressesResponse(DeserializationContext context) => DeserializeMessage(context, DeleteWinsAddressesResponse.Parser);
        public StringMessage DeserializeStringMessage(DeserializationContext context) => DeserializeMessage(context, StringMessage.Parser);
        public StatusMessage2 DeserializeStatusMessage2(DeserializationContext context) => DeserializeMessage(context, StatusMessage2.Parser);
        public AddIpAddressesRequest DeserializeAddIpAddressesRequest(DeserializationContext context) => DeserializeMessage(context, AddIpAddressesRequest.Parser);
        public StatusMessage DeserializeStatusMessage(DeserializationContext context) => DeserializeMessage(context, StatusMessage.Parser);
        public PageGroup DeserializePageGroup(DeserializationContext context) => DeserializeMessage(context, PageGroup.Parser);
        public ModeMessage DeserializeModeMessage(DeserializationContext context) => DeserializeMessage(context, ModeMessage.Parser);
        public PageBatch DeserializePageBatch(DeserializationContext context) => DeserializeMessage(context, PageBatch.Parser);
        public EnumMessage DeserializeEnumMessage(DeserializationContext context) => DeserializeMessage(context, EnumMessage.Parser);
        public TextMessage DeserializeTextMessage(DeserializationContext context) => DeserializeMessage(context, TextMessage.Parser);
        public ScopeMessage DeserializeScopeMessage(DeserializationContext context) => DeserializeMessage(context, ScopeMessage.Parser);
        public StatusFlags DeserializeStatusFlags(DeserializationContext context) => DeserializeMessage(context, StatusFlags.Parser);
    }

    /// <summary>
    /// Registers the service methods with the binder. Grpc.AspNetCore calls it with a null
    /// implementation and looks each method up on the service base by its name.
    /// </summary>
    public static void BindService(ServiceBinderBase serviceBinder, VirtualAdapterServiceBase serviceImpl)
    {
        serviceBinder.AddMethod(ClearARPCacheMethod, serviceImpl == null ? null : serviceImpl.ClearARPCache);
        serviceBinder.AddMethod(SetVirtualAdapterIPMethod, serviceImpl == null ? null : serviceImpl.SetVirtualAdapterIP);
        serviceBinder.AddMethod(DeleteVirtualAdapterAllDnsAddressesMethod, serviceImpl == null ? null : serviceImpl.DeleteVirtualAdapterAllDnsAddresses);
        serviceBinder.AddMethod(DeleteVirtualAdapterAllWinsAddressesMethod, serviceImpl == null ? null : serviceImpl.DeleteVirtualAdapterAllWinsAddresses);
        serviceBinder.AddMethod(ClearVirtualAdapterIPAddressesMethod, serviceImpl == null ? null : serviceImpl.ClearVirtualAdapterIPAddresses);
        serviceBinder.AddMethod(AddIPAddressesToVirtualAdapterMethod, serviceImpl == null ? null : serviceImpl.AddIPAddressesToVirtualAdapter);
        serviceBinder.AddMethod(AddRoutingRulesMethod, serviceImpl == null ? null : serviceImpl.AddRoutingRules);
        serviceBinder.AddMethod(DeleteRoutingRulesMethod, serviceImpl == null ? null : serviceImpl.DeleteRoutingRules);
        serviceBinder.AddMethod(StartSECServiceMethod, serviceImpl == null ? null : serviceImpl.StartSECService);
        serviceBinder.AddMethod(StartUSBServiceMethod, serviceImpl == null ? null : serviceImpl.StartUSBService);
        serviceBinder.AddMethod(GetServiceCapabilitiesMethod, serviceImpl == null ? null : serviceImpl.GetServiceCapabilities);
    }

    /// <summary>Client for VirtualAdapter: each call with its headers, deadline and cancellation, or with its CallOptions.</summary>
    public class VirtualAdapterClient : ClientBase<VirtualAdapterClient>
    {
        public VirtualAdapterClient(ChannelBase channel) : base(channel) { }

        protected VirtualAdapterClient(ClientBaseConfiguration configuration) : base(configuration) { }

        protected override VirtualAdapterClient NewInstance(ClientBaseConfiguration configuration) => new VirtualAdapterClient(configuration);

        public virtual AsyncUnaryCall<ClearArpCacheResponse> ClearARPCacheAsync(EmptyMessage2 request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => ClearARPCacheAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<ClearArpCacheResponse> ClearARPCacheAsync(EmptyMessage2 request, CallOptions options) => CallInvoker.AsyncUnaryCall(ClearARPCacheMethod, null, options, request);
        public virtual AsyncUnaryCall<LevelMessage> SetVirtualAdapterIPAsync(PrimaryRecord request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => SetVirtualAdapterIPAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<LevelMessage> SetVirtualAdapterIPAsync(PrimaryRecord request, CallOptions options) => CallInvoker.AsyncUnaryCall(SetVirtualAdapterIPMethod, null, options, request);
        public virtual AsyncUnaryCall<KindMessage> DeleteVirtualAdapterAllDnsAddressesAsync(Token request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => DeleteVirtualAdapterAllDnsAddressesAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<KindMessage> DeleteVirtualAdapterAllDnsAddressesAsync(Token request, CallOptions options) => CallInvoker.AsyncUnaryCall(DeleteVirtualAdapterAllDnsAddressesMethod, null, options, request);
        public virtual AsyncUnaryCall<DeleteWinsAddressesResponse> DeleteVirtualAdapterAllWinsAddressesAsync(NameMessage request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => DeleteVirtualAdapterAllWinsAddressesAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<DeleteWinsAddressesResponse> DeleteVirtualAdapterAllWinsAddressesAsync(NameMessage request, CallOptions options) => CallInvoker.AsyncUnaryCall(DeleteVirtualAdapterAllWinsAddressesMethod, null, options, request);
        public virtual AsyncUnaryCall<StatusMessage2> ClearVirtualAdapterIPAddressesAsync(StringMessage request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => ClearVirtualAdapterIPAddressesAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<StatusMessage2> ClearVirtualAdapterIPAddressesAsync(StringMessage request, CallOptions options) => CallInvoker.AsyncUnaryCall(ClearVirtualAdapterIPAddressesMethod, null, options, request);
        public virtual AsyncUnaryCall<StatusMessage> AddIPAddressesToVirtualAdapterAsync(AddIpAddressesRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => AddIPAddressesToVirtualAdapterAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<StatusMessage> AddIPAddressesToVirtualAdapterAsync(AddIpAddressesRequest request, CallOptions options) => CallInvoker.AsyncUnaryCall(AddIPAddressesToVirtualAdapterMethod, null, options, request);
        public virtual AsyncUnaryCall<ModeMessage> AddRoutingRulesAsync(PageGroup request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => AddRoutingRulesAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<ModeMessage> AddRoutingRulesAsync(PageGroup request, CallOptions options) => CallInvoker.AsyncUnaryCall(AddRoutingRulesMethod, null, options, request);
        public virtual AsyncUnaryCall<EnumMessage> DeleteRoutingRulesAsync(PageBatch request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => DeleteRoutingRulesAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<EnumMessage> DeleteRoutingRulesAsync(PageBatch request, CallOptions options) => CallInvoker.AsyncUnaryCall(DeleteRoutingRulesMethod, null, options, request);
        public virtual AsyncUnaryCall<TextMessage> StartSECServiceAsync(EmptyMessage2 request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => StartSECServiceAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<TextMessage> StartSECServiceAsync(EmptyMessage2 request, CallOptions options) => CallInvoker.AsyncUnaryCall(StartSECServiceMethod, null, options, request);
        public virtual AsyncUnaryCall<ScopeMessage> StartUSBServiceAsync(EmptyMessage2 request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => StartUSBServiceAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<ScopeMessage> StartUSBServiceAsync(EmptyMessage2 request, CallOptions options) => CallInvoker.AsyncUnaryCall(StartUSBServiceMethod, null, options, request);
        public virtual AsyncUnaryCall<StatusFlags> GetServiceCapabilitiesAsync(EmptyMessage2 request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => GetServiceCapabilitiesAsync(request, new CallOptions(headers, deadline, cancellationToken));
        public virtual AsyncUnaryCall<StatusFlags> GetServiceCapabilitiesAsync(EmptyMessage2 request, CallOptions options) => CallInvoker.AsyncUnaryCall(GetServiceCapabilitiesMethod, null, options, request);
    }
}
