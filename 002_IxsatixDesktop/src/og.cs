[InternalUse]
internal sealed class og
{
}
