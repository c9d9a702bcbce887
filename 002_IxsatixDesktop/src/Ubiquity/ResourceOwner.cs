/// <summary>
/// How the address of the virtual adapter is assigned.
/// </summary>
internal enum ResourceOwner
{
}
