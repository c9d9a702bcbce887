internal sealed partial class SequenceTracker
{
	void SetPortSet(bool value)
	{
		portSet = value;
	}

	void SetTicks(long value)
	{
		ticks = value;
	}

	void SetPort(ushort value)
	{
		port = value;
	}
}
