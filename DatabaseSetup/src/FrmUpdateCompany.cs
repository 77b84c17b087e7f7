/*
 * Lists the databases returned by UpdateInstallerHelper.GetSgDatabases in a checked list, and on a
 * confirmed click runs the update scripts against each checked database in turn through the
 * databaseUpdater control. The scripts are extracted once per click. The loop stops early once the
 * control reports cancellation, and the status label is cleared afterwards whether or not the user
 * confirmed.
 */
using System.Windows.Forms;

namespace DatabaseSetup
{
    public partial class FrmUpdateCompany : DevComponents.DotNetBar.Office2007Form
    {
        public FrmUpdateCompany()
        {
            InitializeComponent();

            var databases = UpdateInstallerHelper.GetSgDatabases(true);

            clbDatabases.Items.Clear();
            // Every item is added already checked, so by default all listed companies are updated.
            databases.ForEach(i =>
            {
                clbDatabases.Items.Add(i, true);
            });
        }

        private void btnUpdateDatabase_Click(object sender, System.EventArgs e)
        {
            if (SgMessageBox.Confirm(Session.Language == Language.Farsi ? "شركتهاي انتخاب شده بروز شوند؟" : "Update seletced companies?",Session.Language == Language.Farsi?"تاييد":"Confirm"))
            {
                // Canceled is reset first because the loop breaks as soon as it is true, and an
                // earlier run may have left it set.
                databaseUpdater.Canceled = false;
                databaseUpdater.ClearLog();
                var filesPath = Helper.ExtractScripts();

                foreach (SgDatabaseInfo selectedDatabase in clbDatabases.CheckedItems)
                {
                    if (Session.Language == Language.Farsi)
                        this.lblDB.Text = string.Format("در حال بروزرساني {0}", selectedDatabase.PersianTitle);
                    else
                        this.lblDB.Text = string.Format("Updating {0}", selectedDatabase.EnglishTitle);

                    databaseUpdater.Update(selectedDatabase.Name, false, Session.Language==Language.Farsi? selectedDatabase.PersianTitle : selectedDatabase.EnglishTitle, filesPath);
                    // Pumps pending window messages so the status label repaints and input raised
                    // during the update can set Canceled before it is tested.
                    Application.DoEvents();
                    if (databaseUpdater.Canceled)
                        break;
                }
                SgMessageBox.ShowOperationIsDone();
            }
            this.lblDB.Text = "";
        }
    }
}
