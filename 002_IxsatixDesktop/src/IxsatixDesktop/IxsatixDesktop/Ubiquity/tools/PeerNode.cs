[InternalUse]
internal sealed class PeerNode
{
}
