using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

internal sealed partial class SslSocketStream
{
	/// <summary>
	/// Accepts the server's certificate only when it validates without errors.
	/// </summary>
	bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		if (sslPolicyErrors == SslPolicyErrors.None)
		{
			return true;
		}
		lastResult = ResultCode.Failure;
		return false;
	}

	void Dispose(bool disposing)
	{
		if (disposed)
		{
			return;
		}
		disposed = true;
		if (disposing)
		{
			stream?.Dispose();
			streamNet?.Dispose();
			socket?.Dispose();
		}
	}
}
