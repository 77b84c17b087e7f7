/*
 * Static helpers for the setup tool. They unpack the update script archive stored next to the
 * executable, create a company database on the session's server and set its recovery model, store
 * a company title in a database's configuration, validate database names and switch the keyboard
 * input language. CreateDatabase and SetDatabaseTitle each build an SMO.ScriptEngine from the
 * Session credentials and run T-SQL through RunScript. They return the collected
 * ScriptEngine.ExceptionMessages as text, so an empty result means no messages were recorded.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using ICSharpCode.SharpZipLib;

namespace DatabaseSetup
{
    public static class Helper
    {
        public static string ExtractScripts()
        {
            // CodeBase is a URI; its local path is the executable's.
            var filesPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            var dirInfo = new DirectoryInfo(filesPath);
            // Only the first entry GetFiles returns is used; if there are no .dat files, the final
            // else throws.
            var fileInfos = dirInfo.GetFiles("*.dat");
            if (fileInfos.Length > 0)
            {
                var zipHelper = new ZipHelper();
                var tempFolderPath = UpdateInstallerHelper.TempFolder;
                // The .dat file is unpacked as a zip archive into
                // UpdateInstallerHelper.TempFolder.
                zipHelper.ExtractFilesFromZip(fileInfos[0].FullName, tempFolderPath, "");
                // Top-level folder names are compared in lower case, and DBObjects is tested
                // before SqlScripts, so an archive holding both returns the DBObjects path.
                if (Directory.GetDirectories(tempFolderPath).Select(p => Path.GetFileName(p).ToLower()).Contains("dbobjects"))
                    return (Path.Combine(tempFolderPath, "DBObjects"));
                else if (Directory.GetDirectories(tempFolderPath).Select(p => Path.GetFileName(p).ToLower()).Contains("sqlscripts"))
                    return (Path.Combine(tempFolderPath, "SqlScripts"));
                else
                {
                    // With neither folder present, any .sql file anywhere below the temp folder
                    // makes the temp folder itself the script root; finding none is an error.
                    var filesList =new DirectoryInfo(tempFolderPath).GetFiles("*.sql", SearchOption.AllDirectories);
                    if(filesList.Length==0)
                        throw new Exception(Session.Language==Language.Farsi? "هيچ فايلي براي اجرا پيدا نشد":"No files found for update");
                    return tempFolderPath;
                }
            }
            else
                throw new Exception(Session.Language == Language.Farsi ? "فايل اطلاعات پايگاه داده پيدا نشد" : "Error finding database update file");
        }

        public static string CreateDatabase(string name, string path)
        {
            string outMessage = "";

            var scriptEngine = new SMO.ScriptEngine(Session.Server, "master", Session.User , Session.Password,UpdateInstallerHelper.ApplicationName);

            // Closing brackets are doubled so the name stays inside the [..] identifier quoting,
            // e.g. a]b becomes [a]]b]. A null name becomes empty.
            string safeName = (name ?? "").Replace("]", "]]");

            string query = "";

            // The data file starts at 10 MB and grows by 5 (MB by default, since no unit is
            // given). The log starts at 5 MB, grows by 5 MB and is capped at 1024 MB. The files
            // are named <name>_data.mdf and <name>_log.ldf under path on the server, with single
            // quotes doubled for the string literals.
            query = string.Format("CREATE DATABASE [{0}] "
                                + " ON "
                                + " ( NAME = [{0}_data],     FILENAME = '{1}',     SIZE = 10MB,    FILEGROWTH = 5 ) "
                                + "LOG ON "
                                + " ( NAME = [{0}_log],     FILENAME = '{2}',     SIZE = 5MB,     MAXSIZE = 1024MB,     FILEGROWTH = 5MB )",
                                safeName,
                                Path.Combine(path, name + "_data.mdf").Replace("'", "''"),
                                Path.Combine(path, name + "_log.ldf").Replace("'", "''"));
            scriptEngine.RunScript(query, "Create Database", false);

            // Each engine message is lowercased and matched against known SQL Server message
            // fragments. A match gets a localized explanation prefixed, except "already exists",
            // whose message is replaced entirely. Results are concatenated with no separator.
            foreach (string message in scriptEngine.ExceptionMessages)
            {
                string temp = message.ToLower();
                if (temp.Contains("Directory lookup for the file".ToLower()))
                {
                    temp = (Session.Language == Language.Farsi ? "مسير تعيين شده بر روي سرور وجود ندارد\r\n" : "Invalid path on server") + temp;
                }
                else if (temp.Contains("the file must be decompressed".ToLower()))
                {
                    temp = (Session.Language == Language.Farsi?"امكان ايجاد فايل بر روي مسير انتخاب شده وجود ندارد.\r\n درايو انتخاب شده فشرده شده است \r\n لطفا بر روي درايو مورد نظر راست كليك كرده و از صفحه تنظيمات، تيك مربوط به فشرده سازي را برداريد.\r\n":"Error creating files on server\r\nSelected drive is compressed\r\nRight click on drive and uncheck compression option via property page")
                        + temp;
                }
                else if (temp.Contains("Some file names listed could not be created".ToLower()))
                {
                    temp = (Session.Language == Language.Farsi ? "امكان ايجاد فايل بر روي سرور وجود ندارد.\r\n ممكن است كه اين فايلها قبلا در مسير تعيين شده وجود داشته باشند.\r\n لطفا آنها را حذف كنيد\r\n" : "Error creating files on server\r\nThe files might be existed with the same name is specified path") + temp;
                }
                else if (temp.Contains("already exists".ToLower()))
                {
                    temp = Session.Language == Language.Farsi ? "قبلا بانك اطلاعاتي با همين نام ايجاد شده است. لطفا عمليات را تكرار كرده و نام ديگري انتخاب كنيد" : "Database name is repetetive;Redo the operation and choose a different name";
                }
                outMessage += temp;
                
            }
            // The recovery model is only set when creation produced no messages.
            if (scriptEngine.ExceptionMessages.Count == 0)
            {
                try
                {
                    // Messages from this step are appended, each followed by a line break.
                    scriptEngine.RunScript(string.Format("ALTER DATABASE [{0}] SET RECOVERY Simple", safeName), "Set Recovery Model", false);
                    
                    foreach (string message in scriptEngine.ExceptionMessages)
                    {
                        outMessage = outMessage + message + "\r\n";
                    }
                }
                catch (Exception ex)
                {
                    // If setting the recovery model throws, the new database is removed:
                    // clearDBUsers is called on master with the quote-escaped name, the database
                    // is dropped, and the exception is rethrown.
                    scriptEngine.RunScript(string.Format("exec clearDBUsers '{0}'", (name ?? "").Replace("'", "''")), "Clear Users", false);
                    scriptEngine.RunScript(string.Format("drop database [{0}]",safeName), "Drop database", false);
                    throw ex;
                }
            }
            return outMessage;
        }
        public static string SetDatabaseTitle(string name, string title)
        {
            string outMessage = "";

            // Connects to the target database rather than master, because the configuration
            // procedure is looked up there.
            var scriptEngine = new SMO.ScriptEngine(Session.Server, name, Session.User, Session.Password,UpdateInstallerHelper.ApplicationName);
            var safeTitle = (title ?? "").Replace("'", "''");
            // The object_id guard makes this do nothing on databases without
            // FMK.spSetConfiguration. The same escaped title is written to both CompanyName and
            // CompanyName_En.
            scriptEngine.RunScript(string.Format(@"
                if (object_id('FMK.spSetConfiguration') is not null) 
                begin 
                    Exec [FMK].[spSetConfiguration] 'CompanyName','{0}';
                    Exec [FMK].[spSetConfiguration] 'CompanyName_En','{1}';
                end;"
                , safeTitle,safeTitle));
            foreach (string message in scriptEngine.ExceptionMessages)
            {
                outMessage += message + "\r\n";
            }

            return outMessage;
        }

        public static bool DbNameIsvalid(string name)
        {
            bool allCharsAreDigitOrLetter = true;
            int number;
            // Names that parse as an int, such as 123, are rejected before the character check.
            bool isNumber = int.TryParse(name, out number);
            if (isNumber)
            {
                SgMessageBox.Show(Session.Language==Language.Farsi?"نام بانك اطلاعاتي بايد تركيبي از حروف لاتين و اعداد باشد":"Company name should be combination of alphabet and digits");
                return false;
            }
            // Every character must be an ASCII letter, an underscore or a char.IsDigit digit,
            // which includes any Unicode decimal digit. An empty name passes both checks and
            // returns true.
            name.ToCharArray().ToList().ForEach(c =>
            {
                allCharsAreDigitOrLetter = allCharsAreDigitOrLetter && (char.IsDigit(c) || (c <= 'z' && c >= 'a') || (c <= 'Z' && c >= 'A') || c == '_');
            });
            if (!allCharsAreDigitOrLetter)
            {
                SgMessageBox.Show(Session.Language == Language.Farsi ? "نام بانك اطلاعاتي بايد تركيبي از حروف لاتين و اعداد باشد" : "Company name should be combination of alphabet and digits");
                return false;
            }
            return true;
        }
        public static void SetLanguageToFarsi()
        {
            // Selects the input language matching the fa-IR culture; SetLanguageToEnglish below
            // does the same for en-US.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("fa-IR"));
        }
        public static void SetLanguageToEnglish()
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("en-US"));
        }
    }
}
