[InternalUse]
internal sealed class BodyPayload
{
}
