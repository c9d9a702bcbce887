using RemoteAccessSdk;

internal static class FileTransferBehaviorExtensions
{
    /// <summary>The session's decision for every existing target of a transfer.</summary>
    public static OverwriteDecision AsServiceBehavior( this FileTransferBehavior behavior )
    {
        return behavior switch
        {
            FileTransferBehavior.Skip => OverwriteDecision.SkipAll,
            FileTransferBehavior.Overwrite => OverwriteDecision.OverwriteAll,
            FileTransferBehavior.Resume => OverwriteDecision.ResumeAll,
            _ => OverwriteDecision.Cancel,
        };
    }
}
