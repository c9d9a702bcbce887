// Stand-in for the remote-access proxy server and the device agent: the server's records.
using System.Text.Json;

namespace RemoteAccessServer;

/// <summary>
/// The records of the server, kept in a JSON settings file: its devices, their domain and the key that signs its tokens.
/// </summary>
internal sealed class ServerSettings
{
    private static readonly JsonSerializerOptions Options = new() { PropertyNameCaseInsensitive = true };

    public int Port { get; set; } = 8080;

    /// <summary>The secret (any text) with which the server signs and checks its tokens.</summary>
    public string SigningKey { get; set; }

    public DomainRecord Domain { get; set; } = new();

    public List<DeviceRecord> Devices { get; set; } = new();

    public static ServerSettings Load(string path)
    {
        return JsonSerializer.Deserialize<ServerSettings>(File.ReadAllText(path), Options);
    }
}

internal sealed class DomainRecord
{
    /// <summary>The day the domain's licence runs to.</summary>
    public DateTime LicensedUntil { get; set; }

    /// <summary>How many device connections the domain allows at once.</summary>
    public int MaxConnections { get; set; }
}

internal sealed class DeviceRecord
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    /// <summary>The folder of this machine that is the device's disk.</summary>
    public string Folder { get; set; }

    /// <summary>The protocol version the device's agent speaks.</summary>
    public uint ProtocolVersion { get; set; }

    /// <summary>Whether the device holds a device seat of the domain's licence.</summary>
    public bool HasSeat { get; set; }

    /// <summary>Whether the device's agent is online.</summary>
    public bool Online { get; set; }

    /// <summary>The device's networks that its VPN reaches, each its own address and prefix ("192.168.50.10/24").</summary>
    public List<string> Networks { get; set; } = new();

    /// <summary>Whether the device has network access to give the VPN.</summary>
    public bool NetworkAccess { get; set; } = true;
}
