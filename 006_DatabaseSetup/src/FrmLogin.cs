using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DatabaseSetup
{
    /// <summary>
    /// Asks for the server, user and password, and closes with OK only when a connection to the
    /// server opens; the session then holds them. Server=, User= and Password= on the command line
    /// fill the boxes, and with /Auto the login is tried without waiting for the user.
    /// </summary>
    public class FrmLogin : Office2007Form
    {
        readonly TextBoxX txtServer = new TextBoxX { Left = 110, Top = 15, Width = 200 };
        readonly TextBoxX txtUser = new TextBoxX { Left = 110, Top = 45, Width = 200 };
        readonly TextBoxX txtPassword = new TextBoxX { Left = 110, Top = 75, Width = 200, UseSystemPasswordChar = true };
        readonly ButtonX btnOk = new ButtonX { Left = 150, Top = 110, Width = 75 };
        readonly ButtonX btnCancel = new ButtonX { Left = 235, Top = 110, Width = 75, DialogResult = DialogResult.Cancel };

        public FrmLogin()
        {
            bool farsi = Session.Language == Language.Farsi;
            Text = farsi ? "ورود" : "Login";
            ClientSize = new System.Drawing.Size(330, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            btnOk.Text = farsi ? "تاييد" : "OK";
            btnCancel.Text = farsi ? "انصراف" : "Cancel";
            Controls.AddRange(new Control[]
            {
                new LabelX { Left = 10, Top = 18, Width = 95, Text = farsi ? "سرور" : "Server" }, txtServer,
                new LabelX { Left = 10, Top = 48, Width = 95, Text = farsi ? "نام كاربر" : "User" }, txtUser,
                new LabelX { Left = 10, Top = 78, Width = 95, Text = farsi ? "كلمه عبور" : "Password" }, txtPassword,
                btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += (sender, e) => LogIn();

            var args = Environment.GetCommandLineArgs();
            txtServer.Text = Argument(args, "Server=") ?? (string)UpdateInstallerHelper.RegisteryKey.GetValue("Server", "");
            txtUser.Text = Argument(args, "User=") ?? (string)UpdateInstallerHelper.RegisteryKey.GetValue("User", "sa");
            txtPassword.Text = Argument(args, "Password=") ?? "";
            if (args.Contains("/Auto"))
                Shown += (sender, e) => LogIn();
        }

        static string Argument(string[] args, string name)
        {
            var argument = args.FirstOrDefault(a => a.StartsWith(name, StringComparison.OrdinalIgnoreCase));
            return argument == null ? null : argument.Substring(name.Length);
        }

        void LogIn()
        {
            var builder = new SqlConnectionStringBuilder { DataSource = txtServer.Text, InitialCatalog = "master", UserID = txtUser.Text, Password = txtPassword.Text, ApplicationName = UpdateInstallerHelper.ApplicationName };
            try
            {
                Cursor = Cursors.WaitCursor;
                using (var connection = new SqlConnection(builder.ConnectionString))
                    connection.Open();
            }
            catch (Exception ex)
            {
                SgMessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            Session.Server = txtServer.Text;
            Session.User = txtUser.Text;
            Session.Password = txtPassword.Text;
            UpdateInstallerHelper.RegisteryKey.SetValue("Server", Session.Server);
            UpdateInstallerHelper.RegisteryKey.SetValue("User", Session.User);
            DialogResult = DialogResult.OK;
        }
    }
}
