using System.Diagnostics;
using System.IO;

namespace Enterprise.Tests
{
    /// <summary>Starts a part's program with Mono, as a calling program would, and gives its exit code.</summary>
    static class ProgramRun
    {
        public static string Exe(string part, string assembly)
        {
            return Path.Combine(TerminalLink.Root, part, "bin/Debug/net48", assembly + ".exe");
        }

        public static int Run(string exe, string workingDirectory, params string[] args)
        {
            return RunThroughProxy(exe, workingDirectory, null, args);
        }

        /// <summary>As Run, with http_proxy set for the program.</summary>
        public static int RunThroughProxy(string exe, string workingDirectory, string httpProxy, params string[] args)
        {
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                WorkingDirectory = workingDirectory,
                UseShellExecute = false
            };
            if (httpProxy != null) start.EnvironmentVariables["http_proxy"] = httpProxy;
            using (var process = Process.Start(start))
            {
                if (!process.WaitForExit(60000)) process.Kill();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>The low byte that a Linux parent sees of a program's exit code.</summary>
        public static int Seen(int exitCode)
        {
            return exitCode & 0xFF;
        }
    }
}
