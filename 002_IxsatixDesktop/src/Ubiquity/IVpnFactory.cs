/// <summary>
/// Creates the VPN initiator of a remote device session and the parts it is built from.
/// </summary>
internal interface IRecordCodec
{
    IVpnInitiator CreateVpnInitiator(RemoteDeviceSession session, IEventPublisher publisher, DeviceDescriptor adapter, IEventSource settings, IRecordCodec factory);

    DeviceDescriptor CreateAdapter(IRecordCodec factory);

    IEventSource CreateSettings(RemoteDeviceSession session, ClientModel model, IRecordCodec factory);

    IEventSource CreateSettings(RemoteDeviceSession session, IDataSource2 source, IRecordCodec factory);
}
