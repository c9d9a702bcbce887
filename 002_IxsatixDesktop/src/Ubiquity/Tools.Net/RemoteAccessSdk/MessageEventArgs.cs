using System;

/// <summary>
/// Event data carrying a message.
/// </summary>
internal sealed class MessageEventArgs : EventArgs
{
	public string Message;
}
