using System;

internal interface IServerSession
{
	IBlobReader MessageRouter { get; }

	IDeviceInfo DeviceInfo { get; }

	void Dispatch(ChunkSource source, object state, ConnectionState4 connectionState);

	bool Dispatch();

	int ConnectionID { get; }

	long ClientVersion { get; }

	uint ProtocolVersion { get; }

	void Dispatch(Action action);

	void OnConnectionLost(Action action);

	void OnConnectionReady(Action action);

	void OnShutdown(Action action);
}
