/// <summary>
/// Dispatches the requests a session client receives from the server.
/// </summary>
internal interface IRequestDispatcher
{
}
