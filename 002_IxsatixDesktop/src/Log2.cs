[InternalUse]
internal sealed class Log2
{
}
