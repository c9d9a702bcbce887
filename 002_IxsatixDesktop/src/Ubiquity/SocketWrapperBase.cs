/// <summary>
/// Base of the classes that work over a message connection.
/// </summary>
internal abstract class SocketWrapperBase
{
    protected readonly IMessageConnection connection;

    protected SocketWrapperBase(IMessageConnection connection)
    {
        this.connection = connection;
    }
}
