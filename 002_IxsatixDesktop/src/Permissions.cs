[InternalUse]
internal sealed class Permissions
{
}
