/// <summary>
/// A channel to a device that carries its chat.
/// </summary>
internal sealed class PacketChannel
{
	private ChatEventHandler chatHandler;

	public void SetChatHandler(ChatEventHandler handler)
	{
		chatHandler = handler;
	}
}
