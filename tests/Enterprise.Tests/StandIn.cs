/*
 * Starts ServiceStandIns.exe under mono with a kind, a port and extra arguments, in a new
 * temporary folder used as its working directory. The constructor polls the port up to 100 times,
 * 100 ms apart, about ten seconds in all, and returns as soon as a TCP connection succeeds. File
 * resolves names inside that folder. Dispose kills the process if it is still running, waits for
 * it and deletes the folder, ignoring IOException.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests
{
    /// <summary>Runs one of the network stand-ins in a fresh folder until disposed.</summary>
    sealed class StandIn : IDisposable
    {
        readonly Process process;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;

        public StandIn(string kind, int port, params string[] arguments)
        {
            Port = port;
            Directory.CreateDirectory(Folder);
            string exe = Path.Combine(TerminalLink.Root, "stubs/ServiceStandIns/bin/Debug/net48/ServiceStandIns.exe");
            process = Process.Start(new ProcessStartInfo("mono", exe + " " + kind + " " + port + " " + string.Join(" ", arguments))
            {
                WorkingDirectory = Folder,
                UseShellExecute = false
            });
            // If the port never opens, the loop ends quietly and the constructor returns anyway.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public string File(string relative) { return Path.Combine(Folder, relative); }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
