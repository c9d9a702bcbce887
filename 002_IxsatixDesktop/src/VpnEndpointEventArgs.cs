using System;

/// <summary>
/// Raised by a session's event source when a VPN endpoint changes.
/// </summary>
internal sealed class VpnEndpointEventArgs : EventArgs
{
}
