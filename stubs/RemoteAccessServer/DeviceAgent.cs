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
    private readonly Func<ChunkSource, object, Task> send;

    public DeviceAgent(DeviceRecord device, Func<ChunkSource, object, Task> send)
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
            IsActive = true,
            Content = device.Id.ToByteArray(),
            Name = device.Name,
            Flags = device.ProtocolVersion,
            Length = AgentVersion,
            Host = "127.0.0.1",
            Path = privateIP,
            Query = string.Join(";", networks),
            Fragment = privateIP,
            Priority = connectionId,
            Parent = ItemRef.RemoteAccessFileRead | ItemRef.RemoteAccessFileWrite | ItemRef.RemoteAccessVPN | ItemRef.RemoteAccessSystem,
            Level = OperatingSystem.IsLinux() ? LinuxPlatform : 0,
            IsPinned = true,
            IsOpen = true,
        };
    }

    /// <summary>Decodes a message from the client's session and hands it to the method for its kind.</summary>
    public Task Receive(ChunkSource kind, byte[] payload)
    {
        object message = payload == null || payload.Length == 0 ? null : FieldInfoCache.Deserialize(payload, 0, payload.Length);
        switch (kind)
        {
            // One line a kind, e.g. case ChunkSource.FolderContentRequest: return OnFolderContentRequest((NameItem)message);
            case ChunkSource.FileTransfer: return OnTransferItem((MediaItem)message);
            case ChunkSource.FileTransferAck: return OnTransferAcknowledged((ShareEntry)message);
            case ChunkSource.FileTransferRequest: return OnTransferRequest((ProtocolMessage)message);
            case ChunkSource.FileTransferCancel: return OnTransferCancelled();
            case ChunkSource.FileTimestamps: return OnFileTimestamps((TimestampSet)message);
            case ChunkSource.FolderContentRequest: return OnFolderContentRequest((NameItem)message);
            case ChunkSource.CreateFolderRequest: return OnCreateFolderRequest((NameItem)message);
            case ChunkSource.DeleteRequest: return OnDeleteRequest((NameItem)message);
            case ChunkSource.RenameRequest: return OnRenameRequest((NamePair)message);
            case ChunkSource.TemporaryFolder: return OnTemporaryFolder();
            case ChunkSource.AvailableDiskSpace: return OnAvailableDiskSpace();
            case ChunkSource.VpnRoutingRules: return OnVpnRoutingRules();
            case ChunkSource.VpnFirewallRules: return OnVpnFirewallRules((ListHolder)message);
            case ChunkSource.VpnTunnel: return OnVpnTunnel((Switch)message);
            case ChunkSource.ProcessList: return OnProcessList();
            case ChunkSource.StartProcess: return OnStartProcess((NameItem)message);
            case ChunkSource.EndProcess: return OnEndProcess((Index2)message);
            case ChunkSource.Restart: return OnRestart();
            case ChunkSource.Disconnect: return OnDisconnect();
            default:
                Console.WriteLine($"{device.Name}: no handler for {kind} ({message?.GetType().Name ?? "empty"})");
                return Task.CompletedTask;
        }
    }

    /// <summary>Sends a message of the given kind to the client's session.</summary>
    private Task Reply(ChunkSource kind, object message)
    {
        return send(kind, message);
    }
}
