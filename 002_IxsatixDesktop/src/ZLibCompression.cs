using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

internal static class ZLibCompression
{
	public static async Task<byte[]> CompressAsync(byte[] data, CompressionLevel level)
	{
		using MemoryStream output = new MemoryStream();
		using (ZLibStream zlib = new ZLibStream(output, level, leaveOpen: true))
		{
			await zlib.WriteAsync(data, 0, data.Length);
		}
		return output.ToArray();
	}

	/// <summary>Decompresses <paramref name="data"/> from <paramref name="offset"/> on.</summary>
	public static async Task<byte[]> DecompressAsync(byte[] data, int offset)
	{
		using MemoryStream input = new MemoryStream(data, offset, data.Length - offset);
		using ZLibStream zlib = new ZLibStream(input, CompressionMode.Decompress);
		using MemoryStream output = new MemoryStream();
		await zlib.CopyToAsync(output);
		return output.ToArray();
	}
}
