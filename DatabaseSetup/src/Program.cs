/*
 * Starts the setup tool. It sets the UI language from the command-line arguments and shows the
 * login dialog. Only after a successful login does it reconfigure MSDTC and run the main form. A
 * single handler logs and displays UI-thread exceptions, and startup failures are routed to that
 * same handler before the application exits.
 */
using System;
using System.Windows.Forms;
using SMO;

namespace DatabaseSetup
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(params string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Registered before any form is shown so that exceptions from the login dialog also go
            // through Application_ThreadException.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            UpdateInstallerHelper.SetLangauge(args);
            UpdateInstallerHelper.RegisterMessages();


            FrmLogin frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ScriptEngine.ReconfigureMSDTC();
                    Application.Run(new FrmMain());
                }
                catch (Exception ex)
                {
                    Application.OnThreadException(ex);
                    Application.Exit();
                }
            }
            else
                Application.Exit();
        }
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LogService.Log(e.Exception);
            SgMessageBox.Show((Session.Language == Language.Farsi ? "خطا در اجراي برنامه" : "Error in application") + "\r" + e.Exception.Message);
        }
    }
}
