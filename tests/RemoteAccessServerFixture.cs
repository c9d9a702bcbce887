using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using RemoteAccessSdk;
using RemoteAccessSdk.Results;
using Xunit;

// RemoteAccess sets the process-wide Serilog logger and the log test reads its file: no two tests at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxsatixDesktop.Tests;

/// <summary>
/// Starts the remote-access server stand-in as its users start it, on a free port, with a settings file and
/// device folders of its own. Its devices: <see cref="Workshop"/> (connectable), <see cref="NoSeat"/>,
/// <see cref="Offline"/> and <see cref="NewAgent"/> (an agent protocol the SDK does not speak);
/// each has the VPN networks <see cref="Networks"/>, and <see cref="NoNetwork"/> no network access.
/// </summary>
public sealed class RemoteAccessServerFixture : IDisposable
{
    public static readonly Guid Workshop = Guid.NewGuid(), NoSeat = Guid.NewGuid(), Offline = Guid.NewGuid(), NewAgent = Guid.NewGuid(), NoNetwork = Guid.NewGuid();

    public static readonly string[] Networks = { "192.168.50.10/24", "10.8.0.1/16" };

    private readonly string folder = Path.Combine(Path.GetTempPath(), "remote-access-server-" + Guid.NewGuid().ToString("N"));
    private readonly Process server;

    public RemoteAccessServerFixture()
        : this(DateTime.UtcNow.AddYears(1), 10)
    {
    }

    internal RemoteAccessServerFixture(DateTime licensedUntil, int maxConnections)
    {
        object Device(Guid id, string name, uint version = 1031, bool seat = true, bool online = true, bool network = true)
        {
            string disk = Directory.CreateDirectory(Path.Combine(folder, name)).FullName;
            return new { Id = id, Name = name, Folder = disk, ProtocolVersion = version, HasSeat = seat, Online = online, Networks, NetworkAccess = network };
        }
        SettingsFile = Path.Combine(folder, "settings.json");
        Directory.CreateDirectory(folder);
        File.WriteAllText(SettingsFile, JsonSerializer.Serialize(new
        {
            SigningKey = Guid.NewGuid().ToString(),
            Domain = new { LicensedUntil = licensedUntil, MaxConnections = maxConnections },
            Devices = new[] { Device(Workshop, "workshop"), Device(NoSeat, "noseat", seat: false), Device(Offline, "offline", online: false), Device(NewAgent, "newagent", version: 2001), Device(NoNetwork, "nonetwork", network: false) },
        }));

        server = Start("--settings", SettingsFile, "--port", "0");
        var listening = new TaskCompletionSource<string>();
        server.OutputDataReceived += (_, e) =>
        {
            listening.TrySetResult(e.Data);
            Output.Enqueue(e.Data);
        };
        server.BeginOutputReadLine();
        Assert.True(listening.Task.Wait(TimeSpan.FromSeconds(30)), "the stand-in did not start");
        Port = new Uri(listening.Task.Result.Split(' ')[^1]).Port; // "Listening on ws://localhost:N/"
    }

    public string SettingsFile { get; }

    public int Port { get; }

    /// <summary>The lines the stand-in has printed.</summary>
    public System.Collections.Concurrent.ConcurrentQueue<string> Output { get; } = new();

    /// <summary>A token the stand-in issues with its issue-token command.</summary>
    public string Token()
    {
        using Process issue = Start("issue-token", "--settings", SettingsFile);
        string token = issue.StandardOutput.ReadToEnd().Trim();
        issue.WaitForExit();
        return token;
    }

    public Task<ConnectToDeviceResult> ConnectAsync(Guid device, string token, IProxySettings proxy = null)
    {
        return new RemoteAccess(new RemoteAccessSettings { ServerAddress = "localhost", Port = Port, ProxySettings = proxy }).ConnectToDeviceAsync(device, token);
    }

    /// <summary>The client of a device, connected with a token the stand-in issued.</summary>
    public async Task<IDeviceClient> ConnectClientAsync(Guid device)
    {
        return Assert.IsType<ConnectToDeviceResult.Succeeded>(await ConnectAsync(device, Token())).DeviceClient;
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        server.Kill(entireProcessTree: true);
        server.WaitForExit();
        Directory.Delete(folder, recursive: true);
    }

    private static Process Start(params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "RemoteAccessServer.dll"));
        foreach (string arg in args)
        {
            start.ArgumentList.Add(arg);
        }
        return Process.Start(start);
    }
}
