using RemoteAccessSdk;
using RemoteAccessSdk.Results;
using Xunit;
using static IxsatixDesktop.Tests.RemoteAccessServerFixture;

namespace IxsatixDesktop.Tests;

/// <summary>R3: the file operations of <see cref="IFileSystem"/>, against the server stand-in. Each test works in a folder
/// of its own on the device's disk, "/name" on the device, that holds the file notes.txt and the subfolder sub.</summary>
public class FileSystemTests : IClassFixture<RemoteAccessServerFixture>
{
    private readonly RemoteAccessServerFixture server;
    private readonly string name = "files-" + Guid.NewGuid().ToString("N");
    private readonly string folder;

    public FileSystemTests(RemoteAccessServerFixture server)
    {
        this.server = server;
        folder = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(server.SettingsFile), "workshop", name, "sub")).Parent.FullName;
        File.WriteAllText(Path.Combine(folder, "notes.txt"), "twelve bytes");
    }

    [Fact]
    public async Task GetFolderContentListsTheEntriesOfTheFolder()
    {
        var files = Assert.IsType<GetFolderContentResult.Succeeded>(await (await ConnectAsync()).GetFolderContentAsync("/" + name)).Files;

        Assert.Equal(["notes.txt", "sub"], files.Select(file => file.Name).Order());
        var notes = files.Single(file => file.Name == "notes.txt");
        Assert.Equal((12L, false), (notes.Size, notes.IsFolder));
        Assert.Equal(File.GetCreationTimeUtc(Path.Combine(folder, "notes.txt")), notes.CreationTimeUTC);
        Assert.Equal(File.GetLastWriteTimeUtc(Path.Combine(folder, "notes.txt")), notes.LastWriteTimeUTC);
        Assert.True(files.Single(file => file.Name == "sub").IsFolder);
    }

    [Fact]
    public async Task CreateFolderMakesTheFolderAndItsParents()
    {
        Assert.IsType<CreateFolderResult.Succeeded>(await (await ConnectAsync()).CreateFolderAsync($"/{name}/new/inner"));

        Assert.True(Directory.Exists(Path.Combine(folder, "new", "inner")));
    }

    [Fact]
    public async Task DeleteRemovesAFileOrAFolder()
    {
        IFileSystem files = await ConnectAsync();

        Assert.IsType<DeleteFileResult.Succeeded>(await files.DeleteAsync($"/{name}/notes.txt"));
        Assert.IsType<DeleteFileResult.Succeeded>(await files.DeleteAsync($"/{name}/sub"));
        Assert.Empty(Directory.EnumerateFileSystemEntries(folder));
    }

    [Fact]
    public async Task RenameMovesAFileOrAFolder()
    {
        IFileSystem files = await ConnectAsync();

        Assert.IsType<RenameFileResult.Succeeded>(await files.RenameAsync($"/{name}/notes.txt", $"/{name}/sub/moved.txt"));
        Assert.IsType<RenameFileResult.Succeeded>(await files.RenameAsync($"/{name}/sub", $"/{name}/renamed"));
        Assert.Equal(["renamed"], Directory.EnumerateFileSystemEntries(folder).Select(Path.GetFileName));
        Assert.Equal("twelve bytes", File.ReadAllText(Path.Combine(folder, "renamed", "moved.txt")));
    }

    [Fact]
    public async Task ExistsTellsWhetherAFileOrFolderIsOnTheDevice()
    {
        IFileSystem files = await ConnectAsync();

        Assert.True(Assert.IsType<ExistsFileResult.Succeeded>(await files.ExistsAsync($"/{name}/notes.txt")).Exists);
        Assert.True(Assert.IsType<ExistsFileResult.Succeeded>(await files.ExistsAsync($"/{name}/sub")).Exists);
        Assert.False(Assert.IsType<ExistsFileResult.Succeeded>(await files.ExistsAsync($"/{name}/missing.txt")).Exists);
        // The settings file lies beside the device's folder, outside its disk.
        Assert.False(Assert.IsType<ExistsFileResult.Succeeded>(await files.ExistsAsync("/../settings.json")).Exists);
    }

    [Fact]
    public async Task RequestsStartedTogetherEachGetTheirOwnAnswer()
    {
        IFileSystem files = await ConnectAsync();

        var found = files.ExistsAsync($"/{name}/notes.txt");
        var missing = files.ExistsAsync($"/{name}/missing.txt");
        var content = files.GetFolderContentAsync("/" + name);
        var temporary = new[] { files.GetSystemTemporaryFolderAsync(), files.GetSystemTemporaryFolderAsync() };

        Assert.True(Assert.IsType<ExistsFileResult.Succeeded>(await found).Exists);
        Assert.False(Assert.IsType<ExistsFileResult.Succeeded>(await missing).Exists);
        Assert.Equal(["notes.txt", "sub"], Assert.IsType<GetFolderContentResult.Succeeded>(await content).Files.Select(file => file.Name).Order());
        Assert.All(await Task.WhenAll(temporary), result => Assert.IsType<GetSystemTemporaryFolderResult.Succeeded>(result));
    }

    [Fact]
    public async Task AvailableSpaceIsThatOfTheMachinesSystemDisk()
    {
        int size = Assert.IsType<GetAvailableSpaceOnOSDiskResult.Succeeded>(await (await ConnectAsync()).GetAvailableSpaceOnOSDiskAsync()).SizeInMegabytes;

        int expected = (int)(new DriveInfo("/").AvailableFreeSpace / (1024 * 1024));
        Assert.InRange(size, expected - 100, expected + 100);
    }

    [Fact]
    public async Task TemporaryFolderIsThatOfTheMachine()
    {
        var result = await (await ConnectAsync()).GetSystemTemporaryFolderAsync();

        Assert.Equal(Path.GetTempPath(), Assert.IsType<GetSystemTemporaryFolderResult.Succeeded>(result).FolderName);
    }

    [Fact]
    public async Task EmptyPathIsAnInvalidArgument()
    {
        IFileSystem files = await ConnectAsync();

        Assert.IsType<GetFolderContentResult.InvalidArguments>(await files.GetFolderContentAsync(""));
        Assert.IsType<CreateFolderResult.InvalidArguments>(await files.CreateFolderAsync(""));
        Assert.IsType<DeleteFileResult.InvalidArguments>(await files.DeleteAsync(""));
        Assert.IsType<RenameFileResult.InvalidArguments>(await files.RenameAsync($"/{name}/notes.txt", ""));
        Assert.IsType<ExistsFileResult.InvalidArguments>(await files.ExistsAsync(""));
    }

    [Fact]
    public async Task DeleteOrRenameOfAMissingPathIsNotFound()
    {
        IFileSystem files = await ConnectAsync();
        string missing = $"/{name}/missing.txt";

        Assert.Equal(missing, Assert.IsType<DeleteFileResult.RemoteFileNotFound>(await files.DeleteAsync(missing)).Path);
        Assert.Equal(missing, Assert.IsType<RenameFileResult.RemoteFileNotFound>(await files.RenameAsync(missing, $"/{name}/other.txt")).Path);
        Assert.Equal(["notes.txt", "sub"], Directory.EnumerateFileSystemEntries(folder).Select(Path.GetFileName).Order());
    }

    private async Task<IFileSystem> ConnectAsync()
    {
        return (await server.ConnectClientAsync(Workshop)).FileSystem;
    }
}
