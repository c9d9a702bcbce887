/*
 * Connects to one remote device in two awaited steps on a single session client: a login with the
 * caller's token, then a device connect for the given id. Each outcome becomes a
 * ConnectToDeviceResult case. The connection options come from the stored settings, and
 * GetProxyOptions translates the proxy settings into the server's proxy form.
 * GetConnectToDeviceResult turns the server's refusal code into a named result and is kept
 * separate so other callers can reuse the same mapping.
 */
using RemoteAccessSdk.Results;

namespace RemoteAccessSdk;

public partial class RemoteAccess
{
    /// <summary>
    /// Establishes a connection to the device partner that has the given DeviceId.
    /// This method is asynchronous.
    /// </summary>
    /// <param name="deviceId">Identifier for a specific device.</param>
    /// <param name="authenticationToken">The auth token that will be used in the login request with the server.</param>
    public async Task<ConnectToDeviceResult> ConnectToDeviceAsync(Guid deviceId, string authenticationToken)
    {
        // Every call builds a fresh host, service context and session client, so calls share
        // nothing except _remoteAccessSettings.
        var host = new HeadlessHost(new InlineWatcher());
        host.SetAdapterName(BrandingResources.AppResources.VpnAdapterName);

        // GetProxyOptions runs here, before the try block, so its NotSupportedException for an
        // unknown proxy type reaches the caller rather than becoming a result.
        var connectionOptions = new ServerConnectionOptions()
        {
            ServerAddress = _remoteAccessSettings.ServerAddress,
            HostName = _remoteAccessSettings.GetServerName(),
            Protocol = ServerConnection.ConnectionProtocol.UserDefined,
            ServerPort = _remoteAccessSettings.Port,
            ProxySettings = GetProxyOptions(_remoteAccessSettings.ProxySettings)
        };

        var policies = new DefaultPayloadHandler();
        var serviceContext = new ServiceContext(connectionOptions, new SimpleHandler());
        // Login is awaited before the device connect, and both run on this same session client.
        var sessionClient = serviceContext.CreateSessionClient(ConnectFlags.DeviceConnection, host, policies);

        try
        {
            // The catch below handles only TimeoutException, from either awaited call; any other
            // exception propagates to the caller.
            var deviceLoginResponse = await sessionClient.LoginAsync(authenticationToken, false);
            if (deviceLoginResponse is JwtSessionClient.LoginResult.FailureResult error)
            {
                // Both handled login errors map to InvalidAuthenticationToken with the server's
                // message. Any other failure code leaves the switch, and the method goes on to the
                // device connect.
                switch (error.GetError())
                {
                    case JwtSessionClient.LoginError.InvalidJwt:
                        return new ConnectToDeviceResult.InvalidAuthenticationToken(error.GetMessage());
                    case JwtSessionClient.LoginError.InvalidLogin:
                        return new ConnectToDeviceResult.InvalidAuthenticationToken(error.GetMessage());
                }
            }

            var connectDeviceResponse = await sessionClient.ConnectDeviceAsync(deviceId);
            if (connectDeviceResponse is JwtSessionClient.AuthState.DeviceConnectError connectError)
            {
                return GetConnectToDeviceResult(connectError);
            }
            else
            {
                // Any response that is not a DeviceConnectError is cast to DeviceConnectSuccess,
                // and its connection is wrapped in the DeviceClient that the Succeeded result
                // carries.
                var connection = ((JwtSessionClient.AuthState.DeviceConnectSuccess)connectDeviceResponse).GetConnection();
                return new ConnectToDeviceResult.Succeeded(new DeviceClient(connection));
            }

        }
        catch (TimeoutException)
        {
            // A timeout yields a result with no message text.
            return new ConnectToDeviceResult.TimeoutError();
        }
    }

    /// <summary>The result for the server's refusal of a device connect (also of <see cref="IDeviceClient.ReconnectAsync"/>).</summary>
    internal static ConnectToDeviceResult GetConnectToDeviceResult(JwtSessionClient.AuthState.DeviceConnectError connectError)
    {
        // Each known code maps to its own result type with a fixed error string; for example,
        // DeviceNotFound gives the DeviceNotFound record. Any code without a case becomes
        // GenericError carrying the server's message.
        switch (connectError.GetErrorCode())
        {
            case DeviceConnectErrorCode.DeviceNotFound:
                return new ConnectToDeviceResult.DeviceNotFound();
            case DeviceConnectErrorCode.Unlicensed:
                return new ConnectToDeviceResult.DeviceUnlicensed();
            case DeviceConnectErrorCode.DomainUnlicensed:
                return new ConnectToDeviceResult.DomainUnlicensed();
            case DeviceConnectErrorCode.DomainConnectionsExceeded:
                return new ConnectToDeviceResult.DomainConnectionsExceeded();
            case DeviceConnectErrorCode.VersionMismatch:
                return new ConnectToDeviceResult.VersionMismatch();
            default:
                return new ConnectToDeviceResult.GenericError(connectError.GetMessage());
        }
    }
}
