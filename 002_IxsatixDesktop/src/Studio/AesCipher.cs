/*
 * Wraps AES-256 in CBC mode with PKCS7 padding and checks the key and IV lengths up front. One
 * encryptor and one decryptor are built at construction for reuse, and each direction has its own
 * lock object.
 */
using System;
using System.Security.Cryptography;

internal sealed partial class AesCipher : IBlockCipher, IDisposable
{
    private readonly Aes _aes;
    private readonly ICryptoTransform _encryptor;
    private readonly ICryptoTransform _decryptor;
    private readonly object _encryptLock = new object();
    private readonly object _decryptLock = new object();
    private bool _disposed;

    public AesCipher(byte[] key, byte[] iv)
    {
        // Both checks reject null as well as a wrong length, and throw ArgumentException in either
        // case.
        if (key == null || key.Length != 32)
        {
            throw new ArgumentException("Key must be 256 bits (32 bytes)", nameof(key));
        }

        if (iv == null || iv.Length != 16)
        {
            throw new ArgumentException("IV must be 128 bits (16 bytes)", nameof(iv));
        }

        _aes = Aes.Create();
        _aes.BlockSize = 128;
        _aes.KeySize = 256;
        _aes.Mode = CipherMode.CBC;
        _aes.Padding = PaddingMode.PKCS7;
        // The key and IV are cloned, so later changes to the caller's arrays leave the cipher
        // unchanged.
        _aes.Key = (byte[])key.Clone();
        _aes.IV = (byte[])iv.Clone();

        _encryptor = _aes.CreateEncryptor(_aes.Key, _aes.IV);
        _decryptor = _aes.CreateDecryptor(_aes.Key, _aes.IV);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
