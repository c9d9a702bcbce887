using System;
using System.IO;
using System.Threading.Tasks;

internal sealed partial class QueuedStreamWriter
{
    /// <summary>
    /// Waits for the pending operation to end before the stream is disposed.
    /// </summary>
    private static void RequestCancellationAndWaitForCompletion(Task task)
    {
        try
        {
            task?.GetAwaiter().GetResult();
        }
        catch (OperationCanceledException)
        {
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
    }
}
