using System;
using System.Security.Cryptography;

/// <summary>
/// A sealed segment is the 12-byte nonce, the cipher text and the 16-byte tag.
/// </summary>
internal sealed partial class AesGcmCipher
{
	const int NonceSize = 12;
	const int TagSize = 16;

	public byte[] EncryptSegment(byte[] data, int offset, int count)
	{
		byte[] sealedData = new byte[NonceSize + count + TagSize];
		Span<byte> nonce = sealedData.AsSpan(0, NonceSize);
		RandomNumberGenerator.Fill(nonce);
		lock (encSync)
		{
			ObjectDisposedException.ThrowIf(disposed, this);
			encrypter.Encrypt(nonce, data.AsSpan(offset, count), sealedData.AsSpan(NonceSize, count), sealedData.AsSpan(NonceSize + count, TagSize));
		}
		return sealedData;
	}

	public byte[] DecryptSegment(byte[] data, int offset, int count)
	{
		if (count < NonceSize + TagSize)
		{
			throw new CryptographicException();
		}
		int length = count - NonceSize - TagSize;
		byte[] plain = new byte[length];
		lock (decSync)
		{
			ObjectDisposedException.ThrowIf(disposed, this);
			decrypter.Decrypt(data.AsSpan(offset, NonceSize), data.AsSpan(offset + NonceSize, length), data.AsSpan(offset + NonceSize + length, TagSize), plain);
		}
		return plain;
	}

	void Dispose(bool disposing)
	{
		if (disposed)
		{
			return;
		}
		if (disposing)
		{
			encrypter.Dispose();
			decrypter.Dispose();
		}
		disposed = true;
	}
}
