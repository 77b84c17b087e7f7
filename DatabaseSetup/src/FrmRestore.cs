/*
 * Restores a SQL Server backup file, either over a database picked from the company list or into a
 * newly created database, and then writes the company name as that database's title. The
 * constructor fills the company list. The shared radio handler enables the matching input and
 * proposes the next free "Nornevel" name. Both browse buttons open the sqlBrowser dialog with the
 * Session server credentials, one to pick the backup file and one to pick the folder for the data
 * files. The restore button checks its inputs in order, then runs an SMO restore that moves every
 * file in the backup into the chosen folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorraVia;
using Microsoft.SqlServer.Management.Smo;
using System.Data;
using System.IO;

namespace DatabaseSetup
{
    public partial class FrmRestore : DevComponents.DotNetBar.Office2007Form
    {
        public FrmRestore()
        {
            InitializeComponent();
            
            // Called by hand so the enabled state of the combo and the name box matches the
            // designer default, where rbCompany is checked, before any user input.
            rbCompany_CheckedChanged(null, EventArgs.Empty);
            List<SgDatabaseInfo> sgDatabases = UpdateInstallerHelper.GetSgDatabases(true);
            cbCompanies.Items.Clear();

            // The items are SgDatabaseInfo objects, so the handlers below cast SelectedItem back
            // to that type.
            sgDatabases.ForEach(i =>
                                    {
                                        cbCompanies.Items.Add(i);
                                    });
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch can run it twice. The name proposal
        /// runs only while rbNewDb is checked, and it overwrites any name already typed.
        /// </summary>
        private void rbCompany_CheckedChanged(object sender, EventArgs e)
        {
            cbCompanies.Enabled = rbCompany.Checked;
            txtDbName.Enabled = rbNewDb.Checked;
            
            if(rbNewDb.Checked == true)
            {
                List<SgDatabaseInfo> sgDatabases = UpdateInstallerHelper.GetSgDatabases(true);
                // Sorted by the number after the prefix, so "Nornevel10" ranks above "Nornevel9";
                // the first name with a positive numeric suffix decides the next number.
                List<SgDatabaseInfo> lastDatabases =
                    sgDatabases.Where(i => i.Name.StartsWith("Nornevel", StringComparison.OrdinalIgnoreCase)).
                        OrderByDescending(i => { int number; int.TryParse(i.Name.Substring("Nornevel".Length), out number); return number; }).ToList();

                // With no "Nornevel" databases at all, the numbering starts at 01.
                if(lastDatabases.Count == 0)
                {
                    txtDbName.Text = "Nornevel01";
                    return;
                }

                // If no name has a positive number, the loop sets nothing and the box keeps its
                // current text.
                foreach (SgDatabaseInfo sgDatabase in lastDatabases)
                {
                    int i = 0;
                    // Strips the prefix and parses the rest; a non-numeric suffix leaves i at 0,
                    // so that name is skipped and the next one down is tried. Example:
                    // "Nornevel07" gives 7, so the box becomes "Nornevel08".
                    int.TryParse(sgDatabase.Name.Substring("Nornevel".Length), out i);
                    if (i > 0)
                    {
                        i++;
                        // The "00" format pads to two digits only; past 99 the name simply grows,
                        // e.g. 100 gives "Nornevel100".
                        txtDbName.Text = "Nornevel" + i.ToString("00");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills both boxes: the backup file path and, by default, its folder as the target for the
        /// data files. The user can change the folder afterwards with buttonX1.
        /// </summary>
        private void btnBrowsePath_Click(object sender, EventArgs e)
        {
            sqlBrowser.BrowseMode = BrowseMode.FilesAndDirectories;
            sqlBrowser.Server = Session.Server;
            sqlBrowser.Password = Session.Password;
            sqlBrowser.UserName = Session.User;
            if (sqlBrowser.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = sqlBrowser.FileName;
                txtDBPath.Text = Path.GetDirectoryName(txtPath.Text);
            }
        }

        /// <summary>
        /// Checks run one at a time, and each failure shows one message and returns. When the name
        /// check in Helper.DbNameIsvalid fails, no message is shown from here.
        /// </summary>
        private void btnUpdateDatabase_Click(object sender, EventArgs e)
        {
            if(rbNewDb.Checked == true && string.IsNullOrEmpty(txtDbName.Text))
            {
                SgMessageBox.Show(Session.Language == Language.Farsi ? "نام بانك اطلاعاتي را وارد كنيد" : "Enter database name");
                return;
            }
            if(rbNewDb.Checked == true && !Helper.DbNameIsvalid(txtDbName.Text))
            { return; }
            SgDatabaseInfo sgDatabase = cbCompanies.SelectedItem as SgDatabaseInfo;
            if(rbCompany.Checked == true && sgDatabase == null)
            {
                SgMessageBox.Show(Session.Language == Language.Farsi ? "شركت را انتخاب كنيد" : "Choose a company");
                return;
            }
            if(string.IsNullOrEmpty(txtCompanyName.Text))
            {
                SgMessageBox.Show(Session.Language == Language.Farsi ? "نام شركت را وارد كنيد" : "Enter company name");
                return;
            }
            if(string.IsNullOrEmpty(txtPath.Text))
            {
                SgMessageBox.Show(Session.Language == Language.Farsi ? "فايل پشتيبان را انتخاب كنيد" : "Choose backup file");
                return;
            }

            if(string.IsNullOrEmpty(txtDBPath.Text))
            {
                SgMessageBox.Show(Session.Language == Language.Farsi ? "مسير قرار گرفتن فايلها را انتخاب كنيد" : "Choose database files path");
                return;
            }

            // The SMO connection uses the same Session server, user and password as the browse
            // dialogs.
            Server server = new Server(new Microsoft.SqlServer.Management.Common.ServerConnection(Session.Server, Session.User, Session.Password));
            string databaseName = "";
            if(rbCompany.Checked == true)
            {
                databaseName = sgDatabase.Name;
            }
            else if (rbNewDb.Checked == true)
            {
                databaseName = txtDbName.Text;
                // In new-database mode the database is created first in the chosen folder, so the
                // restore below replaces it.
                Helper.CreateDatabase(databaseName, txtDBPath.Text);
            }

            Restore restoreTask = new Restore();
            try
            {
                restoreTask.Database = databaseName;
                // If the target database exists, its sessions are ended, because SQL Server needs
                // exclusive access to restore over a database.
                Database db = server.Databases[databaseName];
                if(db != null)
                {
                    server.KillAllProcesses(databaseName);
                }

                restoreTask.ReplaceDatabase = true;
                restoreTask.Devices.AddDevice(txtPath.Text, DeviceType.File);
                // ReadFileList returns one row per file in the backup, with the logical name in
                // column 0 and the physical path in column 1. Each file keeps its file name but
                // moves to the chosen folder. For example, "D:\Data\X.mdf" with folder "E:\Sql"
                // becomes "E:\Sql\X.mdf".
                DataTable dataTable = restoreTask.ReadFileList(server);
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    restoreTask.RelocateFiles.Add(new RelocateFile(dataRow[0].ToString(),
                                                                   Path.Combine(txtDBPath.Text,
                                                                                Path.GetFileName(dataRow[1].ToString()))));

                }
                restoreTask.ReplaceDatabase = true;
                // Asks for progress events every 10 percent. No handler is attached here.
                restoreTask.PercentCompleteNotification = 10;
                restoreTask.SqlRestore(server);

                // The database is looked up again after the restore and brought online.
                db = server.Databases[databaseName];
                db.SetOnline();
            }
            catch (Exception exc)
            {
                // The full exception is logged first. The error SQL Server raises when a target
                // file path is unusable is then replaced by a short message in the session
                // language.
                SMO.LogService.Log(exc);
                string msg = exc.ToString();
                if(exc.ToString().Contains("Use WITH MOVE to identify a valid location for the file"))
                {
                    if(Session.Language == Language.Farsi)
                    {
                        msg = "مسير انتخاب شده حاوي فايلهايي همنام با فايلهاي موجود در فايل پشتيبان است. لطفا يك مسير ديگر را انتخاب كنيد";
                    }
                    else
                    {
                        msg = "File already exists in selected path, please choose a different path";
                    }
                }
                SgMessageBox.Show((Session.Language == Language.Farsi ? "خطا در انجام عمليات" : "Error in operation") + "\r\n" + msg);
                return;
            }

            //Update Company Info
            if(!string.IsNullOrEmpty(txtCompanyName.Text))
            {
                // An empty return value means the title was set, and the success notice is shown.
                // Any other text is shown as the error.
                string errorMsg = Helper.SetDatabaseTitle(databaseName, txtCompanyName.Text);
                if(string.IsNullOrEmpty(errorMsg))
                {
                    SgMessageBox.ShowOperationIsDone();
                    return;
                }
                SgMessageBox.Show((Session.Language == Language.Farsi ? "خطا در انجام عمليات" : "Error in operation") + "\r\n" + errorMsg);
            }
        }

        /// <summary>
        /// Picks only a folder, which becomes the location for the restored data files.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            sqlBrowser.BrowseMode = BrowseMode.Directories;
            sqlBrowser.Server = Session.Server;
            sqlBrowser.Password = Session.Password;
            sqlBrowser.UserName = Session.User;
            if (sqlBrowser.ShowDialog() == DialogResult.OK)
            {
                txtDBPath.Text = sqlBrowser.FileName;
            }
        }

        /// <summary>
        /// Shows the database name as the combo tooltip and copies PersianTitle into the company
        /// name box, replacing whatever was typed there.
        /// </summary>
        private void cbCompanies_SelectedValueChanged(object sender, EventArgs e)
        {
            SgDatabaseInfo sgDatabase = cbCompanies.SelectedItem as SgDatabaseInfo;
            if(sgDatabase != null)
            {
                toolTip1.SetToolTip(cbCompanies, sgDatabase.Name);
                txtCompanyName.Text = sgDatabase.PersianTitle;
            }
        }
        private void txtDbName_Enter(object sender, EventArgs e)
        {
            // Switches the input language to English for database names.
            Helper.SetLanguageToEnglish();
        }

        private void txtCompanyName_Enter(object sender, EventArgs e)
        {
            // Switches the input language to Farsi for company names.
            Helper.SetLanguageToFarsi();
        }
    }
}
