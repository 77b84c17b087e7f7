/*
 * Builds and runs a SQL Server BACKUP DATABASE command for one company database picked from a
 * list. The constructor fills the combo box from UpdateInstallerHelper and restores the last
 * backup folder from the registry. Picking a company proposes a file name and a backup-set label
 * stamped with the current date, using the Persian or Gregorian calendar depending on
 * Session.Language. The backup button joins folder, file name and label into one T-SQL statement
 * and runs it against master with the session's login.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace DatabaseSetup
{
    public partial class FrmBackup : Office2007Form
    {
        public FrmBackup()
        {
            InitializeComponent();
            // The folder box is read-only, so its text comes only from this registry value or from
            // the browse dialog.
            txtPath.Text = LastPath;
            var sgDatabases = UpdateInstallerHelper.GetSgDatabases(true);

            cbCompanies.Items.Clear();
            sgDatabases.ForEach(i => cbCompanies.Items.Add(i));
        }
        private void btnBrowsePath_Click(object sender, EventArgs e)
        {
            // The browser gets the session's server and login on each click; the chosen folder
            // becomes a BACKUP TO DISK path, which SQL Server resolves on its own machine.
            sqlBrowser.Server = Session.Server;
            sqlBrowser.Password = Session.Password;
            sqlBrowser.UserName = Session.User;
            if (sqlBrowser.ShowDialog() == DialogResult.OK)
            {
                // Saving to LastPath writes the DBPath registry value, so the next FrmBackup opens
                // with this folder.
                LastPath = sqlBrowser.FileName;
                txtPath.Text = LastPath;
            }
        }
        public string LastPath
        {
            get
            {
                return (string)UpdateInstallerHelper.RegisteryKey.GetValue("DBPath");
            }
            set
            {
                UpdateInstallerHelper.RegisteryKey.SetValue("DBPath", value);
            }
        }

        void cbCompanies_SelectedValueChanged(object sender, EventArgs e)
        {
            Calendar calendar;
           
            if (Session.Language == Language.Farsi)
                calendar = new PersianCalendar();
            else
                calendar = new GregorianCalendar();

            var company = cbCompanies.SelectedItem as SgDatabaseInfo;
            if (company != null)
            {
                toolTip1.SetToolTip(cbCompanies, company.Name);
                // Spaces in the name become underscores and each field is zero-padded, so month 3,
                // day 5, 09:07 for company "My Co" gives Backup_My_Co_YYYY0305_0907.bak.
                txtFileName.Text = string.Format("Backup_{0}_{1}{2}{3}_{4}{5}.bak", company.Name.Replace(" ","_"), calendar.GetYear(DateTime.Now), calendar.GetMonth(DateTime.Now).ToString("00"), calendar.GetDayOfMonth(DateTime.Now).ToString("00"), 
                    DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"));
                if (Session.Language == Language.Farsi)
                    txtLabel.Text = String.Format("نسخه پشتيبان {5} تاريخ {0}/{1}/{2} ساعت {3}:{4}", calendar.GetYear(DateTime.Now), calendar.GetMonth(DateTime.Now).ToString("00"), calendar.GetDayOfMonth(DateTime.Now).ToString("00"),
                    DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"), company.PersianTitle);
                else
                    txtLabel.Text = String.Format("Backup {5} Date {0}/{1}/{2} Time {3}:{4}", calendar.GetYear(DateTime.Now), calendar.GetMonth(DateTime.Now).ToString("00"), calendar.GetDayOfMonth(DateTime.Now).ToString("00"),
                    DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"), Session.Language == Language.Farsi ? company.PersianTitle : company.EnglishTitle);
            }
        }

        private void btnUpdateDatabase_Click(object sender, EventArgs e)
        {
            var company = cbCompanies.SelectedItem as SgDatabaseInfo;
            if (company == null)
                return;
            // Brackets in the name are doubled for the bracketed identifier and single quotes
            // doubled in path and label for the string literals; WITH INIT overwrites any backup
            // sets already in the target file.
            var query = String.Format("Backup Database [{0}] To Disk='{1}' with Init ,name ='{2}'", company.Name.Replace("]", "]]"), Path.Combine(txtPath.Text, txtFileName.Text.Replace(" ","_")).Replace("'", "''"), txtLabel.Text.Replace("'", "''"));
            var engine = new SMO.ScriptEngine(Session.Server, "master", Session.User, Session.Password, UpdateInstallerHelper.ApplicationName);
            engine.RunScript(query);
            var message= "";
            // Each collected error becomes one line of a single message box; with none, the done
            // message is shown.
            if(engine.ExceptionMessages.Count>0)
            {
                foreach (string s in engine.ExceptionMessages)
                {
                    message += s+"\r\n";
                }
                SgMessageBox.Show(message);
            }
            else
            SgMessageBox.ShowOperationIsDone();
        }

        /// <summary>
        /// Focusing the file name box switches input to English, while the label box switches it to
        /// Farsi.
        /// </summary>
        private void txtFileName_Enter(object sender, EventArgs e)
        {
            Helper.SetLanguageToEnglish();
        }

        private void txtLabel_Enter(object sender, EventArgs e)
        {
            Helper.SetLanguageToFarsi();
        }
    }
}
