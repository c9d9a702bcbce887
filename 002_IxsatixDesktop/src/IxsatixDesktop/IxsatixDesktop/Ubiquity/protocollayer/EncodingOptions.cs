[InternalUse]
internal sealed class EncodingOptions
{
}
