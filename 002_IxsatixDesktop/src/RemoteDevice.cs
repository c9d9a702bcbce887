/*
 * Models one remote device for data binding: identity, OS, firmware, protocol, license and address
 * data. Most setters skip unchanged values and pass one or more TextLookup names to
 * OnPropertyChanged. Capability properties are computed on every read from the permission mask,
 * the protocol version and connect flags, and the platform ID or system family. An instance is
 * built either around a ClientModel, which then supplies timeouts and the local public IP, or from
 * a ClientInfo with explicit timeouts, leaving model null. Nested types hold a '|'-separated
 * address pair, a display kind and a desktop session with its own notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;



internal sealed partial class RemoteDevice : IDeviceInfo, INotifyPropertyChanged
{
    /// <summary>
    ///     A collection of reachable IP addresses.
    /// </summary>
    private List<global::AddressPair> reachableAddresses = [];
    /// <summary>
    /// Null when the ClientInfo constructor is used. Every read of it goes through ?., so on that
    /// path the stored timeouts are used and the local public IP is treated as null.
    /// </summary>
    private readonly ClientModel model;
    private readonly Tools.Supervisor.Abstractions.Branding.IBrandingProvider brandingProvider;
    /// <summary>
    /// Assigned only by the ClientInfo constructor. The ClientModel constructor leaves this and
    /// responseTimeout at 0, and the timeout properties read the model instead.
    /// </summary>
    private readonly int keepAliveTime;
    private readonly int responseTimeout;



    /// <summary>
    /// Stores only the model and branding provider; every other field keeps its default until
    /// assigned later. For example, Name stays null and FirmwareVersion stays null, so
    /// IsFirmwareZero is true and IsOnline is false.
    /// </summary>
    public RemoteDevice(ClientModel model, Tools.Supervisor.Abstractions.Branding.IBrandingProvider brandingProvider)
    {
        this.model = model;
        this.brandingProvider = brandingProvider;
    }



    /// <summary>
    /// Copies the ClientInfo values through the public setters rather than the fields, so each one
    /// runs its equality check and OnPropertyChanged call during construction. Identity fields get
    /// neutral values: an empty GUID, ID 0 and empty strings.
    /// </summary>
    public RemoteDevice(ClientInfo clientInfo, int keepAliveTime, int responseTimeout, string name, Tools.Supervisor.Abstractions.Branding.IBrandingProvider brandingProvider)
    {
        this.brandingProvider = brandingProvider;
        this.keepAliveTime = keepAliveTime;
        this.responseTimeout = responseTimeout;
        // Compared against the enum default of 0, so any nonzero mask triggers the full batch of
        // permission-related notifications even while the object is still being built.
        PositivePermissionMask = clientInfo.Permissions;
        ProtocolVersion = clientInfo.ProtocolVersion;
        ProtocolFlags = clientInfo.ProtocolFlags;
        ClientVersion = clientInfo.ClientVersion;
        // A plain integral cast: a number outside the SystemFamily members is stored as-is, and
        // IsRouter then returns false for it.
        SystemFamily = (SystemFamily)clientInfo.SystemFamily;
        OSPlatformID = clientInfo.OSPlatformID;
        PrivateIP = clientInfo.PrivateIP;
        PrivateBridgeIP = clientInfo.PrivateBridgeIP;
        PrivateWANIP = clientInfo.PrivateWANIP;
        TAP = clientInfo.TAP;
        FirmwareVersion = new ZENSATIA.Common.ZENSATIAVersion(clientInfo.FirmwareVersion);
        IsOwn = false;
        // A new empty array differs by reference from the null default, so the GUID setter
        // notifies here.
        GUID = [];
        ID = 0;
        Name = name;
        // PublicIP becomes empty rather than null. With model null, IsBehindSameLAN then compares
        // null with "" and yields false.
        PublicIP = string.Empty;
        AnonymousID = string.Empty;
        AnonymousPassword = string.Empty;
        IsOnline = true;
    }



    /// <summary>
    /// AsReadOnly wraps the list without copying, so callers see later additions. Because
    /// reachableAddresses is not readonly, a wrapper obtained before the field is reassigned keeps
    /// showing the old list.
    /// </summary>
    public IReadOnlyList<global::AddressPair> ReachableIPAddresses => reachableAddresses.AsReadOnly();

    /// <summary>
    /// Scanned on every read by HasValidUbiquityLicense and HasSoftwareLicense; only a read-only
    /// wrapper leaves the class.
    /// </summary>
    private readonly List<LicenseInfo> licenses = [];

    public IReadOnlyList<LicenseInfo> LicensesList => licenses.AsReadOnly();


    private readonly List<DesktopSession> desktopSessions = new List<DesktopSession>();
    public IReadOnlyList<DesktopSession> DesktopSessionsList => desktopSessions.AsReadOnly();


    private readonly List<DisplayInfo> displays = new List<DisplayInfo>();
    public IReadOnlyList<DisplayInfo> DisplaysList => displays.AsReadOnly();


    private readonly List<ISubdevice> subdevices = new List<ISubdevice>();
    /// <summary>
    /// Returned as IEnumerable over a read-only wrapper, so callers can enumerate the subdevices
    /// but not add through this property.
    /// </summary>
    public IEnumerable<ISubdevice> Subdevices => subdevices.AsReadOnly();



    private uint protocolVersion;
    /// <summary>
    /// Skips equal values but calls no OnPropertyChanged. Properties derived from the version, such
    /// as SupportsChat and SupportsExportDeviceLogs, are therefore not re-announced by this setter.
    /// </summary>
    public uint ProtocolVersion
    {
        get
        {
            return protocolVersion;
        }
        set
        {
            if (protocolVersion == value)
                return;

            protocolVersion = value;
        }

    }



    /// <summary>
    /// True both when no firmware version is set and when it reduces to 0 through ToNumber. The
    /// null test comes first, so ToNumber is never reached on null.
    /// </summary>
    public bool IsFirmwareZero => FirmwareVersion == null || FirmwareVersion.ToNumber() == 0L;



    /// <summary>
    ///     Returns true if the device remote runtime firmware supports an instruction
    ///     to export the runtime log file.
    /// </summary>
    public bool SupportsExportDeviceLogs
    {
        get
        {
            // Version bands: below 1027 never; 1027 to 1030 only with nonzero firmware; 1031 and
            // above whenever the device is not a container runtime. For example, 1029 with
            // firmware 0 gives false, and 1040 on a container gives false.
            return ProtocolVersion switch
            {
                < 1027 => false,
                < 1031 => !IsFirmwareZero,
                1031 => !IsContainerRuntime,
                _ => !IsContainerRuntime,
            };
        }
    }



    private int id;
    /// <summary>
    /// ID, AnonymousID, AnonymousPassword and IsOwn assign without comparing or notifying, so bound
    /// views are not told when they change.
    /// </summary>
    public int ID
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }

    }


    private byte[] guid;
    public byte[] GUID
    {
        get
        {
            return guid;
        }
        set
        {
            // Arrays compare by reference here. A new array with identical bytes still counts as a
            // change and notifies, while editing the existing array in place does not.
            if (guid != value)
            {
                guid = value;
                OnPropertyChanged(TextLookup.Get(-380248010));
            }
        }
    }



    private string name;
    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            // String != compares content, so re-assigning equal text raises nothing.
            if (name != value)
            {
                name = value;
                OnPropertyChanged(TextLookup.Get(-380248031));
            }
        }
    }



    private string anonymousId;
    public string AnonymousID
    {
        get
        {
            return anonymousId;
        }
        set
        {
            anonymousId = value;
        }
    }


    private string anonymousPassword;
    public string AnonymousPassword
    {
        get
        {
            return anonymousPassword;
        }
        set
        {
            anonymousPassword = value;
        }
    }



    private string path;
    public string Path
    {
        get
        {
            return path;
        }
        set
        {
            if (path != value)
            {
                path = value;
                OnPropertyChanged(TextLookup.Get(-380241546));
            }
        }
    }


    private PermissionFlags permissionMask;



    /// <summary>
    ///     The positive permission masks.
    /// </summary>
    public PermissionFlags PositivePermissionMask
    {
        get
        {
            return permissionMask;
        }
        set
        {
            if (value == permissionMask)
                return;

            permissionMask = value;
            // Every permission helper below reads this mask, so one change announces a whole batch
            // of names at once. Some of these names recur in the OSPlatformID, SystemFamily and
            // ProtocolFlags setters, because a property derived from several inputs must be
            // re-announced when any one of them changes.
            OnPropertyChanged(
                TextLookup.Get(-380241567),
                TextLookup.Get(-380241570),
                TextLookup.Get(-380241730),
                TextLookup.Get(-380241763),
                TextLookup.Get(-380241696),
                TextLookup.Get(-380241724),
                TextLookup.Get(-380241866),
                TextLookup.Get(-380241876),
                TextLookup.Get(-380241908),
                TextLookup.Get(-380241811),
                TextLookup.Get(-380241846),
                TextLookup.Get(-380242008),
                TextLookup.Get(-380242048),
                TextLookup.Get(-380241925),
                TextLookup.Get(-380241964),
                TextLookup.Get(-380241969),
                TextLookup.Get(-380242137),
                TextLookup.Get(-380242146),
                TextLookup.Get(-380242164),
                TextLookup.Get(-380242078),
                TextLookup.Get(-380242091),
                TextLookup.Get(-380242110),
                TextLookup.Get(-380242269),
                TextLookup.Get(-380242303));
        }
    }



    /// <summary>
    /// Administrator checks require every bit of the flag ((mask &amp; flag) == flag), while the
    /// checks further down accept any overlapping bit (&gt; 0). For a single-bit flag the two forms
    /// agree.
    /// </summary>
    public bool IsAdministratorWriteUsers => (PositivePermissionMask
        & PermissionFlags.AdministratorWriteUsers)
        == PermissionFlags.AdministratorWriteUsers;


    public bool IsAdministratorReadUsers => (PositivePermissionMask
        & PermissionFlags.AdministratorReadUsers)
        == PermissionFlags.AdministratorReadUsers;


    public bool IsAdministratorManageFolders => (PositivePermissionMask
        & PermissionFlags.AdministratorManageFolders)
        == PermissionFlags.AdministratorManageFolders;


    public bool IsAdministratorViewStatistics => (PositivePermissionMask
        & PermissionFlags.AdministratorViewStatistics)
        == PermissionFlags.AdministratorViewStatistics;


    public bool IsInstaller =>
        (PositivePermissionMask & PermissionFlags.Installer) > 0;


    /// <summary>
    /// True if any one of the eight remote-access bits is present. For example, a mask holding only
    /// RemoteAccessChat makes this true even without desktop permissions.
    /// </summary>
    public bool IsRemoteDesktop =>
        (PositivePermissionMask & (PermissionFlags.RemoteAccessFileRead | PermissionFlags.RemoteAccessFileWrite
            | PermissionFlags.RemoteAccessDesktopRead | PermissionFlags.RemoteAccessDesktopWrite
            | PermissionFlags.RemoteAccessVPN | PermissionFlags.RemoteAccessSerial
            | PermissionFlags.RemoteAccessChat | PermissionFlags.RemoteAccessSystem)) > 0;


    public bool IsRemoteAccessDesktopRead =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessDesktopRead) > 0;


    public bool IsRemoteAccessDesktopWrite =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessDesktopWrite) > 0;


    public bool IsRemoteAccessFileRead =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessFileRead) > 0;


    public bool IsRemoteAccessFileWrite =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessFileWrite) > 0;


    public bool IsRemoteAccessVPN =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessVPN) > 0;


    public bool IsRemoteAccessSerial =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessSerial) > 0;


    public bool IsRemoteAccessChat =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessChat) > 0;


    public bool IsRemoteAccessSystem =>
        (PositivePermissionMask & PermissionFlags.RemoteAccessSystem) > 0;


    public bool IsNetworkSecurity =>
        (PositivePermissionMask & PermissionFlags.NetworkSecurity) > 0;



    /// <summary>
    /// Needs desktop write permission and a platform ID other than 4, the value IsLinux tests for.
    /// </summary>
    public bool IsCADEnable =>
        IsRemoteAccessDesktopWrite && !IsLinux;



    private string notes;
    public string Notes
    {
        get
        {
            return notes;
        }
        set
        {
            if (notes != value)
            {
                notes = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242577));
            }
        }
    }



    private int osPlatformId;
    /// <summary>
    ///     Operating system platform.
    /// </summary>
    public int OSPlatformID
    {
        get
        {
            return osPlatformId;
        }
        set
        {
            if (osPlatformId != value)
            {
                osPlatformId = value;
                // Other derived properties read OSPlatformID, including IsLinux, IsCADEnable,
                // SupportsChat and the USB operating-system check. For that reason this setter
                // announces more than its own name.
                OnPropertyChanged(
                    TextLookup.Get(-380242597),
                    TextLookup.Get(-380242610),
                    TextLookup.Get(-380242756),
                    TextLookup.Get(-380242146));
            }
        }
    }



    private int osMajor;
    public int OSMajor
    {
        get
        {
            return osMajor;
        }
        set
        {
            if (osMajor != value)
            {
                osMajor = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242769));
            }
        }
    }



    private int osMinor;
    public int OSMinor
    {
        get
        {
            return osMinor;
        }
        set
        {
            if (osMinor != value)
            {
                osMinor = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242787));
            }
        }
    }



    private int osServicePack;
    public int OSServicePack
    {
        get
        {
            return osServicePack;
        }
        set
        {
            if (osServicePack != value)
            {
                osServicePack = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242805));
            }
        }
    }



    private int osSuiteMask;
    public int OSSuiteMask
    {
        get
        {
            return osSuiteMask;
        }
        set
        {
            if (osSuiteMask != value)
            {
                osSuiteMask = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242689));
            }
        }
    }



    private int osBuild;
    public int OSBuild
    {
        get
        {
            return osBuild;
        }
        set
        {
            if (osBuild != value)
            {
                osBuild = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242735));
            }
        }
    }



    private SystemFamily systemFamily;
    public SystemFamily SystemFamily
    {
        get
        {
            return systemFamily;
        }
        set
        {
            if (systemFamily != value)
            {
                systemFamily = value;
                // Besides its own name it announces names shared with the permission and
                // protocol-flag setters. Router status comes from SystemFamily and feeds the chat,
                // software-license and USB decisions.
                OnPropertyChanged(
                    TextLookup.Get(-380242721),
                    TextLookup.Get(-380242894),
                    TextLookup.Get(-380242146),
                    TextLookup.Get(-380242164),
                    TextLookup.Get(-380242078));
            }
        }
    }



    private int oemId;
    public int OEMID
    {
        get
        {
            return oemId;
        }
        set
        {
            if (oemId != value)
            {
                oemId = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242911));
            }
        }
    }



    private long clientVersion;
    public long ClientVersion
    {
        get
        {
            return clientVersion;
        }
        set
        {
            if (clientVersion != value)
            {
                clientVersion = value;
                OnPropertyChanged(
                    TextLookup.Get(-380239963));
            }
        }
    }



    private ZENSATIA.Common.ZENSATIAVersion firmwareVersion;
    public ZENSATIA.Common.ZENSATIAVersion FirmwareVersion
    {
        get
        {
            return firmwareVersion;
        }
        set
        {
            if (firmwareVersion != value)
            {
                firmwareVersion = value;
                // Announces several names at once. IsFirmwareZero, SupportsExportDeviceLogs and
                // the USB operating-system check all read this value.
                OnPropertyChanged(
                    TextLookup.Get(-380242899),
                    TextLookup.Get(-380242941),
                    TextLookup.Get(-380242824)
                );
            }
        }
    }




    private uint protocolFlags;
    public uint ProtocolFlags
    {
        get
        {
            return protocolFlags;
        }
        set
        {
            if (protocolFlags == value)
                return;

            protocolFlags = value;
            // Announces the widest set of names after the permission mask and shares several with
            // it. Views bound to capability properties are therefore refreshed when the flags
            // change.
            OnPropertyChanged(
                TextLookup.Get(-380239975),
                TextLookup.Get(-380242137),
                TextLookup.Get(-380242756),
                TextLookup.Get(-380242146),
                TextLookup.Get(-380242164),
                TextLookup.Get(-380242078),
                TextLookup.Get(-380242091),
                TextLookup.Get(-380242857),
                TextLookup.Get(-380242867),
                TextLookup.Get(-380242110),
                TextLookup.Get(-380243034),
                TextLookup.Get(-380242269),
                TextLookup.Get(-380243045),
                TextLookup.Get(-380243059));
        }
    }



    private byte[] macAddress;
    public byte[] MacAddress
    {
        get
        {
            return macAddress;
        }
        set
        {
            if (macAddress != value)
            {
                // Uses the same reference comparison as GUID: a new array always notifies, and
                // in-place edits never do.
                macAddress = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242964));
            }
        }
    }



    private int clientBrandId;
    public int ClientBrandID
    {
        get
        {
            return clientBrandId;
        }

        // A private setter, as on TagSoftwareLicense below: only code inside this class can change
        // the brand ID.
        private set
        {
            if (clientBrandId != value)
            {
                clientBrandId = value;
                OnPropertyChanged(
                    TextLookup.Get(-380242979)
                );
            }
        }
    }



    private int tagSoftwareLicense;
    public int TagSoftwareLicense
    {
        get
        {
            return tagSoftwareLicense;
        }

        private set
        {
            if (tagSoftwareLicense != value)
            {
                tagSoftwareLicense = value;
                OnPropertyChanged(
                    TextLookup.Get(-380243151)
                );
            }
        }
    }



    /// <summary>
    /// Any over the licenses list, so an empty list yields false.
    /// </summary>
    public bool HasValidUbiquityLicense => licenses.Any(x => x.IsUbiquityLicense);



    /// <summary>
    /// With a model, this compares the local public IP string with this device's. Without one the
    /// left side is null, so the result is true only if PublicIP is also null.
    /// </summary>
    public bool IsBehindSameLAN =>
        model?.PublicIP == PublicIP;



    public bool HasSoftwareLicense
    {
        get
        {
            // Routers and devices with a nonzero tag are excluded before the license list is
            // consulted. For example, TagSoftwareLicense 2 returns false even when a software
            // license is present.
            if (IsRouter || TagSoftwareLicense != 0)
                return false;

            return licenses.Any(x => x.IsSoftwareLicense);
        }
    }



    /// <summary>
    /// Starts true for devices built from ClientInfo and false on the ClientModel path, where the
    /// constructor leaves it at its default.
    /// </summary>
    private bool isOnline;
    public bool IsOnline
    {
        get
        {
            return isOnline;
        }
        set
        {
            if (isOnline != value)
            {
                isOnline = value;
                OnPropertyChanged(
                    TextLookup.Get(-380243158));
            }
        }
    }



    private int inputFilter;
    /// <summary>
    ///     This toggles the remote device mouse and keyboard input.
    /// </summary>
    public int InputFilter
    {
        get
        {
            return inputFilter;
        }
        set
        {
            if (inputFilter == value)
                return;

            inputFilter = value;
            OnPropertyChanged(
                TextLookup.Get(-380243175),
                TextLookup.Get(-380243189),
                TextLookup.Get(-380243100));
        }
    }



    /// <summary>
    /// Lock and unlock are mutually exclusive. With desktop write permission, InputFilter 0 allows
    /// locking and any other value allows unlocking; for example, InputFilter 1 gives CanLock false
    /// and CanUnlock true. Without that permission both are false.
    /// </summary>
    public bool CanLockInputFilter => IsRemoteAccessDesktopWrite && InputFilter == 0;


    public bool CanUnlockInputFilter => IsRemoteAccessDesktopWrite && InputFilter != 0;



    public bool IsMobileRuntime => this.HasConnectFlag(ConnectFlags.MobileRuntime);



    public bool IsContainerRuntime => this.HasConnectFlag(ConnectFlags.ContainerRuntime);



    public bool SupportsAugmentedReality => this.HasConnectFlag(ConnectFlags.AugmentedReality);


    public bool CanRemoteDesktop =>
        (IsRemoteAccessDesktopRead || IsRemoteAccessDesktopWrite)
            && this.SupportsDesktop();


    /// <summary>
    /// Protocol versions before 1030 infer chat from desktop support and exclude Linux and routers;
    /// from 1030 only the Chat connect flag decides. For example, 1029 on a router is false
    /// whatever the flags, while 1030 on a router follows the flag.
    /// </summary>
    public bool SupportsChat =>
        ProtocolVersion < 1030
            ? this.SupportsDesktop() && !(IsLinux || IsRouter)
            : this.HasConnectFlag(ConnectFlags.Chat);


    public bool CanChat => IsRemoteAccessChat && SupportsChat;


    /// <summary>
    /// Mobile and container runtimes never report reboot support, so CanReboot is false for them
    /// even with the system permission.
    /// </summary>
    public bool SupportsReboot => !IsMobileRuntime && !IsContainerRuntime;


    public bool CanReboot =>
        IsRemoteAccessSystem && SupportsReboot;


    public bool CanFileTransfer =>
        (IsRemoteAccessFileRead || IsRemoteAccessFileWrite)
            && SupportsFileTransfer();


    /// <summary>
    /// These restriction properties are plain auto-properties defaulting to false, with no change
    /// notification. They hold whatever a caller last set rather than being computed like the Can*
    /// properties.
    /// </summary>
    public bool IsFileTransferLimitedBySecurityRestriction { get; set; } = false;



    public bool IsFileTransferSecurityRestrictionEditable { get; set; } = false;


    public bool CanProcesses =>
        IsRemoteAccessSystem && SupportsProcesses();


    public bool IsProcessesLimitedBySecurityRestriction { get; set; } = false;


    public bool IsProcessesSecurityRestrictionEditable { get; set; } = false;


    public bool CanVPN => IsRemoteAccessVPN && SupportsVpn();


    /// <summary>
    /// Requires ClientVersion of at least VersionConstants.ZensatiaVersion7_9_0_0 and more than one
    /// display. DisplayCount can only be set inside this class.
    /// </summary>
    public bool SupportsMultiMonitor =>
        ClientVersion >= VersionConstants.ZensatiaVersion7_9_0_0
            && DisplayCount > 1;



    public bool SupportsSerial => this.HasConnectFlag(ConnectFlags.Serial);

    /// <summary>
    /// Serial and USB availability use the same test: the RemoteAccessSerial bit plus neither a
    /// mobile nor a container runtime. The matching Supports* connect-flag properties are separate
    /// and are not consulted here.
    /// </summary>
    public bool IsAvailableForRemoteSerial => IsRemoteAccessSerial
        && !(IsMobileRuntime || IsContainerRuntime);



    /// <summary>
    /// The USB operating-system check below is false for platform ID 3. Otherwise it is false only
    /// when the branding provider's brand check is true, the device is a router and its firmware
    /// equals one fixed version. Short-circuiting means the firmware comparison runs only in that
    /// branded router case.
    /// </summary>
    public bool SupportsUSB => this.HasConnectFlag(ConnectFlags.Usb);

    public bool IsAvailableForRemoteUSB => IsRemoteAccessSerial
        && !(IsMobileRuntime || IsContainerRuntime);


    /// <summary>
    ///     Returns true if the device operating system supports USB, otherwise, return false. 
    /// </summary>
    public bool IsDeviceOperatingSystemSupportingUSB =>
        (OSPlatformID != 3)
            && (!brandingProvider.IsFenlevioBrand
                || !IsRouter
                || !FirmwareVersion.Equals(new ZENSATIA.Common.ZENSATIAVersion(3, 0, 3, 91)));



    /// <summary>
    ///     Returns true if the device belongs to one of the router system families.
    ///     Otherwise, return false.
    /// </summary>
    public bool IsRouter => SystemFamily is SystemFamily.donner or SystemFamily.cheyenne or SystemFamily.shasta or SystemFamily.dixon;



    /// <summary>
    /// Platform ID 4 is what this class treats as Linux; IsCADEnable and SupportsChat both read it.
    /// </summary>
    public bool IsLinux => OSPlatformID == 4;



    private string privateIp;
    /// <summary>
    ///     Private IP of the connection.
    /// </summary>
    public string PrivateIP
    {
        get
        {
            return privateIp;
        }
        set
        {
            if (privateIp != value)
            {
                privateIp = value;
                // Each of the three private address setters also announces one shared name. A
                // value built from all three addresses is therefore re-announced whichever input
                // changes.
                OnPropertyChanged(
                    TextLookup.Get(-380248037),
                    TextLookup.Get(-380247994)
                );
            }
        }
    }



    private string privateBridgeIp;
    public string PrivateBridgeIP
    {
        get
        {
            return privateBridgeIp;
        }
        set
        {
            if (privateBridgeIp != value)
            {

                privateBridgeIp = value;
                OnPropertyChanged(
                    TextLookup.Get(-380248053),
                    TextLookup.Get(-380247980),
                    TextLookup.Get(-380247994)
                );
            }
        }
    }



    private string privateWanIp;
    public string PrivateWANIP
    {
        get
        {
            return privateWanIp;
        }
        set
        {
            if (privateWanIp != value)
            {
                privateWanIp = value;

                OnPropertyChanged(
                    TextLookup.Get(-380247967),
                    TextLookup.Get(-380247994)
                );
            }
        }
    }



    /// <summary>
    /// Recomputed and reparsed on every read. The WAN entries go through AddressPair.Exclude
    /// against the private entries, the private entries against the bridge entries, and
    /// JoinAddresses combines the two results.
    /// </summary>
    public string NonReachableIP
    {
        get
        {
            var bridgeEndpoints
                = AddressPair.ParseAll(PrivateBridgeIP);

            var privateEndpoints
                = AddressPair.ParseAll(PrivateIP);

            var wanEndpoints
                = AddressPair.Exclude(AddressPair.ParseAll(PrivateWANIP), privateEndpoints);

            return
                JoinAddresses(
                    AddressPair.Exclude(privateEndpoints, bridgeEndpoints),
                    wanEndpoints);
        }
    }



    /// <summary>
    /// Returns the bridge string unparsed, whereas NonReachableIP parses all three address strings.
    /// </summary>
    public string ReachableIP => PrivateBridgeIP;



    private string publicIp;
    public string PublicIP
    {
        get
        {
            return publicIp;
        }
        set
        {
            if (value != publicIp)
            {
                publicIp = value;
                OnPropertyChanged(
                    TextLookup.Get(-380248020));
            }
        }
    }



    private DateTimeOffset? lastLoginTime;
    public DateTimeOffset? LastLoginTime
    {
        get
        {
            return lastLoginTime;
        }
        set
        {
            // != on DateTimeOffset? treats null and a value as different and otherwise compares
            // the values, so assigning null over null raises nothing.
            if (lastLoginTime != value)
            {
                lastLoginTime = value;
                OnPropertyChanged(
                    TextLookup.Get(-380243105));
            }
        }
    }



    private bool isOwn;
    public bool IsOwn
    {
        get
        {
            return isOwn;
        }
        set
        {
            isOwn = value;
        }
    }



    private int tap;
    /// <summary>
    ///     Specifies whether the device have tap or not.
    /// </summary>
    public int TAP
    {
        get
        {
            return tap;
        }
        set
        {
            if (tap != value)
            {
                tap = value;
                OnPropertyChanged(
                    TextLookup.Get(-380239941));
            }
        }
    }



    private bool runtimeRequireUserAuthorization;
    public bool RuntimeRequireUserAuthorization
    {
        get
        {
            return runtimeRequireUserAuthorization;
        }
        set
        {
            if (runtimeRequireUserAuthorization != value)
            {
                runtimeRequireUserAuthorization = value;
                OnPropertyChanged(
                    TextLookup.Get(-380243277));
            }
        }
    }



    private UpdateCatalog.CpuArchitecture cpuArchitecture;
    public UpdateCatalog.CpuArchitecture CPUArchitecture
    {
        get
        {
            return cpuArchitecture;
        }
        set
        {
            // No equality check: every assignment notifies, even with the same value. UpdateStatus
            // and SelectedDisplay behave the same way.
            cpuArchitecture = value;
            OnPropertyChanged(
                TextLookup.Get(-380243303));
        }
    }



    private UpdateCatalog.UpdateState updateStatus;
    public UpdateCatalog.UpdateState UpdateStatus
    {
        get
        {
            return updateStatus;
        }
        set
        {
            updateStatus = value;
            OnPropertyChanged(
                TextLookup.Get(-380243313));
        }
    }



    private int selectedDisplay;
    public int SelectedDisplay
    {
        get
        {
            return selectedDisplay;
        }
        set
        {
            selectedDisplay = value;
            OnPropertyChanged(
                TextLookup.Get(-380243230));
        }
    }



    private int displayCount;
    public int DisplayCount
    {
        get
        {
            return displayCount;
        }
        private set
        {
            displayCount = value;
        }
    }



    /// <summary>
    /// Like DisplayCount, this can only be set inside this class and raises no notification.
    /// </summary>
    private int primaryDisplayIndex;
    public int PrimaryDisplayIndex
    {
        get
        {
            return primaryDisplayIndex;
        }
        private set
        {
            primaryDisplayIndex = value;
        }
    }



    public event PropertyChangedEventHandler? PropertyChanged;



    /// <summary>
    ///     This is the time the device will keep trying to reconnect to us until we
    ///     declare them offline
    /// </summary>
    public int PeerToPeerKeepAliveTime =>
        model?.PeerToPeerKeepAliveTime ?? keepAliveTime;



    /// <summary>
    ///     This is the time we will wait for a response from the remote.
    /// </summary>
    public int PeerResponseTimeout =>
        model?.PeerResponseTimeout ?? responseTimeout;



    private partial struct AddressPair
    {
        private string primary;
        private string secondary;

        /// <summary>
        /// ipNumber must not be null, because Split is called on it directly.
        /// </summary>
        public AddressPair(string ipNumber)
        {
            // Both halves are set to null up front, so input matching neither branch below leaves
            // an empty pair.
            this.SetPrimary(null);
            SetSecondary(null);
            var parts = ipNumber.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries drops empty pieces, so "a|" counts as one part. "a|b" with both
            // valid sets both halves, and "a|b|c" sets neither. "a|x", where x fails
            // IsValidAddress, also sets neither rather than keeping the valid half.
            if (parts.Length == 2
                    && IsValidAddress(parts[0])
                    && IsValidAddress(parts[1]))
            {
                this.SetPrimary(parts[0]);
                SetSecondary(parts[1]);
            }
            else
            if (parts.Length == 1
                && IsValidAddress(parts[0]))
            {
                this.SetPrimary(parts[0]);
            }
        }



        public override readonly string ToString()
        {
            // With a non-empty secondary the result is primary, a looked-up separator, then
            // secondary; otherwise only the primary is returned.
            return !string.IsNullOrEmpty(GetSecondary())
                ? this.GetPrimary()
                    + TextLookup.Get(-380260709)
                    + GetSecondary()
                : this.GetPrimary();
        }
    }



    /// <summary>
    /// Record equality compares every instance field, private ones included, so two DisplayInfo
    /// values are equal exactly when their kinds match.
    /// </summary>
    internal sealed record DisplayInfo
    {
        private readonly DisplayKind kind;
        public DisplayInfo(DisplayKind kind)
        {
            this.kind = kind;
        }
    }



    /// <summary>
    /// Types of displays.
    /// </summary>
    internal enum DisplayKind
    {
        /// <summary>
        /// Extended desktop
        /// </summary>
        Extended,

        /// <summary>
        /// Primary desktop
        /// </summary>
        Primary,

        /// <summary>
        /// Normal desktop
        /// </summary>
        Normal
    }



    internal sealed partial class DesktopSession : INotifyPropertyChanged
    {
        private int sessionId;
        private string username;
        private string sessionName;



        /// <summary>
        /// Starts at session 0 with empty strings, so Username and SessionName are non-null before
        /// any setter runs.
        /// </summary>
        public DesktopSession()
        {
            sessionId = 0;
            sessionName = string.Empty;
            username = string.Empty;
        }



        /// <summary>
        /// The session name parameter comes before the username, the reverse of the field order
        /// below.
        /// </summary>
        public DesktopSession(int sessionId, string sessionName, string username
        )
        {
            this.sessionId = sessionId;
            this.username = username;
            this.sessionName = sessionName;
        }



        /// <summary>
        /// Chains to the parameterless constructor first, so Apply starts from the zero and empty
        /// defaults rather than null fields.
        /// </summary>
        public DesktopSession(SortKey key) : this()
        {
            Apply(key);
        }



        public int SessionID
        {
            get
            {
                return sessionId;
            }
            set
            {
                // Each session setter skips equal values before notifying, the same pattern the
                // outer class uses.
                if (sessionId != value)
                {
                    sessionId = value;
                    OnPropertyChanged(TextLookup.Get(-380241512));
                }
            }
        }



        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                if (username != value)
                {
                    username = value;
                    OnPropertyChanged(TextLookup.Get(-380241528));
                }
            }
        }



        public string SessionName
        {
            get
            {
                return sessionName;
            }
            set
            {
                if (sessionName != value)
                {
                    sessionName = value;
                    OnPropertyChanged(TextLookup.Get(-380241417));
                }
            }
        }



        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
