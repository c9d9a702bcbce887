using System.Collections.Generic;

/// <summary>
/// The string table: one id range for all strings, read under four names.
/// </summary>
internal static class TextLookup
{
	static readonly Dictionary<int, string> strings = new Dictionary<int, string>
	{
		[-380271191] = "The operation has timed out.",
		[-380271136] = "Invalid JWT",
		[-380271117] = "JwtSessionClient",
		[-380270309] = "Connect",
		[-380270227] = "Disconnected",
		[-380269012] = "Closing",
		[-380264041] = "key",
		[-380263914] = "Key must be 256 bits (32 bytes)",
		[-380261385] = "stream",
		[-380260709] = "|",
		[-380259890] = "/",
		[-380258596] = ": ",
		[-380254295] = "IsSendingMessagesBeforeLogin",
		[-380254286] = "IsCreatingDomain",
		[-380252427] = "TunnelClient",
		[-380248053] = "PrivateBridgeIP",
		[-380248037] = "PrivateIP",
		[-380248031] = "Name",
		[-380248020] = "PublicIP",
		[-380248010] = "GUID",
		[-380247994] = "NonReachableIP",
		[-380247980] = "ReachableIP",
		[-380247967] = "PrivateWANIP",
		[-380247932] = "Failed to send directory timestamps",
		[-380247891] = "CanTransferFiles",
		[-380247852] = "Failed to send file timestamps",
		[-380247829] = " for ",
		[-380243313] = "UpdateStatus",
		[-380243303] = "CPUArchitecture",
		[-380243277] = "RuntimeRequireUserAuthorization",
		[-380243230] = "SelectedDisplay",
		[-380243189] = "CanLockInputFilter",
		[-380243175] = "InputFilter",
		[-380243158] = "IsOnline",
		[-380243151] = "TagSoftwareLicense",
		[-380243105] = "LastLoginTime",
		[-380243100] = "CanUnlockInputFilter",
		[-380243059] = "SupportsAugmentedReality",
		[-380243045] = "SupportsUSB",
		[-380243034] = "SupportsSerial",
		[-380242979] = "ClientBrandID",
		[-380242964] = "MacAddress",
		[-380242941] = "IsFirmwareZero",
		[-380242911] = "OEMID",
		[-380242899] = "FirmwareVersion",
		[-380242894] = "IsRouter",
		[-380242867] = "IsContainerRuntime",
		[-380242857] = "IsMobileRuntime",
		[-380242824] = "SupportsExportDeviceLogs",
		[-380242805] = "OSServicePack",
		[-380242787] = "OSMinor",
		[-380242769] = "OSMajor",
		[-380242756] = "SupportsChat",
		[-380242735] = "OSBuild",
		[-380242721] = "SystemFamily",
		[-380242689] = "OSSuiteMask",
		[-380242610] = "IsLinux",
		[-380242597] = "OSPlatformID",
		[-380242577] = "Notes",
		[-380242303] = "IsAvailableForRemoteUSB",
		[-380242269] = "IsAvailableForRemoteSerial",
		[-380242164] = "CanReboot",
		[-380242146] = "CanChat",
		[-380242137] = "CanRemoteDesktop",
		[-380242110] = "CanVPN",
		[-380242091] = "CanProcesses",
		[-380242078] = "CanFileTransfer",
		[-380242048] = "IsRemoteAccessSerial",
		[-380242008] = "IsRemoteAccessVPN",
		[-380241969] = "IsNetworkSecurity",
		[-380241964] = "IsRemoteAccessSystem",
		[-380241925] = "IsRemoteAccessChat",
		[-380241908] = "IsRemoteAccessDesktopWrite",
		[-380241876] = "IsRemoteAccessDesktopRead",
		[-380241866] = "IsRemoteDesktop",
		[-380241846] = "IsRemoteAccessFileWrite",
		[-380241811] = "IsRemoteAccessFileRead",
		[-380241763] = "IsAdministratorManageFolders",
		[-380241730] = "IsAdministratorReadUsers",
		[-380241724] = "IsInstaller",
		[-380241696] = "IsAdministratorViewStatistics",
		[-380241570] = "IsAdministratorWriteUsers",
		[-380241567] = "PositivePermissionMask",
		[-380241546] = "Path",
		[-380241528] = "Username",
		[-380241512] = "SessionID",
		[-380241478] = "CurrentFileTransferName",
		[-380241417] = "SessionName",
		[-380241386] = "IsExportingDeviceLogs",
		[-380241320] = "CurrentFileTransferProgress",
		[-380241252] = "IsTransferingFiles",
		[-380241239] = "SelectedFile",
		[-380241229] = "SelectedFiles",
		[-380241205] = "IsTransferingOrIsExportingDeviceLogs",
		[-380241163] = "IsTransferingFilesAndIsNotTransferingDeviceLogs",
		[-380241142] = "FileExchangeLog",
		[-380241087] = "LogicalPath",
		[-380241070] = "FullPath",
		[-380241056] = "FolderItems",
		[-380240459] = "..",
		[-380240384] = "IsDeviceWaiting",
		[-380240342] = "IsDeviceDisconnected",
		[-380240259] = "RoundTripTime",
		[-380240251] = "IsOwn",
		[-380240231] = "TAPIP",
		[-380240218] = "ComputerName",
		[-380240199] = "OSInfo",
		[-380240177] = "IsDeviceConnected",
		[-380240169] = "DeviceConnectionStatus",
		[-380240154] = "DeviceName",
		[-380240143] = "IsUnregistered",
		[-380240113] = "TotalMemoryMB",
		[-380240105] = "AvailableMemoryMB",
		[-380240085] = "LicenseType",
		[-380240076] = "ChatParticipants",
		[-380240053] = "CPUName",
		[-380240039] = "TotalDiskMB",
		[-380240029] = "AvailableDiskMB",
		[-380239987] = "VpnInitiator",
		[-380239975] = "ProtocolFlags",
		[-380239963] = "ClientVersion",
		[-380239941] = "TAP",
		[-380239915] = "OverallConnectionQuality",
		[-380239904] = "IsP2PConnected",
	};

	public static string Get(int id)
	{
		return strings[id];
	}

	public static string GetString(int id)
	{
		return Get(id);
	}

	public static string GetText(int id)
	{
		return Get(id);
	}

	public static string gae(int id)
	{
		return Get(id);
	}
}
