using System.ComponentModel;
using System.Windows.Forms;

namespace RENNOTIA.ExportDBDataToFile
{
    public partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDatabases = new System.Windows.Forms.ComboBox();
            this.btnDatabases = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCompanies = new System.Windows.Forms.ComboBox();
            this.btnAddCompany = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(367, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "سرور";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(114, 12);
            this.txtServer.Name = "txtServer";
            this.txtServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtServer.Size = new System.Drawing.Size(250, 20);
            this.txtServer.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(367, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "نام كاربر";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(114, 40);
            this.txtUser.Name = "txtUser";
            this.txtUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtUser.Size = new System.Drawing.Size(250, 20);
            this.txtUser.TabIndex = 3;
            this.txtUser.Text = "sa";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(367, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "كلمه عبور";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(114, 68);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPassword.Size = new System.Drawing.Size(250, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(367, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "بانك اطلاعاتي";
            // 
            // cmbDatabases
            // 
            this.cmbDatabases.Location = new System.Drawing.Point(114, 96);
            this.cmbDatabases.Name = "cmbDatabases";
            this.cmbDatabases.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbDatabases.Size = new System.Drawing.Size(250, 21);
            this.cmbDatabases.TabIndex = 7;
            // 
            // btnDatabases
            // 
            this.btnDatabases.Location = new System.Drawing.Point(14, 96);
            this.btnDatabases.Name = "btnDatabases";
            this.btnDatabases.Size = new System.Drawing.Size(90, 23);
            this.btnDatabases.TabIndex = 8;
            this.btnDatabases.Text = "ليست";
            this.btnDatabases.Click += new System.EventHandler(this.btnDatabases_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(367, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 23);
            this.label5.TabIndex = 9;
            this.label5.Text = "نام شركت";
            // 
            // cmbCompanies
            // 
            this.cmbCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompanies.Location = new System.Drawing.Point(114, 124);
            this.cmbCompanies.Name = "cmbCompanies";
            this.cmbCompanies.Size = new System.Drawing.Size(250, 21);
            this.cmbCompanies.TabIndex = 10;
            // 
            // btnAddCompany
            // 
            this.btnAddCompany.Location = new System.Drawing.Point(14, 124);
            this.btnAddCompany.Name = "btnAddCompany";
            this.btnAddCompany.Size = new System.Drawing.Size(90, 23);
            this.btnAddCompany.TabIndex = 11;
            this.btnAddCompany.Text = "ايجاد";
            this.btnAddCompany.Click += new System.EventHandler(this.btnAddCompany_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(367, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 23);
            this.label6.TabIndex = 12;
            this.label6.Text = "مسير خروجي";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(114, 152);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFolder.Size = new System.Drawing.Size(250, 20);
            this.txtFolder.TabIndex = 13;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(14, 152);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(90, 23);
            this.btnFolder.TabIndex = 14;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(244, 188);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 23);
            this.btnExport.TabIndex = 15;
            this.btnExport.Text = "ايجاد فايل خروجي";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(14, 224);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus.Size = new System.Drawing.Size(458, 40);
            this.lblStatus.TabIndex = 16;
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(484, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbDatabases);
            this.Controls.Add(this.btnDatabases);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbCompanies);
            this.Controls.Add(this.btnAddCompany);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "خروجي اطلاعات";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox txtServer;
        private Label label2;
        private TextBox txtUser;
        private Label label3;
        private TextBox txtPassword;
        private Label label4;
        private ComboBox cmbDatabases;
        private Button btnDatabases;
        private Label label5;
        private ComboBox cmbCompanies;
        private Button btnAddCompany;
        private Label label6;
        private TextBox txtFolder;
        private Button btnFolder;
        private Button btnExport;
        private Label lblStatus;
    }
}
