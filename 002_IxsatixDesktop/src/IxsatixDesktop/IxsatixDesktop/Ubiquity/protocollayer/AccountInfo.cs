[InternalUse]
internal sealed class AccountInfo
{
}
