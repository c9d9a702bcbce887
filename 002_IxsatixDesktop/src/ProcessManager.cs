using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RemoteAccessSdk;

/// <summary>
/// Lists, starts and ends the processes of a session's device.
/// </summary>
internal sealed class ProcessManager : IProcessService
{
	private readonly RemoteDeviceSession session;
	private bool isStartingProcess;

	public ProcessManager(RemoteDeviceSession session)
	{
		this.session = session;
	}

	/// <summary>True while a start request waits for the device's answer.</summary>
	public bool IsStartingProcess => isStartingProcess;

	public async Task<IReadOnlyCollection<ProcessInfo>> GetProcessListAsync()
	{
		ItemList list = await session.RequestAsync<ItemList>(DeviceMessageKind.ProcessList, null);
		return list.Items.Cast<CodeLabel>().Select(process => new ProcessInfo(process.ProcessId, process.ProcessName)).ToArray();
	}

	/// <summary>Starts the file on the device; false when the device cannot execute it.</summary>
	public async Task<bool> StartProcessAsync(string filePath)
	{
		isStartingProcess = true;
		try
		{
			return (await session.RequestAsync<Flag2>(DeviceMessageKind.StartProcess, new NameItem { Value = filePath })).Value;
		}
		finally
		{
			isStartingProcess = false;
		}
	}

	/// <summary>Ends the process; false when the device has no such process.</summary>
	public async Task<bool> EndProcessAsync(int processId)
	{
		return (await session.RequestAsync<Flag2>(DeviceMessageKind.EndProcess, new Index2 { Value = processId })).Value;
	}
}
