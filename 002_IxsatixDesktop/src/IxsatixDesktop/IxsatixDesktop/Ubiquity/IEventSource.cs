using System;

internal interface IEventSource
{
	void Subscribe(EventHandler<VpnEndpointEventArgs> handler);

	void Unsubscribe(EventHandler<VpnEndpointEventArgs> handler);

	void Subscribe(EventHandler<SessionEventArgs> handler);

	void Unsubscribe(EventHandler<SessionEventArgs> handler);

	void Send(DeviceMessageKind source, object state);

	void SwitchTunnel(bool enabled, int sessionSeed);
}
