/// <summary>
/// Information about the device a tunnel leads to.
/// </summary>
internal sealed class DeviceInfo
{
}

/// <summary>
/// Settings of a tunnel's protocol.
/// </summary>
internal sealed class ProtocolSettings
{
}

/// <summary>
/// An operation a tunnel's worker has queued.
/// </summary>
internal sealed class PendingOperation
{
}

/// <summary>
/// A packet a tunnel sends or receives.
/// </summary>
internal sealed class PacketBuffer
{
}

/// <summary>
/// The context of a tunnel's worker thread.
/// </summary>
internal sealed class WorkerContext
{
}

/// <summary>
/// A message on a packet channel.
/// </summary>
internal sealed class ChannelMessage
{
}

/// <summary>
/// A TCP connection a tunnel carries.
/// </summary>
internal sealed class TcpConnection
{
}
