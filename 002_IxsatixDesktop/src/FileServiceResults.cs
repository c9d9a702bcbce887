/// <summary>
/// The answers of the file service (<see cref="IDocumentService2"/>).
/// </summary>
internal static class FileServiceResults
{
    internal enum DeleteResultCode
    {
        Success,
        RemoteFileNotFound,
    }

    internal enum RenameResultCode
    {
        Success,
        RemoteFileNotFound,
    }

    /// <summary>Outcome of an upload or download.</summary>
    internal abstract record OperationResult
    {
        /// <summary>The transfer was cancelled, its items left undone.</summary>
        internal sealed record CancelledResult : OperationResult;

        /// <summary>Every item was transferred or skipped.</summary>
        internal sealed record SuccessResult : OperationResult;

        /// <summary>An item failed with the given code.</summary>
        internal sealed record ErrorResult : OperationResult
        {
            private readonly CopyResult errorCode;

            public ErrorResult( CopyResult errorCode )
            {
                this.errorCode = errorCode;
            }

            public CopyResult GetErrorCode( ) => errorCode;
        }
    }
}
