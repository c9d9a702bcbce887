using System;
using System.Collections.Generic;

/// <summary>
/// Hands the messages a session receives to the callbacks registered for their source.
/// </summary>
internal sealed class MessageRouter : IMessageRouter
{
	private readonly Lock syncLock = new Lock();
	private readonly Dictionary<DeviceMessageKind, Action<byte[]>> onceHandlers = new Dictionary<DeviceMessageKind, Action<byte[]>>();
	private readonly Dictionary<DeviceMessageKind, Action<byte[]>> handlers = new Dictionary<DeviceMessageKind, Action<byte[]>>();

	/// <summary>Calls <paramref name="callback"/> with the next message from <paramref name="source"/>.</summary>
	public void Read(DeviceMessageKind source, Action<byte[]> callback)
	{
		lock (syncLock)
		{
			onceHandlers[source] = callback;
		}
	}

	/// <summary>Calls <paramref name="callback"/> with every message from <paramref name="source"/>.</summary>
	public void ReadAll(DeviceMessageKind source, Action<byte[]> callback)
	{
		lock (syncLock)
		{
			handlers[source] = callback;
		}
	}

	/// <summary>Delivers a received message; false when nothing waits for its source.</summary>
	public bool Read(DeviceMessageKind source, byte[] buffer)
	{
		Action<byte[]> callback;
		lock (syncLock)
		{
			if (!onceHandlers.Remove(source, out callback) && !handlers.TryGetValue(source, out callback))
			{
				return false;
			}
		}
		callback(buffer);
		return true;
	}
}
