/// <summary>
/// What a session reads about its device.
/// </summary>
internal interface IDeviceInfo
{
	bool IsRemoteAccessFileRead { get; }

	bool IsRemoteAccessFileWrite { get; }

	bool IsRemoteAccessSystem { get; }

	bool IsLinux { get; }

	bool IsFirmwareZero { get; }

	bool IsRouter { get; }

	bool SupportsExportDeviceLogs { get; }

	bool CanVPN { get; }

	bool SupportsSerial { get; }

	bool SupportsUSB { get; }

	bool IsDeviceOperatingSystemSupportingUSB { get; }

	SystemFamily SystemFamily { get; }
}
