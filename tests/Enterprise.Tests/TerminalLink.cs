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

        /// <summary>The stand-in in the given mode; with no mode, a terminal that never answers.</summary>
        public TerminalLink(string mode, string portName = "COM1")
            : this(portName, "EXEC:\"" + (mode == null ? "sleep 600" : "mono " + Path.Combine(Root, "stubs/TerminalStandIn/bin/Debug/net48/TerminalStandIn.exe") + " " + mode) + "\"", null)
        {
        }

        /// <summary>A terminal that is a shell script.</summary>
        public static TerminalLink Answering(string script)
        {
            return new TerminalLink("COM1", null, script);
        }

        TerminalLink(string portName, string terminal, string script)
        {
            Directory.CreateDirectory(Folder);
            if (script != null)
            {
                File.WriteAllText(Path.Combine(Folder, "terminal.sh"), script);
                terminal = "EXEC:\"sh " + Path.Combine(Folder, "terminal.sh") + "\"";
            }
            socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + portName + ",raw,echo=0 " + terminal + ",pty,raw,echo=0")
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
