using RemoteAccessSdk;
using Serilog;
using Xunit;

namespace IxsatixDesktop.Tests;

public class RemoteAccessLogTests
{
    [Fact]
    public void ConstructingRemoteAccessWritesItsLogUnderTheLogFolder()
    {
        string dataHome = Path.Combine(Path.GetTempPath(), "ixsatix-log-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dataHome);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);

        _ = new RemoteAccess(new RemoteAccessSettings());
        Log.Information("R1 check");
        Log.CloseAndFlush();

        string folder = Path.Combine(dataHome, BrandingResources.AppResources.LogFolder);
        string log = Assert.Single(Directory.GetFiles(folder, "Log_*.txt"));
        Assert.Contains("R1 check", File.ReadAllText(log));
    }
}
