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
        var channelOptions = new MainViewModel(new RequestException());
        channelOptions.SetAdapterName(BrandingResources.AppResources.VpnAdapterName);

        var proxyOptions = new ConnectionOptions2()
        {
            ProxyAddress = _remoteAccessSettings.ServerAddress,
            HostName = _remoteAccessSettings.GetServerName(),
            Protocol = ConnectionEnums.ConnectionProtocol.UserDefined,
            ProxyPort = _remoteAccessSettings.Port,
            ProxySettings = GetProxyOptions(_remoteAccessSettings.ProxySettings)
        };

        var plugin = new DefaultPayloadHandler();
        var proxy = new ServiceContext(proxyOptions, new SimpleHandler());
        var proxyClient = proxy.CreateSessionClient(ConnectFlags.DeviceConnection, channelOptions, plugin);

        try
        {
            var deviceLoginResponse = await proxyClient.LoginAsync(authenticationToken, false);
            if (deviceLoginResponse is JwtSessionClient.LoginResult.FailureResult error)
            {
                switch (error.GetError())
                {
                    case JwtSessionClient.LoginError.InvalidJwt:
                        return new ConnectToDeviceResult.InvalidAuthenticationToken(error.GetMessage());
                    case JwtSessionClient.LoginError.InvalidLogin:
                        return new ConnectToDeviceResult.InvalidAuthenticationToken(error.GetMessage());
                }
            }

            var connectDeviceResponse = await proxyClient.ConnectDeviceAsync(deviceId);
            if (connectDeviceResponse is JwtSessionClient.AuthState.DeviceConnectError unknown_uh_oh)
            {
                return GetConnectToDeviceResult(unknown_uh_oh);
            }
            else
            {
                var connection = ((JwtSessionClient.AuthState.DeviceConnectSuccess)connectDeviceResponse).GetConnection();
                return new ConnectToDeviceResult.Succeeded(new DeviceClient(connection));
            }

        }
        catch (TimeoutException)
        {
            return new ConnectToDeviceResult.TimeoutError();
        }
    }

    /// <summary>The result for the server's refusal of a device connect (also of <see cref="IDeviceClient.ReconnectAsync"/>).</summary>
    internal static ConnectToDeviceResult GetConnectToDeviceResult(JwtSessionClient.AuthState.DeviceConnectError unknown_uh_oh)
    {
        switch (unknown_uh_oh.GetErrorCode())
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
                return new ConnectToDeviceResult.GenericError(unknown_uh_oh.GetMessage());
        }
    }
}
