/// <summary>
/// The state a tunnel reports with its events.
/// </summary>
internal enum TunnelState
{
}
