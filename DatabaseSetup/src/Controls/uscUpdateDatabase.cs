using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatabaseSetup;

namespace UpdateInstaller.Controls
{
    /// <summary>
    /// Runs the extracted .sql files on a database through SMO.ScriptEngine, with a log and a
    /// progress bar; Cancel stops the run between files.
    /// </summary>
    public partial class uscUpdateDatabase : UserControl
    {
        public uscUpdateDatabase()
        {
            InitializeComponent();
            cancel.Text = Session.Language == Language.Farsi ? "انصراف" : "Cancel";
        }

        void cancel_Click(object sender, EventArgs e)
        {
            Canceled = true;
        }

        public bool Canceled { get; set; }

        public bool IsCancelEnabled
        {
            get { return cancel.Enabled; }
            set { cancel.Enabled = value; }
        }

        /// <summary>When set, only errors are written to the log.</summary>
        public bool OnlyShowError { get; set; }

        public void ClearLog()
        {
            log.Clear();
        }

        public void AppendText(string text, bool isError)
        {
            if (!isError && OnlyShowError) return;
            log.AppendText(text + Environment.NewLine);
        }

        /// <summary>Runs every .sql file under scriptsPath, in name order, on the database.</summary>
        public void Update(string database, bool useTransaction, string title, string scriptsPath)
        {
            var files = Directory.GetFiles(scriptsPath, "*.sql", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
            progress.Maximum = Math.Max(files.Count, 1);
            progress.Value = 0;
            foreach (var file in files)
            {
                if (Canceled) break;
                AppendText((string.IsNullOrEmpty(title) ? database : title) + ": " + Path.GetFileName(file), false);
                var engine = new SMO.ScriptEngine(Session.Server, database, Session.User, Session.Password, UpdateInstallerHelper.ApplicationName);
                engine.RunScript(File.ReadAllText(file), Path.GetFileName(file), useTransaction);
                foreach (string message in engine.ExceptionMessages)
                    AppendText(message, true);
                progress.Value++;
                Application.DoEvents();
            }
        }
    }
}
