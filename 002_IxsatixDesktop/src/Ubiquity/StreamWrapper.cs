/*
 * Owns a stream: the constructor rejects null, and Dispose disposes the wrapped stream.
 */
using System;
using System.IO;

internal sealed class StreamWrapper : IDisposable
{
    private readonly Stream baseStream;

    public StreamWrapper(Stream stream)
    {
        baseStream = stream ?? throw new ArgumentNullException(TextLookup.Get(-380261385));
    }

    public void Dispose()
    {
        baseStream.Dispose();
    }
}
