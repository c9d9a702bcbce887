internal enum DeviceConnectErrorCode
{
	DeviceNotFound,
	Unlicensed,
	DomainUnlicensed,
	DomainConnectionsExceeded,
	VersionMismatch
}
