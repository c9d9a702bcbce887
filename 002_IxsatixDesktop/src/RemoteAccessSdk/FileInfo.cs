namespace RemoteAccessSdk;

/// <summary>
/// An entry of a remote folder.
/// </summary>
public sealed record FileInfo
{
    /// <summary>Name of the file or folder.</summary>
    public string Name { get; init; }

    /// <summary>Size in bytes.</summary>
    public long Size { get; init; }

    /// <summary>True for a folder.</summary>
    public bool IsFolder { get; init; }

    /// <summary>Creation time, UTC.</summary>
    public DateTime CreationTimeUTC { get; init; }

    /// <summary>Last write time, UTC.</summary>
    public DateTime LastWriteTimeUTC { get; init; }
}
