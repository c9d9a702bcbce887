// Stand-in for the remote-access proxy server and the device agent: the agent on a device.
using ZENSATIA.Common;

namespace RemoteAccessServer;

/// <summary>
/// The agent on one device, a folder of this machine. It tells the server what it is when a client connects,
/// and carries out what the client's session sends it. <see cref="Receive"/> is the one place that decodes those
/// messages and hands each kind to its own small method; the methods of each job go in a partial file of their own
/// (DeviceAgent.Files.cs, DeviceAgent.Transfers.cs, DeviceAgent.Processes.cs, DeviceAgent.Session.cs, DeviceAgent.Vpn.cs)
/// and answer through <see cref="Reply"/>.
/// </summary>
internal sealed partial class DeviceAgent
{
    // RemoteDevice.IsLinux: the platform id of a Linux device.
    private const int LinuxPlatform = 4;

    // The agent software's own version, as ZENSATIAVersion numbers count.
    private static readonly long AgentVersion = new ZENSATIAVersion(7, 9, 0, 0).ToNumber();

    private readonly DeviceRecord device;
    private readonly Func<DeviceMessageKind, object, Task> send;

    public DeviceAgent(DeviceRecord device, Func<DeviceMessageKind, object, Task> send)
    {
        this.device = device;
        this.send = send;
    }

    /// <summary>What the agent reports of its device when a client connects: the server's answer to the connect.</summary>
    public ResourceRecord Describe(int connectionId)
    {
        List<string> networks = device.Networks.Select(Network).Select(network => $"{Text(network.Address)}|{Text(network.Mask)}").ToList();
        string privateIP = networks.Count > 0 ? networks[0].Split('|')[0] : "127.0.0.1";
        return new ResourceRecord
        {
            IsConnected = true,
            DeviceGuid = device.Id.ToByteArray(),
            Name = device.Name,
            ProtocolVersion = device.ProtocolVersion,
            ClientVersion = AgentVersion,
            PublicIP = "127.0.0.1",
            PrivateIP = privateIP,
            PrivateBridgeIP = string.Join(";", networks),
            PrivateWANIP = privateIP,
            ConnectionID = connectionId,
            PositivePermissionMask = PermissionFlags.RemoteAccessFileRead | PermissionFlags.RemoteAccessFileWrite | PermissionFlags.RemoteAccessVPN | PermissionFlags.RemoteAccessSystem,
            OSPlatformID = OperatingSystem.IsLinux() ? LinuxPlatform : 0,
            IsOwn = true,
            IsOnline = true,
        };
    }

    /// <summary>Decodes a message from the client's session and hands it to the method for its kind.</summary>
    public Task Receive(DeviceMessageKind kind, byte[] payload)
    {
        object message = payload == null || payload.Length == 0 ? null : FieldInfoCache.Deserialize(payload, 0, payload.Length);
        switch (kind)
        {
            // One line a kind, e.g. case DeviceMessageKind.FolderContentRequest: return OnFolderContentRequest((NameItem)message);
            case DeviceMessageKind.FileTransfer: return OnTransferItem((MediaItem)message);
            case DeviceMessageKind.FileTransferAck: return OnTransferAcknowledged((ShareEntry)message);
            case DeviceMessageKind.FileTransferRequest: return OnTransferRequest((ProtocolMessage)message);
            case DeviceMessageKind.FileTransferCancel: return OnTransferCancelled();
            case DeviceMessageKind.FileTimestamps: return OnFileTimestamps((TimestampSet)message);
            case DeviceMessageKind.FolderContentRequest: return OnFolderContentRequest((NameItem)message);
            case DeviceMessageKind.CreateFolderRequest: return OnCreateFolderRequest((NameItem)message);
            case DeviceMessageKind.DeleteRequest: return OnDeleteRequest((NameItem)message);
            case DeviceMessageKind.RenameRequest: return OnRenameRequest((NamePair)message);
            case DeviceMessageKind.TemporaryFolder: return OnTemporaryFolder();
            case DeviceMessageKind.AvailableDiskSpace: return OnAvailableDiskSpace();
            case DeviceMessageKind.VpnRoutingRules: return OnVpnRoutingRules();
            case DeviceMessageKind.VpnFirewallRules: return OnVpnFirewallRules((ListHolder)message);
            case DeviceMessageKind.VpnTunnel: return OnVpnTunnel((Switch)message);
            case DeviceMessageKind.ProcessList: return OnProcessList();
            case DeviceMessageKind.StartProcess: return OnStartProcess((NameItem)message);
            case DeviceMessageKind.EndProcess: return OnEndProcess((Index2)message);
            case DeviceMessageKind.Restart: return OnRestart();
            case DeviceMessageKind.Disconnect: return OnDisconnect();
            default:
                Console.WriteLine($"{device.Name}: no handler for {kind} ({message?.GetType().Name ?? "empty"})");
                return Task.CompletedTask;
        }
    }

    /// <summary>Sends a message of the given kind to the client's session.</summary>
    private Task Reply(DeviceMessageKind kind, object message)
    {
        return send(kind, message);
    }
}
