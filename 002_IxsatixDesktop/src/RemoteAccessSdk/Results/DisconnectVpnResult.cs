namespace RemoteAccessSdk.Results
{
    /// <summary>
    /// Result of attempting to disconnect VPN
    /// </summary>
    public abstract record DisconnectVpnResult
    {
        /// <summary>
        /// Disconnection succeeded
        /// </summary>
        public record Succeeded : DisconnectVpnResult, IOk;

        /// <summary>
        /// A timeout occurred
        /// </summary>
        public record TimeoutError : DisconnectVpnResult, ITimeoutError;
    }
}
