/*
 * Exception carrying only a message, derived from ApplicationException.
 */
using System;

internal sealed class OperationFailedException : ApplicationException
{
    public OperationFailedException(string message)
        : base(message) { }
}
