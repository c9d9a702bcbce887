[InternalUse]
internal sealed class ProfileSettings2
{
}
