/*
 * Tests the export program's company settings and its export run. Each test gets a fresh temporary
 * folder as the current directory, and Helper.Companies is reset to an empty list because that
 * static list is shared with the forms. Save fills FrmCompany's four text boxes and clicks Save,
 * answering any message with OK. A refused save leaves DialogResult as Cancel and Company null.
 * The export test runs FrmMain against a "sqlserver" StandIn and checks both its log and the files
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.ExportDBDataToFile;
using RENNOTIA.ExportDBDataToFile.Common;
using Xunit;

namespace Enterprise.Tests
{
    public class ExportDBDataToFileTests : IDisposable
    {
        readonly string previousDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A GUID in the name keeps the folders of different test instances apart.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));

        public ExportDBDataToFileTests()
        {
            // The settings file is read and written in the current folder.
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            Helper.Companies = new CompanyCollection { Company = new List<Company>() };
        }

        /// <summary>
        /// Restores the previous directory before deleting, so later tests do not run in a removed
        /// folder.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(folder, true);
        }


        /// <summary>
        /// Returns the form even when the save is refused, so callers can read DialogResult and
        /// Company.
        /// </summary>
        static FrmCompany Save(string name, string item, string file, string script)
        {
            var form = Dialogs.Shown(new FrmCompany());
            Dialogs.Control<TextBox>(form, "txtCompanyName").Text = name;
            Dialogs.Control<TextBox>(form, "txtExportItemName").Text = item;
            Dialogs.Control<TextBox>(form, "txtExportFileName").Text = file;
            Dialogs.Control<TextBox>(form, "txtExportSqlScript").Text = script;
            Dialogs.Answering("OK", () => Dialogs.Control<Button>(form, "btnSave").PerformClick());
            return form;
        }

        [Fact]
        public void FrmCompanyRefusesMissingFieldsAndARepeatedExport()
        {
            // Each of the four saves leaves a different field empty, and every one must be
            // refused.
            foreach (var missing in new[] { Save("", "Party", "Party", "SELECT 1"), Save("Acme", "", "Party", "SELECT 1"), Save("Acme", "Party", "", "SELECT 1"), Save("Acme", "Party", "Party", "") })
            {
                Assert.Equal(DialogResult.Cancel, missing.DialogResult);
                Assert.Null(missing.Company);
            }
            var saved = Save("Acme", "Party", "Party", "SELECT 1");
            Assert.Equal(DialogResult.OK, saved.DialogResult);
            // ".xls" is appended to a file name given without it, so "Party" becomes "Party.xls".
            Assert.Equal("Party.xls", saved.Company.ExportItems[0].ExportFileName);

            Helper.Companies.Company.Add(saved.Company);
            // Once Acme with item Party is in Helper.Companies, saving Party again is refused even
            // with another file and script, while the new item Goods is accepted.
            Assert.Null(Save("Acme", "Party", "Party2.xls", "SELECT 2").Company);
            Assert.NotNull(Save("Acme", "Goods", "Goods.xls", "SELECT 2").Company);
        }

        [Fact]
        public void SavedCompaniesAreOfferedAgainAtTheNextStart()
        {
            Helper.Companies.Company.Add(new Company { Name = "Acme", ExportItems = new List<ExportItem> { new ExportItem { Name = "Party", ExportFileName = "Party.xls", ExportSqlScript = "SELECT 1" } } });
            Helper.SaveCompanyToXml(Helper.Companies);
            // Emptying the in-memory list means the combo box can only hold what FrmMain loads
            // when it is constructed.
            Helper.Companies = new CompanyCollection();

            var companies = Dialogs.Control<ComboBox>(new FrmMain(), "cmbCompanies").Items.Cast<ICompany>().ToList();
            // The two built-in companies come first, followed by Acme read back from the saved
            // file.
            Assert.Equal(new[] { "هلو", "شركت نمونه", "Acme" }, companies.Select(c => c.Name));
            Assert.Equal("SELECT 1", companies[2].ExportItems.Single().ExportSqlScript);
        }

        [Fact]
        public void ExportRunsEachItemsScriptAndWritesItsFile()
        {
            using (var sql = new StandIn("sqlserver", 14341, "disks", "sql.log"))
            {
                Directory.CreateDirectory(sql.File("disks"));
                var form = Dialogs.Shown(new FrmMain());
                Dialogs.Control<TextBox>(form, "txtServer").Text = "127.0.0.1,14341";
                Dialogs.Control<ComboBox>(form, "cmbDatabases").Text = "zenvatec";
                // Index 1 is the second built-in company, whose items the checks below take from
                // ZenvaTecCompany.
                Dialogs.Control<ComboBox>(form, "cmbCompanies").SelectedIndex = 1;
                Dialogs.Control<TextBox>(form, "txtFolder").Text = folder;
                Dialogs.Answering("OK", () => Dialogs.Control<Button>(form, "btnExport").PerformClick());

                var zenvaTec = new ZenvaTecCompany();
                string log = File.ReadAllText(sql.File("sql.log"));
                Assert.Contains("SQL zenvatec: ", log);
                foreach (var item in zenvaTec.ExportItems)
                {
                    // Only the first line of each script is looked for, since a script can span
                    // several lines.
                    Assert.Contains(item.ExportSqlScript.Trim().Split('\n')[0].Trim(), log);
                    Assert.True(new FileInfo(Path.Combine(folder, item.ExportFileName)).Length > 0);
                }
            }
        }
    }
}
