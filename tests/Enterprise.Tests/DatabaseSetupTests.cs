/*
 * Tests the DatabaseSetup program, its Helper and its forms against a "sqlserver" StandIn,
 * searching its sql.log for lines of the form "SQL <database>: <statement>". Server points the
 * static Session at the StandIn's port and registers the messages, so it must run before any
 * Helper call or form is used. Update packages are zip files named update.dat that hold DBObjects
 * scripts. They are written beside the program's exe for the separate /Auto process, or beside the
 * test assembly for in-process calls. Forms' message boxes are clicked through Dialogs.Answering,
 * and each test in this file uses its own port.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DatabaseSetup;
using Xunit;

namespace Enterprise.Tests
{
    public class DatabaseSetupTests
    {
        static readonly string Exe = ProgramRun.Exe("DatabaseSetup", "DatabaseSetup");

        /// <summary>An update package: a zip holding DBObjects with two scripts.</summary>
        static void WritePackage(string path)
        {
            // ZipFile.Open in Create mode fails on an existing file, so any earlier package is
            // removed first.
            File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // The first script holds two batches separated by GO lines, and the second holds
                // one batch with no GO; the tests look for the first batch and the procedure in
                // the log.
                using (var writer = new StreamWriter(zip.CreateEntry("DBObjects/01_tables.sql").Open()))
                    writer.Write("CREATE TABLE T1 (Id int)\r\nGO\r\nINSERT INTO T1 VALUES (1)\r\nGO\r\n");
                using (var writer = new StreamWriter(zip.CreateEntry("DBObjects/02_procs.sql").Open()))
                    writer.Write("CREATE PROCEDURE P1 AS SELECT 1\r\n");
            }
        }

        static StandIn Server(int port)
        {
            var sql = new StandIn("sqlserver", port, "disks", "sql.log");
            // disks/C/Data backs the C:\Data path the tests pass to CreateDatabase, just as the
            // NorraVia tests see disks/C/Backup as C:\Backup.
            Directory.CreateDirectory(sql.File("disks/C/Data"));
            // Session is static, so each call replaces the connection settings for whatever runs
            // next; "host,port" is the SQL Server address form.
            Session.Server = "127.0.0.1," + port;
            Session.User = "sa";
            Session.Password = "x";
            Session.Language = Language.English;
            // Called after Language is set to English, the language of the message texts the tests
            // expect.
            UpdateInstallerHelper.RegisterMessages();
            return sql;
        }

        /// <summary>A package beside the tests' own copy of the program, for the call in between.</summary>
        static void WithPackage(Action action)
        {
            // In-process Helper calls find update.dat in the test's base directory; the finally
            // block removes it so later calls, such as the failing one in the ExtractScripts test,
            // find none.
            string package = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.dat");
            WritePackage(package);
            try { action(); }
            finally { File.Delete(package); }
        }


        [Fact]
        public void AutoCreatesBothCompaniesRunsTheScriptsAndSetsTheTitles()
        {
            // The /Auto run is a separate Mono process, so its package goes beside that exe
            // instead.
            string package = Path.Combine(Path.GetDirectoryName(Exe), "update.dat");
            using (var sql = Server(14336))
            {
                WritePackage(package);
                try
                {
                    Directory.CreateDirectory(sql.File("dbfiles"));
                    // /Auto takes the database folder, company name and credentials as Key=Value
                    // arguments, and 0 means it finished.
                    Assert.Equal(0, ProgramRun.Run(Exe, sql.Folder, "/Auto", "DbPath=" + sql.File("dbfiles"), "CompanyName=Acme", "Server=127.0.0.1,14336", "User=sa", "Password=x"));
                }
                finally { File.Delete(package); }
                string log = File.ReadAllText(sql.File("sql.log"));
                // Both Nornevel01 and Nornevel02 are created in master and then get each script
                // batch.
                foreach (var database in new[] { "Nornevel01", "Nornevel02" })
                {
                    Assert.Contains("SQL master: CREATE DATABASE [" + database + "]", log);
                    Assert.Contains("SQL " + database + ": CREATE TABLE T1 (Id int)", log);
                    Assert.Contains("SQL " + database + ": CREATE PROCEDURE P1 AS SELECT 1", log);
                }
                // The company name is written as the pair 'CompanyName','Acme'.
                Assert.Contains("'CompanyName','Acme'", log);
            }
        }

        [Fact]
        public void DatabaseNamesMustBeLettersDigitsOrUnderscoreAndNotANumber()
        {
            // Wrapped in Answering so that any message box the check raises is dismissed and the
            // test does not block.
            Dialogs.Answering("OK", () =>
            {
                // "123" fails for being all digits and "Co 1" fails for its space, while "Co_1"
                // passes.
                Assert.False(Helper.DbNameIsvalid("123"));
                Assert.False(Helper.DbNameIsvalid("Co 1"));
                Assert.True(Helper.DbNameIsvalid("Co_1"));
            });
        }

        [Fact]
        public void CreatingAnExistingDatabaseReportsThatTheNameIsRepeated()
        {
            using (var sql = Server(14337))
            {
                // An empty string means the database was created; a second call with the same name
                // returns the repeated-name message instead.
                Assert.Equal("", Helper.CreateDatabase("Co1", @"C:\Data"));
                Assert.Equal("Database name is repetetive;Redo the operation and choose a different name", Helper.CreateDatabase("Co1", @"C:\Data"));
                // After creation the database is switched to simple recovery through master.
                Assert.Contains("SQL master: ALTER DATABASE [Co1] SET RECOVERY Simple", File.ReadAllText(sql.File("sql.log")));
            }
        }

        [Fact]
        public void ExtractScriptsFindsTheDBObjectsOfThePackageAndFailsWithoutOne()
        {
            Session.Language = Language.English;
            WithPackage(() =>
            {
                // ExtractScripts returns the path of the extracted DBObjects folder.
                string scripts = Helper.ExtractScripts();
                Assert.Equal("DBObjects", Path.GetFileName(scripts));
                Assert.True(File.Exists(Path.Combine(scripts, "02_procs.sql")));
            });
            // WithPackage has deleted the file by now, so the same call throws with the English
            // message.
            Assert.Equal("Error finding database update file", Assert.Throws<Exception>(() => Helper.ExtractScripts()).Message);
        }

        [Fact]
        public void CancellingTheFolderBrowserBeforeAnyChoiceLeavesTheNewCompanyPathAlone()
        {
            using (var sql = Server(14341))
            {
                // Showing the form fills txtPath, and that value is kept for comparison.
                var form = Dialogs.Shown(new FrmNewCompany());
                string path = Dialogs.Control<TextBox>(form, "txtPath").Text;
                // Deleting disks/C removes the C drive from the StandIn before the browser opens.
                Directory.Delete(sql.File("disks/C"), true);
                // The timer fires after 1000 ms and then every 500 ms, closing any open
                // FrmFolderTree through BeginInvoke the way Cancel would; disposing it stops the
                // firing once the click returns.
                using (new System.Threading.Timer(_ => Application.OpenForms.OfType<NorraVia.FrmFolderTree>().ToList().ForEach(browser => browser.BeginInvoke((Action)browser.Close)), null, 1000, 500))
                    Dialogs.Answering("OK", Dialogs.Control<Button>(form, "btnChoosePath").PerformClick);
                // Closing the browser without a choice must leave txtPath unchanged.
                Assert.Equal(path, Dialogs.Control<TextBox>(form, "txtPath").Text);
            }
        }

        [Fact]
        public void UpdateRunsTheScriptsOnEachCheckedCompany()
        {
            using (var sql = Server(14338))
            {
                // Two companies are created first, so the form's list has items at indexes 0 and
                // 1.
                Helper.CreateDatabase("Co1", @"C:\Data");
                Helper.CreateDatabase("Co2", @"C:\Data");
                // "Yes" answers the confirmation, and Answering falls back to OK for boxes that
                // have no Yes button.
                WithPackage(() => Dialogs.Answering("Yes", () =>
                {
                    var form = Dialogs.Shown(new FrmUpdateCompany());
                    // Only index 1 (Co2) is unchecked, yet Co1 is still updated, so the list
                    // starts with its items checked.
                    Dialogs.Control<CheckedListBox>(form, "clbDatabases").SetItemChecked(1, false);
                    Dialogs.Control<Button>(form, "btnUpdateDatabase").PerformClick();
                }));
                string log = File.ReadAllText(sql.File("sql.log"));
                Assert.Contains("SQL Co1: CREATE PROCEDURE P1 AS SELECT 1", log);
                Assert.DoesNotContain("SQL Co2:", log);
            }
        }

        [Fact]
        public void RemoveDropsTheConfirmedCompanies()
        {
            using (var sql = Server(14339))
            {
                Helper.CreateDatabase("Co1", @"C:\Data");
                Dialogs.Answering("Yes", () =>
                {
                    var form = Dialogs.Shown(new FrmRemoveCompany());
                    var companies = Dialogs.Control<CheckedListBox>(form, "clbDatabases");
                    // After the confirmation, the dropped company is taken out of the list, which
                    // leaves it empty.
                    companies.SetItemChecked(0, true);
                    Dialogs.Control<Button>(form, "btnUpdateDatabase").PerformClick();
                    Assert.Equal(0, companies.Items.Count);
                });
                // The drop is sent on master.
                Assert.Contains("SQL master: drop database [Co1]", File.ReadAllText(sql.File("sql.log")));
            }
        }

        [Fact]
        public void BackupSendsTheBackupStatementForTheChosenCompany()
        {
            using (var sql = Server(14340))
            {
                Helper.CreateDatabase("Co1", @"C:\Data");
                Dialogs.Answering("OK", () =>
                {
                    var form = Dialogs.Shown(new FrmBackup());
                    Dialogs.Control<ComboBox>(form, "cbCompanies").SelectedIndex = 0;
                    Dialogs.Control<TextBox>(form, "txtPath").Text = @"C:\Backup";
                    Dialogs.Control<TextBox>(form, "txtFileName").Text = "co1.bak";
                    Dialogs.Control<Button>(form, "btnUpdateDatabase").PerformClick();
                });
                // Only the start of the statement up to the chosen folder is checked.
                Assert.Contains("Backup Database [Co1] To Disk='C:\\Backup", File.ReadAllText(sql.File("sql.log")));
            }
        }
    }
}
