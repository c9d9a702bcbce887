using System;
using System.Collections.Generic;

/// <summary>
/// Tracks packet frames by sequence number for one port, with an expiry time.
/// </summary>
internal sealed partial class SequenceTracker
{
	long ticks;
	ushort port;
	bool portSet;
	SortedList<ushort, PacketFrame> table;
	IToggleable gw;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="SequenceTracker"/> class.
	/// </summary>
	public SequenceTracker(IToggleable gw, ushort port)
	{
		this.table = new SortedList<ushort, PacketFrame>();

		SetPortSet(false);

		SetTicks(DateTime.UtcNow.AddSeconds(10.0).Ticks);
		
		SetPort(port);

		this.gw = gw;
	}
}
