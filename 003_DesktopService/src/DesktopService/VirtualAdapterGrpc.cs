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

    /// <summary>Client for VirtualAdapter: the calls the VPN makes (and ClearARPCache, which the tests call), each with its headers, deadline and cancellation.</summary>
    public class VirtualAdapterClient : ClientBase<VirtualAdapterClient>
    {
        public VirtualAdapterClient(ChannelBase channel) : base(channel) { }

        protected VirtualAdapterClient(ClientBaseConfiguration configuration) : base(configuration) { }

        protected override VirtualAdapterClient NewInstance(ClientBaseConfiguration configuration) => new VirtualAdapterClient(configuration);

        public virtual AsyncUnaryCall<ClearArpCacheResponse> ClearARPCacheAsync(EmptyMessage2 request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(ClearARPCacheMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<LevelMessage> SetVirtualAdapterIPAsync(PrimaryRecord request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(SetVirtualAdapterIPMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<StatusMessage2> ClearVirtualAdapterIPAddressesAsync(StringMessage request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(ClearVirtualAdapterIPAddressesMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<ModeMessage> AddRoutingRulesAsync(PageGroup request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(AddRoutingRulesMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<EnumMessage> DeleteRoutingRulesAsync(PageBatch request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(DeleteRoutingRulesMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
    }
}
