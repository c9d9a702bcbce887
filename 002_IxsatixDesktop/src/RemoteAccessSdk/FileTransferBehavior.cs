namespace RemoteAccessSdk;

/// <summary>
/// What an upload or download does with a target file or folder that already exists.
/// </summary>
public enum FileTransferBehavior
{
    /// <summary>Stop the transfer.</summary>
    Cancel,

    /// <summary>Leave the existing target and go on with the next item.</summary>
    Skip,

    /// <summary>Replace the existing target.</summary>
    Overwrite,

    /// <summary>Append the rest of the source to an existing, shorter target file.</summary>
    Resume,
}
