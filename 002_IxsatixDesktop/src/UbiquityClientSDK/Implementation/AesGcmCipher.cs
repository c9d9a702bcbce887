/*
 * Encrypts and decrypts with AES-GCM, using two AesGcm instances built from separate copies of one
 * 32-byte key, with one lock object for each direction.
 */
using System;
using System.Security.Cryptography;

/// <summary>
/// AES-GCM cipher with separate instances for encryption and decryption.
/// </summary>
internal sealed partial class AesGcmCipher : IBlockCipher, IDisposable
{
	readonly AesGcm encrypter;
	readonly AesGcm decrypter;
	bool disposed;
	readonly object encSync = new object();
	readonly object decSync = new object();

	public AesGcmCipher(byte[] key)
	{
		// Only 256-bit keys pass. A null key or any other length throws before either AesGcm
		// instance is created.
		if (key == null || key.Length != 32)
			throw new ArgumentException(TextLookup.GetText(-380263914), TextLookup.GetText(-380264041));

		encrypter = new AesGcm((byte[])key.Clone(), TagSize);
		decrypter = new AesGcm((byte[])key.Clone(), TagSize);
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
