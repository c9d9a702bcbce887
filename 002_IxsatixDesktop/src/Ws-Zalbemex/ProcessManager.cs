using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RemoteAccessSdk;

/// <summary>
/// Lists, starts and ends the processes of a session's device.
/// </summary>
internal sealed class ProcessManager : IDataSource
{
	private readonly RemoteDeviceSession session;
	private bool isStartingProcess;

	public ProcessManager(RemoteDeviceSession session)
	{
		this.session = session;
	}

	/// <summary>True while a start request waits for the device's answer.</summary>
	public bool IsStartingProcess => isStartingProcess;

	public Task<IReadOnlyCollection<ProcessInfo>> GetProcessListAsync()
	{
		throw new NotImplementedException();
	}

	/// <summary>Starts the file on the device; false when the device cannot execute it.</summary>
	public Task<bool> StartProcessAsync(string filePath)
	{
		throw new NotImplementedException();
	}

	/// <summary>Ends the process; false when the device has no such process.</summary>
	public Task<bool> EndProcessAsync(int processId)
	{
		throw new NotImplementedException();
	}
}
