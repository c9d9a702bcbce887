using System.Net;
using RemoteAccessSdk;
using RemoteAccessSdk.Results;
using Xunit;
using static IxsatixDesktop.Tests.RemoteAccessServerFixture;

namespace IxsatixDesktop.Tests;

/// <summary>
/// R7: the VPN of <see cref="IDeviceClient"/>, against the server stand-in and the DesktopService, with the adapter's
/// state read back from the libuea stand-in. The device's first network is <see cref="Networks"/>[0], 192.168.50.10/24:
/// its agent gives the client's end the last free host address of it.
/// </summary>
[Collection("DesktopService")]
public class VpnTests : IClassFixture<RemoteAccessServerFixture>
{
    private readonly RemoteAccessServerFixture server;
    private readonly DesktopServiceFixture desktopService;

    public VpnTests(RemoteAccessServerFixture server, DesktopServiceFixture desktopService)
    {
        this.server = server;
        this.desktopService = desktopService;
    }

    [Fact]
    public async Task ConnectsAndDisconnects()
    {
        IVpn vpn = await VpnAsync(Workshop);

        var connected = Assert.IsType<ConnectVpnResult.Succeeded>(await vpn.ConnectAsync());

        Assert.Equal(new[] { Address("192.168.50.254", "255.255.255.0") }, connected.AddressesAndMasks);
        Assert.True(vpn.IsConnected);
        Assert.Contains("ip ixsatix0 192.168.50.254 255.255.255.0", desktopService.State());
        Assert.Contains("route ixsatix0 10.8.0.0 255.255.0.0 192.168.50.254", desktopService.State());

        Assert.IsType<DisconnectVpnResult.Succeeded>(await vpn.DisconnectAsync());
        Assert.False(vpn.IsConnected);
        Assert.Contains("ip ixsatix0 0.0.0.0 0.0.0.0", desktopService.State());
        Assert.DoesNotContain(desktopService.State(), line => line.StartsWith("route ixsatix0 "));
    }

    [Fact]
    public async Task DisconnectingTheDeviceClearsTheAdapter()
    {
        IDeviceClient client = await server.ConnectClientAsync(Workshop);
        Assert.IsType<ConnectVpnResult.Succeeded>(await client.Vpn.ConnectAsync());

        Assert.IsType<DisconnectFromDeviceResult.Succeeded>(await client.DisconnectFromDeviceAsync());

        Assert.False(client.Vpn.IsConnected);
        Assert.True(SpinWait.SpinUntil(() => desktopService.State().Contains("ip ixsatix0 0.0.0.0 0.0.0.0"), TimeSpan.FromSeconds(10)));
        Assert.DoesNotContain(desktopService.State(), line => line.StartsWith("route ixsatix0 "));
    }

    [Fact]
    public async Task ConnectsWithAddedAddressesAsRoutes()
    {
        IVpn vpn = await VpnAsync(Workshop);
        AddressAndMask added = Address("172.20.0.0", "255.255.0.0");

        var connected = Assert.IsType<ConnectVpnResult.Succeeded>(await vpn.ConnectAsync(new[] { added }));

        Assert.Equal(new[] { Address("192.168.50.254", "255.255.255.0"), added }, connected.AddressesAndMasks);
        Assert.Contains("route ixsatix0 172.20.0.0 255.255.0.0 192.168.50.254", desktopService.State());

        Assert.IsType<DisconnectVpnResult.Succeeded>(await vpn.DisconnectAsync());
        Assert.DoesNotContain(desktopService.State(), line => line.StartsWith("route ixsatix0 "));
    }

    [Fact]
    public async Task DisconnectClearsWhatAConnectLeftWhenARouteFailed()
    {
        IVpn vpn = await VpnAsync(Workshop);

        Assert.IsType<ConnectVpnResult.GenericError>(await vpn.ConnectAsync(new[] { Address("172.20.0.0", "255.0.255.0") }));
        Assert.IsType<DisconnectVpnResult.Succeeded>(await vpn.DisconnectAsync());

        Assert.Contains("ip ixsatix0 0.0.0.0 0.0.0.0", desktopService.State());
        Assert.DoesNotContain(desktopService.State(), line => line.StartsWith("route ixsatix0 "));
    }

    [Fact]
    public async Task DeviceWithoutNetworkAccessIsUnreachable()
    {
        IVpn vpn = await VpnAsync(NoNetwork);

        Assert.IsType<ConnectVpnResult.UnreachableService>(await vpn.ConnectAsync());
        Assert.False(vpn.IsConnected);
        Assert.Contains("nonetwork: VPN refused, no network access", server.Output);
    }

    [Fact]
    public async Task AdapterNotInstalledIsReported()
    {
        IVpn vpn = await VpnAsync(Workshop);
        string adapter = "adapter " + BrandingResources.AppResources.VpnAdapterName;
        File.WriteAllLines(desktopService.StateFile, desktopService.State().Where(line => line != adapter));
        try
        {
            Assert.IsType<ConnectVpnResult.VirtualEthernetAdapterNotInstalled>(await vpn.ConnectAsync());
            Assert.False(vpn.IsConnected);
        }
        finally
        {
            File.AppendAllLines(desktopService.StateFile, new[] { adapter });
        }
    }

    private async Task<IVpn> VpnAsync(Guid device)
    {
        return (await server.ConnectClientAsync(device)).Vpn;
    }

    private static AddressAndMask Address(string address, string mask) => new AddressAndMask(IPAddress.Parse(address), IPAddress.Parse(mask));
}
