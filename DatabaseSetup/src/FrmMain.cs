/*
 * Main menu of the setup tool: each button opens one task form (new, update or remove company,
 * backup, restore) as a modal dialog and returns to the menu when it closes. Started with the
 * /Auto argument, the form skips the menu and runs the new-company steps instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DatabaseSetup
{
    public partial class FrmMain : Office2007Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnNewCompany_Click(object sender, EventArgs e)
        {
            var form = new FrmNewCompany();
             form.ShowDialog();
        }

        private void btnUpdateCompany_Click(object sender, EventArgs e)
        {
            var form = new FrmUpdateCompany();
            form.ShowDialog();
        }

        private void btnDeleteCompany_Click(object sender, EventArgs e)
        {
            var form = new FrmRemoveCompany();
            form.ShowDialog();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            var form = new FrmBackup();
            form.ShowDialog();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            var form = new FrmRestore();
            form.ShowDialog();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            var commandLines = System.Environment.GetCommandLineArgs();
            // The argument must match /Auto exactly, case included. The second dialog opens only
            // after the first closes and is flagged IsSecond; then the main form closes itself.
            if (commandLines.Contains("/Auto"))
            {
                var form = new FrmNewCompany();
                form.ShowDialog();
                form = new FrmNewCompany {IsSecond = true};
                form.ShowDialog();
                Close();
            }

        }
    }
}
