/// <summary>
/// Resolves the addresses a connection uses.
/// </summary>
internal interface IResolver
{
}
