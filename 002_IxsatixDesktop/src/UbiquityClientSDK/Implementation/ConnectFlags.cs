using System;

/// <summary>
/// Flags of a connection: what kind of connection a client makes, and what a device's runtime supports.
/// </summary>
[Flags]
internal enum ConnectFlags : uint
{
	None = 0,
	Chat = 1,
	Serial = 2,
	Usb = 4,
	MobileRuntime = 8,
	ContainerRuntime = 16,
	AugmentedReality = 32,
	DeviceConnection = 64,
}
