/*
 * Works out a default database name, lets the user pick a data folder and then creates and scripts
 * a new company database, either interactively or unattended when the process is started with
 * "/Auto". The constructor proposes the next free "Nornevel" name. The path button fills txtPath
 * and saves it through LastPath. buttonX1_Click creates the database, runs the extracted scripts
 * through databaseUpdater and sets the company title. In "/Auto" mode the constructor hides the
 * form. The Load handler then reads DbPath= and CompanyName= from the command line, calls
 * buttonX1_Click itself and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UpdateInstaller.Controls;
using SMO;
using System.IO;

namespace DatabaseSetup
{
    public partial class FrmNewCompany : Office2007Form
    {
        public FrmNewCompany()
        {
            InitializeComponent();
            IsSecond = false ;
            databaseUpdater.IsCancelEnabled = false;
            // Parsed names that fail TryParse get number 0, so non-numeric names sort to the end
            // of this list.
            List<SgDatabaseInfo> dbs = UpdateInstallerHelper.GetSgDatabases(false);
            // Names are sorted descending by the number after the prefix, so the first one whose
            // suffix parses to a positive number is the highest: "Nornevel100" above "Nornevel99".
            List<SgDatabaseInfo> lastDatabases = dbs.Where(i => i.Name.StartsWith("Nornevel", StringComparison.OrdinalIgnoreCase)).OrderByDescending(i => { int number; int.TryParse(i.Name.Substring("Nornevel".Length), out number); return number; }).ToList();
            if (lastDatabases.Count == 0)
                txtDBName.Text = "Nornevel01";
            else
            {
                int val = 0;
                foreach (var item in lastDatabases)
                {
                    val = 0;
                    // The prefix is stripped and the rest parsed. A name like "NornevelTest" fails
                    // to parse, leaves val at 0 and is skipped. If nothing parses, the text box
                    // keeps its designer value.
                    int.TryParse(item.Name.Substring("Nornevel".Length), out val);
                    if (val > 0)
                    {
                        val++;
                        // The "00" format pads to two digits: 9 becomes "Nornevel10" and 3 becomes
                        // "Nornevel04". From 99 onward the name simply grows to three digits.
                        txtDBName.Text = "Nornevel" + val.ToString("00");
                        break;
                    }
                }
            }
            string[] args = Environment.GetCommandLineArgs();
            // Opacity 0 keeps the form invisible in unattended runs. FrmNewCompany_Load then does
            // the work and closes it.
            if (args.Contains("/Auto"))
                this.Opacity = 0;
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // An invalid name ends the click with nothing created. Any message is left to
            // Helper.DbNameIsvalid.
            if (!Helper.DbNameIsvalid(txtDBName.Text))
                return;
            string msg = "";
            if (Session.Language == Language.Farsi)
                msg = string.Format("شركت '{0}' ايجاد شود؟", txtCompanyName.Text);
            else
                msg = string.Format("Create company '{0}'?", txtCompanyName.Text);

            string[] args = Environment.GetCommandLineArgs();
            // Because of the short-circuit ||, no confirmation box is shown at all in "/Auto"
            // mode.
            if (args.Contains("/Auto") || SgMessageBox.Confirm(msg, Session.Language == Language.Farsi ? "تاييد" : "Confirm"))
            {

                // The chosen path is written to the stored DBPath before creation starts, so it is
                // kept even if creation then fails.
                LastPath = txtPath.Text;
                // Hiding the button stops a second click while the long create-and-update sequence
                // runs. Nothing in this form shows it again.
                btnCreate.Visible = false;
                databaseUpdater.ClearLog();
                // Helper.CreateDatabase reports failure as a returned message. Null or empty means
                // the database was created and the script steps may run.
                string error = Helper.CreateDatabase(txtDBName.Text , txtPath.Text);
                if (!string.IsNullOrEmpty(error))
                    databaseUpdater.AppendText(error, true);
                else
                {
                    // Order matters: the scripts are extracted first, then applied to the new
                    // database, and only then is the title written into it.
                    string scriptsPath = Helper.ExtractScripts();
                    databaseUpdater.Update(txtDBName.Text, false, "", scriptsPath);
                    error = Helper.SetDatabaseTitle(txtDBName.Text, txtCompanyName.Text);
                    if (!args.Contains("/Auto") && string.IsNullOrEmpty(error))
                        SgMessageBox.ShowOperationIsDone();
                    else
                        databaseUpdater.AppendText(error, true);
                }

            }
        }

        /// <summary>
        /// Wired to TextChanged of both txtPath and txtCompanyName, so any change rechecks the
        /// create button.
        /// </summary>
        private void textBoxX9_TextChanged(object sender, EventArgs e)
        {
            SetBtnCreateEnabled();
        }

        private void btnChoosePath_Click(object sender, EventArgs e)
        {
            sqlBrowser.Server = Session.Server ;
            sqlBrowser.Password = Session.Password ;
            sqlBrowser.UserName = Session.User ;
            DialogResult res = DialogResult.Cancel;
            bool valid = true;
            do
            {
                // valid starts as true, so the warning appears only when the dialog reopens after
                // a rejected pick.
                if (!valid)
                {
                    SgMessageBox.Show(Session.Language == Language.Farsi ? "مسير وارد شده معتبر نيست!" : "Selected path is invalid!");
                }
                res = sqlBrowser.ShowDialog();
                string directory = sqlBrowser.FileName;
                // An empty path or a drive root such as "C:\" is rejected. The dialog reopens
                // until a non-root folder is picked or the user cancels.
                valid = directory.Length > 0 && Directory.GetDirectoryRoot(directory) != directory;
            } while (!valid && res != DialogResult.Cancel);
            // Only OK updates txtPath. Cancel leaves the previous path, and the stored value is
            // not touched.
            if (res == DialogResult.OK)
            {
                LastPath = sqlBrowser.FileName;
                txtPath.Text = LastPath;
            }
        }

        /// <summary>
        /// Backed by the value named "DBPath" under UpdateInstallerHelper.RegisteryKey, so it lasts
        /// across runs instead of living in a field.
        /// </summary>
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

        private void txtDBName_TextChanged(object sender, EventArgs e)
        {
            SetBtnCreateEnabled();
        }

        private void SetBtnCreateEnabled()
        {
            // Text made only of spaces still counts as filled. The name itself is checked later,
            // by Helper.DbNameIsvalid, when the button is clicked.
            btnCreate.Enabled = txtCompanyName.Text != string.Empty && txtDBName.Text != string.Empty && txtPath.Text != string.Empty;
        }

        private void labelX2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Entering the company-name box calls Helper.SetLanguageToFarsi, while the database-name
        /// box calls the English counterpart.
        /// </summary>
        private void txtCompanyName_Enter(object sender, EventArgs e)
        {
            Helper.SetLanguageToFarsi();
        }

        private void txtDBName_Enter(object sender, EventArgs e)
        {
            Helper.SetLanguageToEnglish();
        }

        private void FrmNewCompany_Load(object sender, EventArgs e)
        {
            string[] args = Environment.GetCommandLineArgs();
            if (args.Contains("/Auto"))
            {
                List<SgDatabaseInfo> dbs = UpdateInstallerHelper.GetSgDatabases(true);
                // With IsSecond set, one existing database is tolerated. Otherwise any existing
                // one stops the unattended run.
                if (dbs.Count > (IsSecond ? 1 : 0))
                {
                    if (Session.Language == Language.Farsi)
                        SgMessageBox.Show("قبلا ديتا ساخته شده است شما مي توانيد آنرا به روز كنيد");
                    else
                        SgMessageBox.Show("ِData is exists before");
                    // Application.Exit does not end the current method, so the return is needed to
                    // skip the steps below.
                    Application.Exit();
                    return;
                }


                // SingleOrDefault throws if "DbPath=" appears twice. When it is absent, txtPath
                // keeps whatever it had.
                string command = args.Where(p => p.ToString().StartsWith("DbPath=", StringComparison.CurrentCultureIgnoreCase)).SingleOrDefault();

                if (!string.IsNullOrEmpty(command))
                {
                    var arr = command.Split('=');
                    if (arr.Length >= 2)
                    {
                        // For example, "DbPath=D:\Data" sets txtPath to "D:\Data" only if that
                        // folder exists. Otherwise the run ends with a message.
                        if (Directory.Exists(arr[1]))
                        {
                            txtPath.Text = arr[1];
                        }
                        else
                        {
                            if (Session.Language == Language.Farsi)
                                SgMessageBox.Show("مسير ديتا صحيح نمي باشد");
                            else
                                SgMessageBox.Show("ِData path is invalid");

                            Application.Exit();
                            return;
                        }
                    }
                }
                command = args.Where(p => p.ToString().StartsWith("CompanyName=", StringComparison.CurrentCultureIgnoreCase)).SingleOrDefault();

                if (!string.IsNullOrEmpty(command))
                {
                    var arr = command.Split('=');
                    if (arr.Length >= 2)
                    {
                        txtCompanyName.Text = arr[1];
                        // A second unattended database gets a fixed suffix appended to the company
                        // name given on the command line.
                        if (IsSecond)
                            txtCompanyName.Text += " ديتاي آزمايشي ";
                    }
                }
                // The click handler is reused directly, so the unattended path runs exactly the
                // same create, update and title steps as a manual click.
                buttonX1_Click(btnCreate, EventArgs.Empty);
                this.Close();
            }
        }

        /// <summary>
        /// Read only in the "/Auto" branch of the Load handler. The constructor sets it to false,
        /// so it must be set before the form loads.
        /// </summary>
        public bool IsSecond { get; set; }
    }
}
