using System;

internal interface IServerSession
{
	IMessageRouter MessageRouter { get; }

	IDeviceInfo DeviceInfo { get; }

	void Dispatch(DeviceMessageKind source, object state, DispatchMode mode);

	bool Dispatch();

	int ConnectionID { get; }

	long ClientVersion { get; }

	uint ProtocolVersion { get; }

	void Dispatch(Action action);

	void OnConnectionLost(Action action);

	void OnConnectionReady(Action action);

	void OnShutdown(Action action);
}
