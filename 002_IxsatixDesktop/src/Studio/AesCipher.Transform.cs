using System;

internal sealed partial class AesCipher
{
    public byte[] EncryptSegment(byte[] data, int offset, int count)
    {
        lock (_encryptLock)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            return _encryptor.TransformFinalBlock(data, offset, count);
        }
    }

    public byte[] DecryptSegment(byte[] data, int offset, int count)
    {
        lock (_decryptLock)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            return _decryptor.TransformFinalBlock(data, offset, count);
        }
    }

    private void Dispose(bool disposing)
    {
        if (_disposed)
        {
            return;
        }
        if (disposing)
        {
            _encryptor.Dispose();
            _decryptor.Dispose();
            _aes.Dispose();
        }
        _disposed = true;
    }
}
