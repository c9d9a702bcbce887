using System;

internal sealed class ConnectionEventArgs : EventArgs
{
    public iq connection;

    public ConnectionEventArgs() { }
}
