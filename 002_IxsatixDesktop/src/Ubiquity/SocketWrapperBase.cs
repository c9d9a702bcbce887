/// <summary>
/// Base of the classes that work over a message connection.
/// </summary>
internal abstract class SocketWrapperBase
{
    protected readonly iq connection;

    protected SocketWrapperBase(iq connection)
    {
        this.connection = connection;
    }
}
