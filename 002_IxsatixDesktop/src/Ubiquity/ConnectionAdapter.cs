/*
 * Declares an IResolver implementation whose only member is a parameterless constructor.
 */
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Net.Sockets;

internal sealed class ConnectionAdapter : IResolver
{
    public ConnectionAdapter() { }
}
