[InternalUse]
internal sealed class ErrorInfo
{
}
