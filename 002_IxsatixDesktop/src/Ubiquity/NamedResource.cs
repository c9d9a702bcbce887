/*
 * Holds a resource name set at construction; Dispose releases nothing.
 */
using System;

internal sealed class NamedResource : DeviceDescriptor, IDisposable
{
    public NamedResource(string resourceName)
    {
        name = resourceName;
    }

    public void Dispose()
    {
    }

    private string name;
}
