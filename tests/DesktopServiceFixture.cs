using System.Diagnostics;
using BrandingResources;
using Grpc.Net.Client;
using Xunit;

namespace IxsatixDesktop.Tests;

/// <summary>
/// Starts the DesktopService program as its users start it, with the libuea stand-in's state in a
/// file of its own that lists the adapters the tests use as installed, and opens a gRPC channel over
/// the service's Unix domain socket.
/// </summary>
public sealed class DesktopServiceFixture : IDisposable
{
    private readonly Process service;

    public DesktopServiceFixture()
    {
        StateFile = Path.Combine(Path.GetTempPath(), "libuea-state-" + Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllLines(StateFile, new[] { "adapter " + AppResources.VpnAdapterName, "adapter test0", "adapter test1", "adapter test2" });
        File.Delete(AppResources.UnixDomainSocketPath);
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "DesktopService.dll"))
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardOutput = true,
        };
        start.Environment["LIBUEA_STATE_FILE"] = StateFile;
        service = Process.Start(start);
        service.OutputDataReceived += (_, _) => { };
        service.BeginOutputReadLine();

        var deadline = DateTime.UtcNow.AddSeconds(30);
        while (!File.Exists(AppResources.UnixDomainSocketPath) && DateTime.UtcNow < deadline && !service.HasExited)
        {
            Thread.Sleep(100);
        }
        Assert.True(File.Exists(AppResources.UnixDomainSocketPath), "the DesktopService did not open its socket");

        var socket = new UnixDomainSocketsConnectionFactory();
        socket.ConnectTo(AppResources.UnixDomainSocketPath);
        Channel = GrpcChannel.ForAddress("http://localhost", new GrpcChannelOptions { HttpHandler = socket.ToGrpcHandler() });
    }

    public string StateFile { get; }

    public GrpcChannel Channel { get; }

    public string[] State() => File.Exists(StateFile) ? File.ReadAllLines(StateFile) : Array.Empty<string>();

    public void Dispose()
    {
        Channel.Dispose();
        service.Kill(entireProcessTree: true);
        service.WaitForExit();
        File.Delete(StateFile);
    }
}

[CollectionDefinition("DesktopService")]
public sealed class DesktopServiceCollection : ICollectionFixture<DesktopServiceFixture>
{
}
