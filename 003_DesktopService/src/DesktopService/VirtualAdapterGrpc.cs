using Google.Protobuf;
using Grpc.Core;

public static partial class VirtualAdapterGrpc
{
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
        public EmptyMessage DeserializeEmptyMessage(DeserializationContext context) => DeserializeMessage(context, EmptyMessage.Parser);
        public ClearArpCacheResponse DeserializeClearArpCacheResponse(DeserializationContext context) => DeserializeMessage(context, ClearArpCacheResponse.Parser);
        public SetIpRequest DeserializeSetIpRequest(DeserializationContext context) => DeserializeMessage(context, SetIpRequest.Parser);
        public SetIpResponse DeserializeSetIpResponse(DeserializationContext context) => DeserializeMessage(context, SetIpResponse.Parser);
        public DeleteDnsAddressesRequest DeserializeDeleteDnsAddressesRequest(DeserializationContext context) => DeserializeMessage(context, DeleteDnsAddressesRequest.Parser);
        public DeleteDnsAddressesResponse DeserializeDeleteDnsAddressesResponse(DeserializationContext context) => DeserializeMessage(context, DeleteDnsAddressesResponse.Parser);
        public DeleteWinsAddressesRequest DeserializeDeleteWinsAddressesRequest(DeserializationContext context) => DeserializeMessage(context, DeleteWinsAddressesRequest.Parser);
        public DeleteWinsAddressesResponse DeserializeDeleteWinsAddressesResponse(DeserializationContext context) => DeserializeMessage(context, DeleteWinsAddressesResponse.Parser);
        public ClearIpAddressesRequest DeserializeClearIpAddressesRequest(DeserializationContext context) => DeserializeMessage(context, ClearIpAddressesRequest.Parser);
        public ClearIpAddressesResponse DeserializeClearIpAddressesResponse(DeserializationContext context) => DeserializeMessage(context, ClearIpAddressesResponse.Parser);
        public AddIpAddressesRequest DeserializeAddIpAddressesRequest(DeserializationContext context) => DeserializeMessage(context, AddIpAddressesRequest.Parser);
        public AddIpAddressesResponse DeserializeAddIpAddressesResponse(DeserializationContext context) => DeserializeMessage(context, AddIpAddressesResponse.Parser);
        public AddRoutingRulesRequest DeserializeAddRoutingRulesRequest(DeserializationContext context) => DeserializeMessage(context, AddRoutingRulesRequest.Parser);
        public AddRoutingRulesResponse DeserializeAddRoutingRulesResponse(DeserializationContext context) => DeserializeMessage(context, AddRoutingRulesResponse.Parser);
        public DeleteRoutingRulesRequest DeserializeDeleteRoutingRulesRequest(DeserializationContext context) => DeserializeMessage(context, DeleteRoutingRulesRequest.Parser);
        public DeleteRoutingRulesResponse DeserializeDeleteRoutingRulesResponse(DeserializationContext context) => DeserializeMessage(context, DeleteRoutingRulesResponse.Parser);
        public StartSecServiceResponse DeserializeStartSecServiceResponse(DeserializationContext context) => DeserializeMessage(context, StartSecServiceResponse.Parser);
        public StartUsbServiceResponse DeserializeStartUsbServiceResponse(DeserializationContext context) => DeserializeMessage(context, StartUsbServiceResponse.Parser);
        public ServiceCapabilities DeserializeServiceCapabilities(DeserializationContext context) => DeserializeMessage(context, ServiceCapabilities.Parser);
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

        public virtual AsyncUnaryCall<ClearArpCacheResponse> ClearARPCacheAsync(EmptyMessage request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(ClearARPCacheMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<SetIpResponse> SetVirtualAdapterIPAsync(SetIpRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(SetVirtualAdapterIPMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<ClearIpAddressesResponse> ClearVirtualAdapterIPAddressesAsync(ClearIpAddressesRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(ClearVirtualAdapterIPAddressesMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<AddRoutingRulesResponse> AddRoutingRulesAsync(AddRoutingRulesRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(AddRoutingRulesMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
        public virtual AsyncUnaryCall<DeleteRoutingRulesResponse> DeleteRoutingRulesAsync(DeleteRoutingRulesRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default) => CallInvoker.AsyncUnaryCall(DeleteRoutingRulesMethod, null, new CallOptions(headers, deadline, cancellationToken), request);
    }
}
