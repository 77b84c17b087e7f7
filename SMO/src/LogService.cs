using System;
using System.IO;

namespace SMO
{
    /// <summary>Appends exceptions to a log file in the temp folder, named after the program.</summary>
    public static class LogService
    {
        public static void Log(Exception exception)
        {
            string program = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
            File.AppendAllText(Path.Combine(Path.GetTempPath(), program + ".log"), DateTime.Now + " " + exception + Environment.NewLine);
        }
    }
}
