using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace DatabaseSetup
{
    public static class UpdateInstallerHelper
    {
        public const string ApplicationName = "DatabaseSetup";

        /// <summary>/En or /English on the command line makes the program speak English; Farsi otherwise.</summary>
        public static void SetLangauge(string[] args)
        {
            Session.Language = args.Any(a => string.Equals(a, "/En", StringComparison.OrdinalIgnoreCase) || string.Equals(a, "/English", StringComparison.OrdinalIgnoreCase))
                ? Language.English : Language.Farsi;
        }

        /// <summary>The message box texts in the session's language.</summary>
        public static void RegisterMessages()
        {
            SgMessageBox.Caption = Session.Language == Language.Farsi ? "نصب پايگاه داده" : "Database setup";
            SgMessageBox.OperationIsDone = Session.Language == Language.Farsi ? "عمليات با موفقيت انجام شد" : "Operation is done";
        }

        /// <summary>A fresh, empty folder under the temp folder for extracted scripts.</summary>
        public static string TempFolder
        {
            get
            {
                string folder = Path.Combine(Path.GetTempPath(), ApplicationName);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>The program's settings under HKEY_CURRENT_USER.</summary>
        public static RegistryKey RegisteryKey
        {
            get { return Registry.CurrentUser.CreateSubKey(@"Software\" + ApplicationName); }
        }

        /// <summary>
        /// The companies on the server: every user database, or with onlineOnly those that are
        /// online and so can be updated, backed up or restored over. Each is titled by its name.
        /// </summary>
        public static List<SgDatabaseInfo> GetSgDatabases(bool onlineOnly)
        {
            var builder = new SqlConnectionStringBuilder { DataSource = Session.Server, InitialCatalog = "master", UserID = Session.User, Password = Session.Password, ApplicationName = ApplicationName };
            var databases = new List<SgDatabaseInfo>();
            using (var connection = new SqlConnection(builder.ConnectionString))
            using (var command = new SqlCommand("SELECT name FROM sys.databases WHERE database_id > 4 AND (@onlineOnly = 0 OR state = 0) ORDER BY name", connection))
            {
                command.Parameters.AddWithValue("@onlineOnly", onlineOnly);
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        databases.Add(new SgDatabaseInfo { Name = reader.GetString(0), PersianTitle = reader.GetString(0), EnglishTitle = reader.GetString(0) });
            }
            return databases;
        }
    }
}
