using System;
using System.Buffers.Text;
using System.Text.Json;
using System.Threading.Tasks;

/// <summary>
/// Logs into the remote-access server with a JWT and connects to devices through it.
/// The client model carries the connection; its results come back through <see cref="IMessageSink2"/>.
/// </summary>
internal sealed partial class JwtSessionClient : IMessageSink2
{
    private string endpoint;
    private ConnectFlags connectFlags;

    public ConnectFlags GetConnectFlags()
    {
        return connectFlags;
    }

    /// <summary>
    /// Connects to the device with the given id: completes with a device session or the server's refusal.
    /// </summary>
    public async Task<AuthState> ConnectDeviceAsync(Guid deviceId)
    {
        if (model == null)
        {
            throw new ObjectDisposedException(TextLookup.GetString(-380271117));
        }
        authCompletion.Start();
        model.ConnectDevice(deviceId);
        _ = Task.Run(WatchDeviceConnectTimeoutAsync);
        return await authCompletion.GetTask();
    }

    public void OnResult(LoginResult result)
    {
        isActive = result is LoginResult.SuccessResult;
        loginCompletion.TrySetResult(result);
    }

    public void OnResult(AuthState state)
    {
        authCompletion.TrySetResult(state);
    }

    internal void Configure(ServerConnectionOptions options)
    {
        model.HostName = options.HostName;
        model.ForcePort = options.ServerPort;
        model.ForceMode = options.Protocol;
        model.ProxySettings = options.ProxySettings ?? new ServerEntry();
    }

    private void SetEndpoint(string serverEndpoint)
    {
        endpoint = serverEndpoint;
    }

    private void CreateModel(bool deviceConnection)
    {
        connectFlags = deviceConnection ? ConnectFlags.DeviceConnection : ConnectFlags.None;
        model = new ClientModel(this, host);
        model.ServerAddress = endpoint;
    }

    /// <summary>
    /// Fails the pending login or device connection with the given error.
    /// </summary>
    private void FailPending(Exception error)
    {
        loginCompletion.TrySetException(error);
        authCompletion.TrySetException(error);
    }

    private Task WatchTimeoutAsync()
    {
        return isRefreshing ? WatchSessionTimeoutAsync() : WatchLoginTimeoutAsync();
    }

    private Task CloseAsync()
    {
        model?.Disconnect(true);
        return Task.CompletedTask;
    }

    private void Release(bool disposing)
    {
        if (disposed)
        {
            return;
        }
        if (disposing)
        {
            model?.Disconnect(true);
            model = null;
        }
        disposed = true;
    }

    /// <summary>
    /// A JWT is valid when it has three parts, its payload is a JSON object and its expiry, if it has one, lies ahead.
    /// </summary>
    private static bool IsJwtValid(string jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return false;
        }
        string[] parts = jwt.Split('.');
        if (parts.Length != 3 || parts[0].Length == 0 || parts[1].Length == 0)
        {
            return false;
        }
        try
        {
            using JsonDocument payload = JsonDocument.Parse(Base64Url.DecodeFromChars(parts[1]));
            if (payload.RootElement.ValueKind != JsonValueKind.Object)
            {
                return false;
            }
            if (payload.RootElement.TryGetProperty("exp", out JsonElement expiry))
            {
                return expiry.TryGetInt64(out long seconds) && DateTimeOffset.FromUnixTimeSeconds(seconds) > DateTimeOffset.UtcNow;
            }
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
        catch (JsonException)
        {
            return false;
        }
        catch (ArgumentOutOfRangeException)
        {
            return false;
        }
    }

    public abstract partial record AuthState
    {
        public sealed record DeviceConnectSuccess(RemoteDeviceSession Connection) : AuthState
        {
            public RemoteDeviceSession GetConnection() => Connection;
        }

        public sealed record DeviceConnectError(DeviceConnectErrorCode ErrorCode, string Message) : AuthState
        {
            public DeviceConnectErrorCode GetErrorCode() => ErrorCode;

            public string GetMessage() => Message;
        }
    }
}
