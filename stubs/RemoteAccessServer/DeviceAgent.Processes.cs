// Stand-in for the remote-access proxy server and the device agent: the processes of the device (job R5).
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

namespace RemoteAccessServer;

internal sealed partial class DeviceAgent
{
    /// <summary>The processes of this machine.</summary>
    private Task OnProcessList()
    {
        return Reply(DeviceMessageKind.ProcessList, new ItemList
        {
            Items = new ArrayList(Process.GetProcesses().Select(process => new CodeLabel { ProcessId = process.Id, ProcessName = process.ProcessName }).ToArray()),
        });
    }

    /// <summary>Starts a file of the device's folder; false when it is not executable (on Unix: a file, a script too, with execute permission).</summary>
    private Task OnStartProcess(NameItem request)
    {
        bool started = true;
        try
        {
            string path = OnDisk(request.Value, rootAllowed: false);
            using Process process = Process.Start(new ProcessStartInfo(path) { WorkingDirectory = Path.GetDirectoryName(path) });
            Console.WriteLine($"{device.Name}: started {request.Value} as process {process.Id}");
        }
        catch (Exception e) when (e is Win32Exception or ArgumentException or InvalidOperationException)
        {
            started = false;
        }
        return Reply(DeviceMessageKind.StartProcess, new Flag2 { Value = started });
    }

    /// <summary>Ends the process with the given id; false when there is none.</summary>
    private Task OnEndProcess(Index2 request)
    {
        bool ended = true;
        try
        {
            using Process process = Process.GetProcessById(request.Value);
            process.Kill();
            process.WaitForExit();
            Console.WriteLine($"{device.Name}: ended process {request.Value}");
        }
        catch (Exception e) when (e is ArgumentException or Win32Exception)
        {
            ended = false;
        }
        return Reply(DeviceMessageKind.EndProcess, new Flag2 { Value = ended });
    }
}
