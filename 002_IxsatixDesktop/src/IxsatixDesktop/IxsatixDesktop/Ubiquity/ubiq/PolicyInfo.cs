[InternalUse]
internal sealed class PolicyInfo
{
}
