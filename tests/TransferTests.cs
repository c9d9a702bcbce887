using System.Security.Cryptography;
using RemoteAccessSdk;
using RemoteAccessSdk.Results;
using Xunit;
using static IxsatixDesktop.Tests.RemoteAccessServerFixture;

namespace IxsatixDesktop.Tests;

/// <summary>R4: <see cref="IFileSystem.UploadAsync"/> and <see cref="IFileSystem.DownloadAsync"/>, against the server stand-in.</summary>
public class TransferTests : IClassFixture<RemoteAccessServerFixture>, IDisposable
{
    private readonly RemoteAccessServerFixture server;
    private readonly string local = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "transfer-" + Guid.NewGuid().ToString("N"))).FullName;
    private readonly string device;

    public TransferTests(RemoteAccessServerFixture server)
    {
        this.server = server;
        device = Path.Combine(Path.GetDirectoryName(server.SettingsFile), "workshop");
    }

    public void Dispose()
    {
        Directory.Delete(local, recursive: true);
    }

    [Fact]
    public async Task FolderTreeGoesToTheDeviceAndBackUnchanged()
    {
        string name = "tree-" + Guid.NewGuid().ToString("N");
        string tree = Directory.CreateDirectory(Path.Combine(local, name, "sub")).Parent.FullName;
        File.WriteAllBytes(Path.Combine(tree, "chunks.bin"), RandomNumberGenerator.GetBytes(200_000));
        File.WriteAllBytes(Path.Combine(tree, "sub", "empty.txt"), []);
        IFileSystem files = await ConnectAsync();

        Assert.IsType<UploadResult.Succeeded>(await files.UploadAsync(tree, "/"));
        AssertSameTree(tree, Path.Combine(device, name));

        string back = Directory.CreateDirectory(Path.Combine(local, "back")).FullName;
        Assert.IsType<DownloadResult.Succeeded>(await files.DownloadAsync("/" + name, back));
        AssertSameTree(tree, Path.Combine(back, name));
    }

    [Fact]
    public async Task ExistingTargetCancelsUnderTheDefaultBehaviour()
    {
        string name = "existing-" + Guid.NewGuid().ToString("N") + ".txt";
        string file = Path.Combine(local, name);
        File.WriteAllText(file, "on the device");
        IFileSystem files = await ConnectAsync();
        Assert.IsType<UploadResult.Succeeded>(await files.UploadAsync(file, "/"));
        File.WriteAllText(file, "on this machine");

        Assert.IsType<UploadResult.Cancelled>(await files.UploadAsync(file, "/"));
        Assert.IsType<DownloadResult.Cancelled>(await files.DownloadAsync("/" + name, local));
        Environment.SetEnvironmentVariable("IXSATIX_TEST_DOWNLOADS", local); // a local folder named through a variable
        Assert.IsType<DownloadResult.Cancelled>(await files.DownloadAsync("/" + name, "%IXSATIX_TEST_DOWNLOADS%"));
        Assert.Equal("on the device", File.ReadAllText(Path.Combine(device, name)));
        Assert.Equal("on this machine", File.ReadAllText(file));

        // A folder that exists on the device is left as it is, its times included.
        string tree = Directory.CreateDirectory(Path.Combine(local, "tree-" + name)).FullName;
        Assert.IsType<UploadResult.Succeeded>(await files.UploadAsync(tree, "/"));
        await files.ExistsAsync("/"); // the agent has handled every message sent before this request
        DateTime stamp = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        Directory.SetLastWriteTimeUtc(Path.Combine(device, Path.GetFileName(tree)), stamp);
        Assert.IsType<UploadResult.Cancelled>(await files.UploadAsync(tree, "/"));
        await files.ExistsAsync("/");
        Assert.Equal(stamp, Directory.GetLastWriteTimeUtc(Path.Combine(device, Path.GetFileName(tree))));
    }

    [Fact]
    public async Task MissingSourceFileCannotBeRead()
    {
        IFileSystem files = await ConnectAsync();

        Assert.IsType<UploadResult.CannotReadLocalFile>(await files.UploadAsync(Path.Combine(local, "missing.txt"), "/"));
        Assert.IsType<DownloadResult.CannotReadRemoteFile>(await files.DownloadAsync("/missing.txt", local));
        Assert.IsType<DownloadResult.CannotReadRemoteFile>(await files.DownloadAsync("/../" + Path.GetFileName(server.SettingsFile), local));
    }

    [Fact]
    public async Task TargetUnderAFileCannotBeWritten()
    {
        string name = "blocker-" + Guid.NewGuid().ToString("N");
        string tree = Directory.CreateDirectory(Path.Combine(local, "tree-" + name)).FullName;
        File.WriteAllText(Path.Combine(tree, "a.txt"), "a");
        File.WriteAllText(Path.Combine(device, name), "a file, not a folder");
        File.WriteAllText(Path.Combine(local, name), "a file, not a folder");
        IFileSystem files = await ConnectAsync();
        Assert.IsType<UploadResult.Succeeded>(await files.UploadAsync(tree, "/"));

        Assert.IsType<UploadResult.CannotWriteRemoteFolder>(await files.UploadAsync(tree, "/" + name));
        Assert.IsType<UploadResult.CannotWriteRemoteFolder>(await files.UploadAsync(tree, "/.."));
        Assert.False(Directory.Exists(Path.Combine(Path.GetDirectoryName(device), Path.GetFileName(tree))));
        Assert.IsType<DownloadResult.CannotCreateLocalFolder>(await files.DownloadAsync("/" + Path.GetFileName(tree), Path.Combine(local, name)));
    }

    [Fact]
    public async Task FolderWhereTheFileGoesCannotBeWritten()
    {
        string name = "folder-" + Guid.NewGuid().ToString("N");
        File.WriteAllText(Path.Combine(device, name + ".down"), "a");
        Directory.CreateDirectory(Path.Combine(device, name + ".up"));
        Directory.CreateDirectory(Path.Combine(local, name + ".down"));
        File.WriteAllText(Path.Combine(local, name + ".up"), "a");
        IFileSystem files = await ConnectAsync();

        Assert.IsType<UploadResult.CannotWriteRemoteFile>(await files.UploadAsync(Path.Combine(local, name + ".up"), "/"));
        Assert.IsType<DownloadResult.CannotWriteLocalFile>(await files.DownloadAsync("/" + name + ".down", local));
    }

    private async Task<IFileSystem> ConnectAsync()
    {
        return (await server.ConnectClientAsync(Workshop)).FileSystem;
    }

    private static void AssertSameTree(string expected, string actual)
    {
        string[] Entries(string root) => Directory.GetFileSystemEntries(root, "*", SearchOption.AllDirectories).Select(entry => Path.GetRelativePath(root, entry)).Order().ToArray();
        Assert.Equal(Entries(expected), Entries(actual));
        foreach (string file in Directory.GetFiles(expected, "*", SearchOption.AllDirectories))
        {
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(actual, Path.GetRelativePath(expected, file))));
        }
    }
}
