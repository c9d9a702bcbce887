using System;
using System.Threading.Tasks;

using RemoteAccessSdk;
using RemoteAccessSdk.Results;

/// <summary>Implementation of <see cref="IDeviceClient"/> over the session of a connected device.</summary>
internal sealed class DeviceClient : IDeviceClient
{
    private readonly RemoteDeviceSession session;

    public DeviceClient( RemoteDeviceSession session )
    {
        this.session = session;
        session.DocumentService.Handle( session );
        FileSystem = new FileSystemAdapter( session.DocumentService );
        Vpn = new VpnConnection( session );
    }

    /// <inheritdoc/>
    public IFileSystem FileSystem { get; }

    /// <inheritdoc/>
    public IVpn Vpn { get; }

    /// <inheritdoc/>
    public async Task<GetProcessListResult> GetProcessListAsync( )
    {
        try
        {
            return new GetProcessListResult.Succeeded( await session.ProcessManager.GetProcessListAsync( ) );
        }
        catch(TimeoutException)
        {
            return new GetProcessListResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<StartProcessResult> StartProcessAsync( string filePath )
    {
        if(string.IsNullOrEmpty( filePath ))
        {
            return new StartProcessResult.InvalidArguments( );
        }

        if(!session.IsExecutable( filePath ))
        {
            return new StartProcessResult.FileNotExecutable( );
        }

        try
        {
            return await session.ProcessManager.StartProcessAsync( filePath )
                ? new StartProcessResult.Succeeded( )
                : new StartProcessResult.FileNotExecutable( );
        }
        catch(TimeoutException)
        {
            return new StartProcessResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<EndProcessResult> EndProcessAsync( ProcessInfo process )
    {
        if(process is null)
        {
            return new EndProcessResult.InvalidArguments( );
        }

        try
        {
            return await session.ProcessManager.EndProcessAsync( process.ProcessId )
                ? new EndProcessResult.Succeeded( )
                : new EndProcessResult.ProcessNotFound( );
        }
        catch(TimeoutException)
        {
            return new EndProcessResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<SetSessionCommentResult> SetSessionCommentAsync( string comment )
    {
        try
        {
            await session.SetSessionCommentAsync( comment );
            return new SetSessionCommentResult.Succeeded( );
        }
        catch(TimeoutException)
        {
            return new SetSessionCommentResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<RestartResult> RestartAsync( )
    {
        try
        {
            await session.RestartDeviceAsync( );
            return new RestartResult.Succeeded( );
        }
        catch(TimeoutException)
        {
            return new RestartResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<DisconnectFromDeviceResult> DisconnectFromDeviceAsync( )
    {
        try
        {
            await session.DisconnectAsync( );
            return new DisconnectFromDeviceResult.Succeeded( );
        }
        catch(TimeoutException)
        {
            return new DisconnectFromDeviceResult.TimeoutError( );
        }
    }

    /// <inheritdoc/>
    public async Task<ConnectToDeviceResult> ReconnectAsync( )
    {
        try
        {
            JwtSessionClient.AuthState.DeviceConnectError refusal = await session.ReconnectAsync( );
            return refusal is null
                ? new ConnectToDeviceResult.Succeeded( this )
                : RemoteAccess.GetConnectToDeviceResult( refusal );
        }
        catch(TimeoutException)
        {
            return new ConnectToDeviceResult.TimeoutError( );
        }
    }
}
