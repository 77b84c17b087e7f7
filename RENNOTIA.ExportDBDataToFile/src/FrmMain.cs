/*
 * Exports query results from a SQL Server database into .xls workbooks written with NPOI, one file
 * per export item of the chosen source program. The program list holds two built-in programs
 * followed by the user's own, which are kept in an XML file through Helper. Listing databases
 * needs only the server and login, while exporting uses whatever database name is in the combo
 * box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using NPOI.HSSF.UserModel;
using RENNOTIA.ExportDBDataToFile.Common;

namespace RENNOTIA.ExportDBDataToFile
{
    /// <summary>
    /// Server and login, the source database, the source program (built-in or defined by the
    /// user) and the folder the program's exports are written to.
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
            LoadCompanies();
        }

        /// <summary>Reads the user's source programs back from the settings file, if there is one.</summary>
        void LoadCompanies()
        {
            if (File.Exists(Helper.CompaniesXmlFileName))
                using (var reader = File.OpenRead(Helper.CompaniesXmlFileName))
                    Helper.Companies = (CompanyCollection)new XmlSerializer(typeof(CompanyCollection)).Deserialize(reader);
            // Makes sure the list exists, so the Add in btnAddCompany_Click never works on null.
            if (Helper.Companies.Company == null)
                Helper.Companies.Company = new List<Company>();
            // The list is rebuilt on every call: built-in programs come first, so the user's
            // programs start at index 2.
            cmbCompanies.Items.Clear();
            cmbCompanies.Items.Add(new HolooCompany());
            cmbCompanies.Items.Add(new ZenvaTecCompany());
            Helper.Companies.Company.ForEach(c => cmbCompanies.Items.Add(c));
            cmbCompanies.DisplayMember = "Name";
            cmbCompanies.SelectedIndex = 0;
        }

        void btnDatabases_Click(object sender, EventArgs e)
        {
            string database = "";
            try
            {
                Cursor = Cursors.WaitCursor;
                // database is passed by reference, and whatever the call left in it goes to
                // Helper.ShowMessage with any error.
                var databases = DBHelper.GetDatabases(txtServer.Text, ref database, txtUser.Text, txtPassword.Text);
                cmbDatabases.Items.Clear();
                databases.ForEach(d => cmbDatabases.Items.Add(d));
            }
            catch (Exception ex)
            {
                Helper.ShowMessage(ex.Message, database);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        void btnAddCompany_Click(object sender, EventArgs e)
        {
            var form = new FrmCompany();
            form.ShowDialog();
            if (form.DialogResult != DialogResult.OK)
                return;
            // The list is saved before reloading because LoadCompanies rereads the file. The new
            // program ends up last, so selecting the final index picks it.
            Helper.Companies.Company.Add(form.Company);
            Helper.SaveCompanyToXml(Helper.Companies);
            LoadCompanies();
            cmbCompanies.SelectedIndex = cmbCompanies.Items.Count - 1;
        }

        void btnFolder_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = txtFolder.Text })
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtFolder.Text = dialog.SelectedPath;
        }

        /// <summary>Runs each export of the chosen program on the database and writes its file.</summary>
        void btnExport_Click(object sender, EventArgs e)
        {
            var company = (ICompany)cmbCompanies.SelectedItem;
            try
            {
                Cursor = Cursors.WaitCursor;
                // A single connection serves every item; the database comes from the combo text,
                // so a typed name works without listing.
                using (var connection = new SqlConnection(DBHelper.GetConnectionString(txtServer.Text, cmbDatabases.Text, txtUser.Text, txtPassword.Text)))
                    foreach (var item in company.ExportItems)
                    {
                        lblStatus.Text = item.Name;
                        // Lets the label repaint between exports, since the loop runs on the UI
                        // thread.
                        Application.DoEvents();
                        // File.Create in WriteWorkbook overwrites any existing file of that name.
                        WriteWorkbook(DBHelper.GetDataTable(connection, item.ExportSqlScript), Path.Combine(txtFolder.Text, item.ExportFileName));
                    }
                // This is reached only when every export succeeds. An exception stops the loop,
                // keeping the files already written, and its message goes to Helper.ShowMessage
                // with the program's name.
                lblStatus.Text = string.Join(", ", company.ExportItems.Select(i => Path.Combine(txtFolder.Text, i.ExportFileName)));
            }
            catch (Exception ex)
            {
                Helper.ShowMessage(ex.Message, company.Name);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>One sheet: a row of column names, then a row a record.</summary>
        static void WriteWorkbook(DataTable table, string fileName)
        {
            var workbook = new HSSFWorkbook();
            // A table filled from a query may have no name, so the sheet falls back to Sheet1.
            var sheet = workbook.CreateSheet(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName);
            var header = sheet.CreateRow(0);
            for (int c = 0; c < table.Columns.Count; c++)
                header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
            for (int r = 0; r < table.Rows.Count; r++)
            {
                // Rows shift down by one for the header, so record 0 lands in sheet row 1.
                var row = sheet.CreateRow(r + 1);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    var value = table.Rows[r][c];
                    // Numeric types become numeric cells. Everything else becomes text, and
                    // Convert.ToString turns DBNull into an empty string.
                    if (value is int || value is long || value is short || value is decimal || value is double || value is float || value is byte)
                        row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                    else
                        row.CreateCell(c).SetCellValue(Convert.ToString(value));
                }
            }
            using (var file = File.Create(fileName))
                workbook.Write(file);
        }
    }
}
