using System;

/// <summary>
/// Indicates an unrecoverable protocol error during connection establishment or maintenance.
/// </summary>
internal sealed class ProtocolException : Exception
{
	/// <summary>
	/// Initializes a new instance of the <see cref="ProtocolException"/> class.
	/// </summary>
	public ProtocolException()
		: base()
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ProtocolException"/> class.
	/// </summary>
	/// <param name="message">The message.</param>
	public ProtocolException(string message)
		: base (message)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ProtocolException"/> class.
	/// </summary>
	/// <param name="message">The message.</param>
	/// <param name="innerException">The inner exception.</param>
	public ProtocolException(string message, Exception innerException)
		: base (message, innerException)
	{
	}

}
