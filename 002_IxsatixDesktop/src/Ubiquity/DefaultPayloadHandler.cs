/*
 * Declares an IPolicyService implementation whose only member is a parameterless constructor.
 */
using System.Buffers;
using System.Buffers.Binary;

internal sealed class DefaultPayloadHandler : IPolicyService
{
    public DefaultPayloadHandler() { }
}
