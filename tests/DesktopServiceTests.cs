using Grpc.Core;
using Xunit;

namespace IxsatixDesktop.Tests;

[Collection("DesktopService")]
public class DesktopServiceTests
{
    private readonly DesktopServiceFixture fixture;
    private readonly VirtualAdapterGrpc.VirtualAdapterClient client;

    public DesktopServiceTests(DesktopServiceFixture fixture)
    {
        this.fixture = fixture;
        client = new VirtualAdapterGrpc.VirtualAdapterClient(fixture.Channel);
    }

    [Fact]
    public async Task SetsAndClearsTheAdapterAddress()
    {
        var set = await client.SetVirtualAdapterIPAsync(new SetIpRequest { AdapterName = "test0", Address = "10.20.0.2", Mask = "255.255.255.0" });
        Assert.Equal(ResultHolder.ResultValue.Success, set.Result);
        Assert.Contains("ip test0 10.20.0.2 255.255.255.0", fixture.State());

        var cleared = await client.ClearVirtualAdapterIPAddressesAsync(new ClearIpAddressesRequest { AdapterName = "test0" });
        Assert.Equal(ResultHolder.ResultValue.Success, cleared.Result);
        Assert.DoesNotContain("ip test0 10.20.0.2 255.255.255.0", fixture.State());
    }

    [Fact]
    public async Task AddsAndDeletesRoutingRules()
    {
        var rules = new AddRoutingRulesRequest { AdapterName = "test1" };
        rules.Destinations.Add("192.168.50.0");
        rules.Masks.Add("255.255.255.0");
        rules.Gateways.Add("10.20.0.1");
        Assert.Equal(ResultHolder.ResultValue.Success, (await client.AddRoutingRulesAsync(rules)).Result);
        Assert.Contains("route test1 192.168.50.0 255.255.255.0 10.20.0.1", fixture.State());

        var delete = new DeleteRoutingRulesRequest { AdapterName = "test1" };
        delete.Destinations.Add("192.168.50.0");
        Assert.Equal(ResultHolder.ResultValue.Success, (await client.DeleteRoutingRulesAsync(delete)).Result);
        Assert.DoesNotContain(fixture.State(), line => line.StartsWith("route test1 "));

        Assert.Equal(ResultHolder.ResultValue.Error, (await client.DeleteRoutingRulesAsync(delete)).Result);
    }

    [Fact]
    public async Task AnswersAMalformedAddressWithAnError()
    {
        var set = await client.SetVirtualAdapterIPAsync(new SetIpRequest { AdapterName = "test2", Address = "10.20.0.300", Mask = "255.255.255.0" });
        Assert.Equal(ResultHolder.ResultValue.Error, set.Result);
        Assert.DoesNotContain(fixture.State(), line => line.StartsWith("ip test2 "));
    }

    [Fact]
    public async Task AnswersAnAdapterNotInstalledWithAdapterNotFound()
    {
        var set = await client.SetVirtualAdapterIPAsync(new SetIpRequest { AdapterName = "absent0", Address = "10.20.0.2", Mask = "255.255.255.0" });
        Assert.Equal(ResultHolder.ResultValue.AdapterNotFound, set.Result);
    }

    [Fact]
    public async Task LeavesCallsNoJobMakesUnimplemented()
    {
        var error = await Assert.ThrowsAsync<RpcException>(async () => await client.ClearARPCacheAsync(new EmptyMessage()));
        Assert.Equal(Grpc.Core.StatusCode.Unimplemented, error.StatusCode);
    }
}
