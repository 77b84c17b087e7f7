using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;

namespace SMO
{
    /// <summary>
    /// Runs SQL scripts on one database through System.Data.SqlClient. A script is split into
    /// batches at lines holding only GO, as SQL Server's tools split them. Server errors are not
    /// thrown: each one is collected in ExceptionMessages.
    /// </summary>
    public class ScriptEngine
    {
        public class InitRunEventArgs : EventArgs
        {
            public InitRunEventArgs(int count) { Count = count; }
            public int Count { get; private set; }
        }

        public class NextScriptRunningEventArgs : EventArgs
        {
            public NextScriptRunningEventArgs(string fileName) { FileName = fileName; }
            public string FileName { get; private set; }
        }

        static readonly Regex BatchSeparator = new Regex(@"^[ \t]*GO[ \t]*(?:--.*)?\r?$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        readonly string connectionString;
        readonly List<string> files = new List<string>();

        public event EventHandler<InitRunEventArgs> InitRun;
        public event EventHandler<NextScriptRunningEventArgs> NextScriptRunning;

        public StringCollection ExceptionMessages { get; private set; }

        /// <summary>Connects as the database's own server connection does.</summary>
        public ScriptEngine(Database database)
        {
            var context = database.Parent.ConnectionContext;
            var builder = new SqlConnectionStringBuilder { DataSource = context.ServerInstance, InitialCatalog = database.Name, ApplicationName = context.ApplicationName };
            if (context.LoginSecure)
                builder.IntegratedSecurity = true;
            else
            {
                builder.UserID = context.Login;
                builder.Password = context.Password;
            }
            connectionString = builder.ConnectionString;
            ExceptionMessages = new StringCollection();
        }

        public ScriptEngine(string server, string database, string user, string password, string applicationName)
        {
            connectionString = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = database, UserID = user, Password = password, ApplicationName = applicationName }.ConnectionString;
            ExceptionMessages = new StringCollection();
        }

        static string[] SplitBatches(string script)
        {
            var batches = new List<string>();
            foreach (var batch in BatchSeparator.Split(script ?? ""))
                if (batch.Trim().Length > 0)
                    batches.Add(batch.Trim());
            return batches.ToArray();
        }

        public void RunScript(string script)
        {
            RunScript(script, null, false);
        }

        /// <summary>
        /// Runs each batch of the script; with useTransaction the batches commit together or not
        /// at all. Errors are collected, prefixed with the title when one is given.
        /// </summary>
        public void RunScript(string script, string title, bool useTransaction)
        {
            string prefix = string.IsNullOrEmpty(title) ? "" : title + ": ";
            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    var transaction = useTransaction ? connection.BeginTransaction() : null;
                    bool failed = false;
                    foreach (var batch in SplitBatches(script))
                    {
                        try
                        {
                            using (var command = new SqlCommand(batch, connection, transaction) { CommandTimeout = 0 })
                                command.ExecuteNonQuery();
                        }
                        catch (SqlException exception)
                        {
                            failed = true;
                            foreach (SqlError error in exception.Errors)
                                ExceptionMessages.Add(prefix + error.Message);
                        }
                    }
                    if (transaction != null)
                    {
                        if (failed) transaction.Rollback(); else transaction.Commit();
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionMessages.Add(prefix + exception.Message);
            }
        }

        public void AddFiles(List<string> scriptFiles)
        {
            files.AddRange(scriptFiles);
        }

        /// <summary>Runs the added files in order, raising InitRun once and NextScriptRunning before each file.</summary>
        public void Execute()
        {
            if (InitRun != null) InitRun(this, new InitRunEventArgs(files.Count));
            foreach (var file in files)
            {
                if (NextScriptRunning != null) NextScriptRunning(this, new NextScriptRunningEventArgs(file));
                RunScript(File.ReadAllText(file), Path.GetFileName(file), false);
            }
        }

        /// <summary>
        /// Lets this machine's MSDTC take network transactions (the TransactionScope work runs
        /// through it): the settings are written under the service's Security key and take effect
        /// when the service starts again.
        /// </summary>
        public static void ReconfigureMSDTC()
        {
            foreach (var name in new[] { "NetworkDtcAccess", "NetworkDtcAccessClients", "NetworkDtcAccessTransactions", "NetworkDtcAccessInbound", "NetworkDtcAccessOutbound" })
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\MSDTC\Security", name, 1, RegistryValueKind.DWord);
        }
    }
}
