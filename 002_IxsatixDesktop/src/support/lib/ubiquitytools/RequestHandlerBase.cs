using System;

/// <summary>
/// Base of the handlers that serve a session over the client model: the source of the events
/// a VPN tunnel of the session subscribes to, and the way its messages reach the device.
/// </summary>
internal abstract class RequestHandlerBase : IEventSource
{
    protected readonly RemoteDeviceSession session;
    protected readonly ClientModel model;
    protected readonly string name;
    private EventHandler<VpnEndpointEventArgs> endpointHandlers;
    private EventHandler<SessionEventArgs> sessionHandlers;

    protected RequestHandlerBase(RemoteDeviceSession session, ClientModel model, string name)
    {
        this.session = session;
        this.model = model;
        this.name = name;
    }

    public void Subscribe(EventHandler<VpnEndpointEventArgs> handler)
    {
        endpointHandlers += handler;
    }

    public void Unsubscribe(EventHandler<VpnEndpointEventArgs> handler)
    {
        endpointHandlers -= handler;
    }

    public void Subscribe(EventHandler<SessionEventArgs> handler)
    {
        sessionHandlers += handler;
    }

    public void Unsubscribe(EventHandler<SessionEventArgs> handler)
    {
        sessionHandlers -= handler;
    }

    /// <summary>
    /// Sends a message of the tunnel to the device through the session.
    /// </summary>
    public void Send(DeviceMessageKind source, object state)
    {
        session.Dispatch(source, state, DispatchMode.Default);
    }

    /// <summary>
    /// Switches the device's end of the VPN tunnel <paramref name="sessionSeed"/> on or off.
    /// </summary>
    public void SwitchTunnel(bool enabled, int sessionSeed)
    {
        session.Dispatch(DeviceMessageKind.VpnTunnel, new Switch { Enabled = enabled, SessionSeed = sessionSeed }, DispatchMode.Default);
    }
}
