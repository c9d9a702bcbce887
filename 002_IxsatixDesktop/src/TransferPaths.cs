using System;

/// <summary>
/// Path helpers of the file transfer.
/// </summary>
internal static class TransferPaths
{
	/// <summary>A transfer path as a path of this machine.</summary>
	public static string ResolvePath(string path)
	{
		return Environment.ExpandEnvironmentVariables(path ?? string.Empty);
	}

	/// <summary>Joins the parts of a path of the other side.</summary>
	public static string CombinePath(string[] parts)
	{
		return string.Join(TextLookup.Get(-380259890), parts);
	}
}
