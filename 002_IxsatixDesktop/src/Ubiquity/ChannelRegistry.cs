internal sealed class ChannelRegistry
{
}
