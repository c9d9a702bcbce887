using System.Diagnostics;
using RemoteAccessSdk;
using RemoteAccessSdk.Results;
using Xunit;
using static IxsatixDesktop.Tests.RemoteAccessServerFixture;

namespace IxsatixDesktop.Tests;

/// <summary>R5 and R6: the processes of a device and the control of its session through <see cref="IDeviceClient"/>, against the server stand-in.</summary>
public class ProcessSessionTests : IClassFixture<RemoteAccessServerFixture>
{
    // A script that runs until it is ended.
    private const string Ticker = "#!/bin/sh\nwhile sleep 1; do :; done\n";

    private readonly RemoteAccessServerFixture server;
    private readonly string disk;

    public ProcessSessionTests(RemoteAccessServerFixture server)
    {
        this.server = server;
        disk = Path.Combine(Path.GetDirectoryName(server.SettingsFile), "workshop");
    }

    [Fact]
    public async Task ListsTheProcessesOfTheDevice()
    {
        using var self = Process.GetCurrentProcess();

        Assert.Contains(new ProcessInfo(self.Id, self.ProcessName), await ListAsync(await server.ConnectClientAsync(Workshop)));
    }

    [Fact]
    public async Task StartedProcessIsListedUntilItIsEnded()
    {
        IDeviceClient client = await server.ConnectClientAsync(Workshop);
        string script = Path.Combine(disk, "ticker.sh");
        File.WriteAllText(script, Ticker);
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        try
        {
            Assert.IsType<StartProcessResult.Succeeded>(await client.StartProcessAsync("/ticker.sh"));
            ProcessInfo started = Assert.Single(await ListAsync(client), process => process.Name == "ticker.sh");

            Assert.IsType<EndProcessResult.Succeeded>(await client.EndProcessAsync(started));
            Assert.DoesNotContain(started, await ListAsync(client));
        }
        finally
        {
            foreach (Process left in Process.GetProcessesByName("ticker.sh"))
            {
                left.Kill();
            }
        }
    }

    [Fact]
    public async Task FileThatIsNotExecutableIsNotStarted()
    {
        IDeviceClient client = await server.ConnectClientAsync(Workshop);
        File.WriteAllText(Path.Combine(disk, "notes.txt"), "not a program");
        File.WriteAllText(Path.Combine(disk, "plain.sh"), Ticker); // no execute permission

        Assert.IsType<StartProcessResult.FileNotExecutable>(await client.StartProcessAsync("/notes.txt"));
        Assert.IsType<StartProcessResult.FileNotExecutable>(await client.StartProcessAsync("/plain.sh"));
    }

    [Fact]
    public async Task EndingAProcessThatIsNotRunningGivesProcessNotFound()
    {
        var result = await (await server.ConnectClientAsync(Workshop)).EndProcessAsync(new ProcessInfo(int.MaxValue, "none"));

        Assert.IsType<EndProcessResult.ProcessNotFound>(result);
    }

    [Fact]
    public async Task MissingArgumentsAreInvalid()
    {
        IDeviceClient client = await server.ConnectClientAsync(Workshop);

        Assert.IsType<StartProcessResult.InvalidArguments>(await client.StartProcessAsync(""));
        Assert.IsType<EndProcessResult.InvalidArguments>(await client.EndProcessAsync(null));
    }

    [Fact]
    public async Task SessionCommentIsKeptByTheServer()
    {
        string comment = "Pump serviced " + Guid.NewGuid();

        Assert.IsType<SetSessionCommentResult.Succeeded>(await (await server.ConnectClientAsync(Workshop)).SetSessionCommentAsync(comment));
        Assert.True(SpinWait.SpinUntil(() => server.Output.Any(line => line.EndsWith(": " + comment)), TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public async Task DisconnectedClientRefusesCallsUntilItReconnects()
    {
        IDeviceClient client = await server.ConnectClientAsync(Workshop);

        Assert.IsType<DisconnectFromDeviceResult.Succeeded>(await client.DisconnectFromDeviceAsync());
        await Assert.ThrowsAsync<NotConnectedError>(client.GetProcessListAsync);
        await Assert.ThrowsAsync<NotConnectedError>(() => client.FileSystem.ExistsAsync("/"));
        Assert.Same(client, Assert.IsType<ConnectToDeviceResult.Succeeded>(await client.ReconnectAsync()).DeviceClient);
        Assert.NotEmpty(await ListAsync(client));
    }

    [Fact]
    public async Task ReconnectThatTimesOutLeavesTheClientDisconnected()
    {
        IDeviceClient client;
        using (var gone = new RemoteAccessServerFixture())
        {
            client = await gone.ConnectClientAsync(Workshop);
            Assert.IsType<DisconnectFromDeviceResult.Succeeded>(await client.DisconnectFromDeviceAsync());
        }

        Assert.IsType<ConnectToDeviceResult.TimeoutError>(await client.ReconnectAsync());
        await Assert.ThrowsAsync<NotConnectedError>(client.GetProcessListAsync);
    }

    [Fact]
    public async Task RestartedDeviceDropsTheConnectionUntilItIsBack()
    {
        IDeviceClient client = await server.ConnectClientAsync(Workshop);

        Assert.IsType<RestartResult.Succeeded>(await client.RestartAsync());
        await Assert.ThrowsAsync<NotConnectedError>(client.GetProcessListAsync);
        Assert.Contains("offline", Assert.IsType<ConnectToDeviceResult.GenericError>(await client.ReconnectAsync()).Error);
        Assert.True(SpinWait.SpinUntil(() => server.Output.Contains("workshop: back online"), TimeSpan.FromSeconds(10)));
        Assert.IsType<ConnectToDeviceResult.Succeeded>(await client.ReconnectAsync());
        Assert.NotEmpty(await ListAsync(client));
    }

    private static async Task<IReadOnlyCollection<ProcessInfo>> ListAsync(IDeviceClient client)
    {
        return Assert.IsType<GetProcessListResult.Succeeded>(await client.GetProcessListAsync()).Processes;
    }
}
