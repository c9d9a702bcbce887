/// <summary>
/// Creates the VPN initiator of a remote device session and the parts it is built from.
/// </summary>
internal interface IVpnFactory
{
    IVpnInitiator CreateVpnInitiator(RemoteDeviceSession session, IEventPublisher publisher, DeviceDescriptor adapter, IEventSource settings, IVpnFactory factory);

    DeviceDescriptor CreateAdapter(IVpnFactory factory);

    IEventSource CreateSettings(RemoteDeviceSession session, ClientModel model, IVpnFactory factory);

    IEventSource CreateSettings(RemoteDeviceSession session, IDataSource2 source, IVpnFactory factory);
}
