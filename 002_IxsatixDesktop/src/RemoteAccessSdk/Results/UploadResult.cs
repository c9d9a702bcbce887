namespace RemoteAccessSdk.Results
{
    /// <summary>
    /// Result of attempting to upload a file or folder
    /// </summary>
    public abstract record UploadResult
    {
        /// <summary>
        /// The file/folder was uploaded successfully
        /// </summary>
        public record Succeeded : UploadResult, IOk;

        /// <summary>
        /// The upload was cancelled
        /// </summary>
        public record Cancelled : UploadResult, IError
        {
            public string Error => "Cancelled";
        }

        /// <summary>
        /// A timeout occurred
        /// </summary>
        public record TimeoutError : UploadResult, ITimeoutError;

        public record CannotReadLocalFile : UploadResult, IError
        {
            public string Error => "CannotReadLocalFile";
        }

        public record CannotReadLocalFolder : UploadResult, IError
        {
            public string Error => "CannotReadLocalFolder";
        }

        public record CannotWriteRemoteFile : UploadResult, IError
        {
            public string Error => "CannotWriteRemoteFile";
        }

        public record CannotWriteRemoteFolder : UploadResult, IError
        {
            public string Error => "CannotWriteRemoteFolder";
        }

        /// <summary>
        /// Some other unexpected error occurred
        /// </summary>
        public record GenericError(string Error) : UploadResult, IError;

        /// <summary>
        /// The provided arguments were invalid, e.g. provided paths are empty
        /// </summary>
        public record InvalidArguments : UploadResult, IInvalidArguments;
    }
}
