namespace RemoteAccessSdk.Results
{
    /// <summary>
    /// Result of attempting to download a file or folder 
    /// </summary>
    public abstract record DownloadResult
    {
        /// <summary>
        /// The file/folder was downloaded successfully
        /// </summary>
        public record Succeeded : DownloadResult, IOk;

        /// <summary>
        /// The download was cancelled
        /// </summary>
        public record Cancelled : DownloadResult, IError
        {
            public string Error => "Cancelled";
        }

        /// <summary>
        /// A timeout occurred
        /// </summary>
        public record TimeoutError : DownloadResult, ITimeoutError;

        /// <summary>
        /// The target local path does not exist or could not be created
        /// </summary>
        public record CannotCreateLocalFolder : DownloadResult, IError
        {
            public string Error => "CannotCreateLocalFolder";
        }

        public record CannotReadRemoteFile : DownloadResult, IError
        {
            public string Error => "CannotReadRemoteFile";
        }

        public record CannotWriteLocalFile : DownloadResult, IError
        {
            public string Error => "CannotWriteLocalFile";
        }

        public record CannotWriteLocalFolder : DownloadResult, IError
        {
            public string Error => "CannotWriteLocalFolder";
        }

        /// <summary>
        /// Some other unexpected error occurred
        /// </summary>
        public record GenericError(string Error) : DownloadResult, IError;

        /// <summary>
        /// The provided arguments were invalid, e.g. provided paths are empty
        /// </summary>
        public record InvalidArguments : DownloadResult, IInvalidArguments;
    }
}
