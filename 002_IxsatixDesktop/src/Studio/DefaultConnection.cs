/// <summary>
/// Implements IResolver while declaring no members of its own.
/// </summary>
internal sealed class DefaultConnection : IResolver
{
}
