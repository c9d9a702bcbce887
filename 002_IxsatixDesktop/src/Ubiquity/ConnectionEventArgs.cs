/*
 * Event arguments holding one public connection field, which stays null unless assigned after
 * construction.
 */
using System;

internal sealed class ConnectionEventArgs : EventArgs
{
    public IMessageConnection connection;

    public ConnectionEventArgs() { }
}
