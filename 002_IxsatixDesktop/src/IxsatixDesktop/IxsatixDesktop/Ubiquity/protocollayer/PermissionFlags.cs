[Flags]
internal enum PermissionFlags
{
	AdministratorWriteUsers = 1,
	AdministratorReadUsers = 2,
	AdministratorManageFolders = 4,
	AdministratorViewStatistics = 8,
	Installer = 16,
	RemoteAccessDesktopRead = 32,
	RemoteAccessDesktopWrite = 64,
	RemoteAccessFileRead = 128,
	RemoteAccessFileWrite = 256,
	RemoteAccessVPN = 512,
	RemoteAccessSerial = 1024,
	RemoteAccessChat = 2048,
	RemoteAccessSystem = 4096,
	NetworkSecurity = 8192
}
