/// <summary>
/// Declares an IRequestDispatcher implementation whose only member is a parameterless constructor.
/// </summary>
internal sealed class SimpleHandler : IRequestDispatcher
{
    public SimpleHandler() { }
}
