/// <summary>
/// The state of a protocol session.
/// </summary>
internal enum SessionState
{
}

/// <summary>
/// The stream of a protocol session.
/// </summary>
internal sealed class ProtocolSessionStream
{
}
