/*
 * Owns a stream and tracks one pending task. Dispose marks the object disposed and detaches the
 * task under a lock, then waits on it outside the lock, then disposes the stream.
 */
using System;
using System.IO;
using System.Threading.Tasks;

// ReSharper disable InconsistentlySynchronizedField
internal sealed partial class QueuedStreamWriter : IDisposable
{
    private readonly Stream _stream;
    private bool _disposed;
    private readonly object _streamAccesslock = new object();
    private Task _pendingReadTask = Task.CompletedTask;

    public QueuedStreamWriter(Stream stream)
    {
        _stream = stream ?? throw new ArgumentNullException(nameof(stream));
    }

    public void Dispose()
    {
        Task task;

        lock (_streamAccesslock)
        {
            // A repeated Dispose returns here, so the stream is disposed only once.
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            task = _pendingReadTask;
            _pendingReadTask = null!;
        }

        RequestCancellationAndWaitForCompletion(task);

        _stream.Dispose();
    }
}
