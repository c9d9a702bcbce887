using System;

internal sealed partial class ProtocolSession
{
    /// <summary>
    /// Releases the session and wipes its key material.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (disposed)
        {
            return;
        }
        if (cipherKey != null)
        {
            Array.Clear(cipherKey);
        }
        if (cipherIv != null)
        {
            Array.Clear(cipherIv);
        }
        connection = null;
        stream = null;
        disposed = true;
    }
}
