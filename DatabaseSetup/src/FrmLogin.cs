/*
 * A login dialog that checks a SQL Server login before the program uses it. The constructor labels
 * the form in the session's language and fills the boxes from the command line, falling back to
 * saved registry values. OK opens a connection to master. Only if that succeeds are the three
 * values copied into Session, the server and user saved, and the dialog closed with OK.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DatabaseSetup
{
    /// <summary>
    /// Asks for the server, user and password, and closes with OK only when a connection to the
    /// server opens; the session then holds them. Server=, User= and Password= on the command line
    /// fill the boxes, and with /Auto the login is tried without waiting for the user.
    /// </summary>
    public partial class FrmLogin : Office2007Form
    {
        public FrmLogin()
        {
            InitializeComponent();
            bool farsi = Session.Language == Language.Farsi;
            Text = farsi ? "ورود" : "Login";
            labelX1.Text = farsi ? "سرور" : "Server";
            labelX2.Text = farsi ? "نام كاربر" : "User";
            labelX3.Text = farsi ? "كلمه عبور" : "Password";
            btnOk.Text = farsi ? "تاييد" : "OK";
            btnCancel.Text = farsi ? "انصراف" : "Cancel";

            var args = Environment.GetCommandLineArgs();
            // Command-line values win over saved ones; the password is never read from the
            // registry, so without Password= it starts empty.
            txtServer.Text = Argument(args, "Server=") ?? (string)UpdateInstallerHelper.RegisteryKey.GetValue("Server", "");
            txtUser.Text = Argument(args, "User=") ?? (string)UpdateInstallerHelper.RegisteryKey.GetValue("User", "sa");
            txtPassword.Text = Argument(args, "Password=") ?? "";
            // This is an exact, case-sensitive match. The click runs once the form is shown, and a
            // failed login leaves the dialog open showing the error.
            if (args.Contains("/Auto"))
                Shown += btnOk_Click;
        }

        /// <summary>
        /// Returns the text after the first argument that begins with name, ignoring case, or null
        /// when none does; "server=.\SQL" gives ".\SQL".
        /// </summary>
        static string Argument(string[] args, string name)
        {
            var argument = args.FirstOrDefault(a => a.StartsWith(name, StringComparison.OrdinalIgnoreCase));
            return argument == null ? null : argument.Substring(name.Length);
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            var builder = new SqlConnectionStringBuilder { DataSource = txtServer.Text, InitialCatalog = "master", UserID = txtUser.Text, Password = txtPassword.Text, ApplicationName = UpdateInstallerHelper.ApplicationName };
            try
            {
                Cursor = Cursors.WaitCursor;
                // The connection is opened only to test the login and is closed at once by the
                // using block.
                using (var connection = new SqlConnection(builder.ConnectionString))
                    connection.Open();
            }
            catch (Exception ex)
            {
                SgMessageBox.Show(ex.Message);
                // Returning leaves DialogResult unset, so the dialog stays open for another try.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            Session.Server = txtServer.Text;
            Session.User = txtUser.Text;
            Session.Password = txtPassword.Text;
            // Only server and user are saved for next time; the password stays in Session alone.
            UpdateInstallerHelper.RegisteryKey.SetValue("Server", Session.Server);
            UpdateInstallerHelper.RegisteryKey.SetValue("User", Session.User);
            DialogResult = DialogResult.OK;
        }
    }
}
