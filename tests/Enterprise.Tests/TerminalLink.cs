using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Enterprise.Tests
{
    /// <summary>
    /// Links a port name in a fresh folder to the card-terminal stand-in through socat, and makes
    /// that folder the current one, since Mono opens a port name such as COM1 as a path.
    /// </summary>
    sealed class TerminalLink : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        readonly Process socat;
        readonly string previousDirectory = Environment.CurrentDirectory;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "terminal-" + Guid.NewGuid().ToString("N"));

        public TerminalLink(string mode, string portName = "COM1")
        {
            Directory.CreateDirectory(Folder);
            string standIn = Path.Combine(Root, "stubs/TerminalStandIn/bin/Debug/net48/TerminalStandIn.exe");
            string command = mode == null ? "sleep 600" : "mono " + standIn + " " + mode;
            socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + portName + ",raw,echo=0 EXEC:\"" + command + "\",pty,raw,echo=0")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false
            });
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(Folder, portName)); i++) Thread.Sleep(50);
            Environment.CurrentDirectory = Folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previousDirectory;
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
