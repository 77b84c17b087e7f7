/*
 * A dialog that collects one source program with a single export entry from its text boxes. Save
 * runs Accept, which builds a Company from the fields and passes it to CheckInput. Only when every
 * check passes does it set Company, set the OK result and close the form. Exit, or any other way
 * of closing, leaves DialogResult at Cancel and Company null, so callers read both properties
 * after the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.ExportDBDataToFile.Common;

namespace RENNOTIA.ExportDBDataToFile
{
    public partial class FrmCompany : System.Windows.Forms.Form
    {
        private DialogResult _dialogResult = DialogResult.Cancel;
        private Company _company;
        /// <summary>
        /// Hides Form.DialogResult behind a private field, so the value changes only in Init,
        /// btnExit_Click and Accept. Callers must read it through a FrmCompany reference to get
        /// this value.
        /// </summary>
        public new DialogResult DialogResult { get { return _dialogResult; } }
        public Company Company { get { return _company; } }

        public FrmCompany()
        {
            InitializeComponent();
            Init();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            _dialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void Init()
        {
            _dialogResult = DialogResult.Cancel;
            _company = null;
        }

        /// <summary>
        /// Gathers every problem into one message instead of stopping at the first, then shows the
        /// message once. A duplicate is a stored company with the same name that already has an
        /// export item with the same name, compared case-sensitively. If stored company A holds
        /// item X, then A with X is refused, while A with Y and B with X are accepted.
        /// </summary>
        private bool CheckInput(Company company)
        {
            var message = "";
            if (string.IsNullOrEmpty(company.Name))
                message = "نام شركت وارد نشده است" + "\n";

            if (company.ExportItems.Any(ei => string.IsNullOrEmpty(ei.Name)))
                message += "نام نوع خروجي وارد نشده است" + "\n";

            if (company.ExportItems.Any(ei => string.IsNullOrEmpty(ei.ExportFileName)))
                message += "نام فايل خروجي وارد نشده است" + "\n";

            if (company.ExportItems.Any(ei => string.IsNullOrEmpty(ei.ExportSqlScript)))
                message += "اسكريپت وارد نشده است" + "\n";

            if (Helper.Companies.Company.Any(c => c.Name.EqualsString(company.Name) &&
                c.ExportItems.Any(ei => company.ExportItems.Any(i => i.Name.EqualsString(ei.Name)))))
                message += "شركت تكراري است";
            if (!string.IsNullOrEmpty(message))
            {
                Helper.ShowMessage(message);
                return false;
            }


            return true;
        }

        private void Accept()
        {
            Company company = new Company();
            company.Name = txtCompanyName.Text;
            ExportItem exportItem = new ExportItem();
            exportItem.Name = txtExportItemName.Text;
            // A name with no extension gets .xls added, for example "Party" becomes "Party.xls",
            // while "Party.csv" is left unchanged.
            // An empty name stays empty, so that the check below refuses it.
            exportItem.ExportFileName = txtExportFileName.Text.Length == 0 || System.IO.Path.HasExtension(txtExportFileName.Text) ? txtExportFileName.Text : txtExportFileName.Text + ".xls";
            exportItem.ExportSqlScript = txtExportSqlScript.Text;
            company.ExportItems = new System.Collections.Generic.List<ExportItem>()
                {
                    exportItem
                };
            // When a check fails, the form stays open with the typed values so the user can
            // correct them.
            if (CheckInput(company))
            {
                _company = company;
                _dialogResult = DialogResult.OK;
                Close();
            }
        }

    }
}
