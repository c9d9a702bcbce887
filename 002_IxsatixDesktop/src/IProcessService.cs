using System.Collections.Generic;
using System.Threading.Tasks;
using RemoteAccessSdk;

/// <summary>
/// The processes of a session's device.
/// </summary>
internal interface IProcessService
{
	Task<IReadOnlyCollection<ProcessInfo>> GetProcessListAsync();

	Task<bool> StartProcessAsync(string filePath);

	Task<bool> EndProcessAsync(int processId);
}
