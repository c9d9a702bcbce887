/// <summary>
/// Creates the session clients that log into the remote-access server with the given connection options.
/// </summary>
internal sealed class ServiceContext
{
    private readonly ServerConnectionOptions options;
    private readonly IRequestDispatcher dispatcher;

    public ServiceContext(ServerConnectionOptions options, IRequestDispatcher dispatcher)
    {
        this.options = options;
        this.dispatcher = dispatcher;
    }

    public JwtSessionClient CreateSessionClient(ConnectFlags flags, IClientHost host, IPolicyService policies)
    {
        var client = new JwtSessionClient(options.ServerAddress, host, dispatcher, policies, (flags & ConnectFlags.DeviceConnection) != 0);
        client.Configure(options);
        return client;
    }
}
