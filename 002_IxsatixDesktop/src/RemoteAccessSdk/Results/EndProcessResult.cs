namespace RemoteAccessSdk.Results
{
    /// <summary>
    /// Result of attempting to end a process on remote machine
    /// </summary>
    public abstract record EndProcessResult
    {
        /// <summary>
        /// Process was successfully stopped
        /// </summary>
        public record Succeeded : EndProcessResult, IOk;

        /// <summary>
        /// A timeout occurred
        /// </summary>
        public record TimeoutError : EndProcessResult, ITimeoutError;

        /// <summary>
        /// The arguments provided to the method were empty or otherwise invalid
        /// </summary>
        public record InvalidArguments : EndProcessResult, IInvalidArguments;

        /// <summary>
        /// The process was not found on the remote machine
        /// </summary>
        public record ProcessNotFound : EndProcessResult, IError
        {
            public string Error => "ProcessNotFound";
        }
    }
}
