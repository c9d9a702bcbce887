using System.Buffers.Text;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using RemoteAccessSdk;
using RemoteAccessSdk.Results;
using Xunit;
using static IxsatixDesktop.Tests.RemoteAccessServerFixture;

namespace IxsatixDesktop.Tests;

/// <summary>R2: each outcome of <see cref="RemoteAccess.ConnectToDeviceAsync"/>, against the server stand-in.</summary>
public class ConnectToDeviceTests : IClassFixture<RemoteAccessServerFixture>
{
    private readonly RemoteAccessServerFixture server;

    public ConnectToDeviceTests(RemoteAccessServerFixture server)
    {
        this.server = server;
    }

    [Fact]
    public async Task ConnectsToADevice()
    {
        var result = await server.ConnectAsync(Workshop, server.Token());

        Assert.NotNull(Assert.IsType<ConnectToDeviceResult.Succeeded>(result).DeviceClient);
    }

    [Fact]
    public async Task MalformedOrExpiredTokenIsRefusedBeforeAnythingIsSent()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var remoteAccess = new RemoteAccess(new RemoteAccessSettings { ServerAddress = "localhost", Port = ((IPEndPoint)listener.LocalEndpoint).Port });
        string expired = "eyJhbGciOiJIUzI1NiJ9." + Base64Url.EncodeToString("{\"exp\":1000000000}"u8) + ".c2lnbmF0dXJl";

        foreach (string token in new[] { "not-a-token", expired })
        {
            Assert.IsType<ConnectToDeviceResult.InvalidAuthenticationToken>(await remoteAccess.ConnectToDeviceAsync(Workshop, token));
        }
        Assert.False(listener.Pending());
        listener.Stop();
    }

    [Fact]
    public async Task TokenNotSignedByTheServerIsRefusedByIt()
    {
        string[] parts = server.Token().Split('.');

        var result = await server.ConnectAsync(Workshop, parts[0] + "." + parts[1] + "." + new string('A', 43));

        Assert.Contains("not signed", Assert.IsType<ConnectToDeviceResult.InvalidAuthenticationToken>(result).Error);
    }

    [Fact]
    public async Task UnknownDeviceIsNotFound()
    {
        Assert.IsType<ConnectToDeviceResult.DeviceNotFound>(await server.ConnectAsync(Guid.NewGuid(), server.Token()));
    }

    [Fact]
    public async Task DeviceStatesGiveTheirResults()
    {
        string token = server.Token();

        Assert.IsType<ConnectToDeviceResult.DeviceUnlicensed>(await server.ConnectAsync(NoSeat, token));
        Assert.IsType<ConnectToDeviceResult.VersionMismatch>(await server.ConnectAsync(NewAgent, token));
        Assert.Contains("offline", Assert.IsType<ConnectToDeviceResult.GenericError>(await server.ConnectAsync(Offline, token)).Error);
    }

    [Fact]
    public async Task DomainLicenceStatesGiveTheirResults()
    {
        using (var expired = new RemoteAccessServerFixture(DateTime.UtcNow.AddDays(-1), 10))
        {
            Assert.IsType<ConnectToDeviceResult.DomainUnlicensed>(await expired.ConnectAsync(Workshop, expired.Token()));
        }
        using var full = new RemoteAccessServerFixture(DateTime.UtcNow.AddYears(1), 1);
        string token = full.Token();

        IDeviceClient first = Assert.IsType<ConnectToDeviceResult.Succeeded>(await full.ConnectAsync(Workshop, token)).DeviceClient;
        Assert.IsType<ConnectToDeviceResult.DomainConnectionsExceeded>(await full.ConnectAsync(Workshop, token));
        Assert.IsType<DisconnectFromDeviceResult.Succeeded>(await first.DisconnectFromDeviceAsync());
        Assert.IsType<ConnectToDeviceResult.Succeeded>(await full.ConnectAsync(Workshop, token));
        Assert.IsType<ConnectToDeviceResult.DomainConnectionsExceeded>(await first.ReconnectAsync());
    }

    [Fact]
    public async Task ServerThatStaysSilentTimesOut()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var accepted = listener.AcceptTcpClientAsync();
        var remoteAccess = new RemoteAccess(new RemoteAccessSettings { ServerAddress = "localhost", Port = ((IPEndPoint)listener.LocalEndpoint).Port });

        Assert.IsType<ConnectToDeviceResult.TimeoutError>(await remoteAccess.ConnectToDeviceAsync(Workshop, server.Token()));
        (await accepted).Dispose();
        listener.Stop();
    }

    [Fact]
    public async Task ConnectsThroughAnHttpProxy()
    {
        string log = Path.Combine(Path.GetDirectoryName(server.SettingsFile), "tinyproxy.log");
        string config = Path.ChangeExtension(log, ".conf");
        int port = FreePort();
        File.WriteAllText(config, $"Port {port}\nListen 127.0.0.1\nTimeout 60\nLogFile \"{log}\"\nLogLevel Connect\n");
        using var proxy = Process.Start("tinyproxy", new[] { "-d", "-c", config });
        IWebProxy systemProxy = HttpClient.DefaultProxy;
        try
        {
            WaitUntilListening(port);

            var result = await server.ConnectAsync(Workshop, server.Token(), new HttpProxySettings { Address = "127.0.0.1", Port = port });

            Assert.IsType<ConnectToDeviceResult.Succeeded>(result);
            Assert.Contains($"CONNECT localhost:{server.Port}", File.ReadAllText(log));

            // NoProxySettings connects directly, not through the system proxy (here one that is not there).
            HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{FreePort()}");
            Assert.IsType<ConnectToDeviceResult.Succeeded>(await server.ConnectAsync(Workshop, server.Token(), new NoProxySettings()));
        }
        finally
        {
            HttpClient.DefaultProxy = systemProxy;
            proxy.Kill();
        }
    }

    [Fact]
    public async Task ConnectsThroughASocks5Proxy()
    {
        int port = FreePort();
        var start = new ProcessStartInfo("microsocks", new[] { "-i", "127.0.0.1", "-p", port.ToString() }) { RedirectStandardError = true };
        using var proxy = Process.Start(start);
        try
        {
            WaitUntilListening(port);

            var result = await server.ConnectAsync(Workshop, server.Token(), new Socks5ProxySettings { Address = "127.0.0.1", Port = port });

            Assert.IsType<ConnectToDeviceResult.Succeeded>(result);
        }
        finally
        {
            proxy.Kill();
        }
        Assert.Contains($"connected to localhost:{server.Port}", proxy.StandardError.ReadToEnd());
    }

    // Waits up to ten seconds for the proxy to listen on its port.
    private static void WaitUntilListening(int port)
    {
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using var client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
    }
}
