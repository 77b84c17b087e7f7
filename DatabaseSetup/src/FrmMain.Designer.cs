namespace DatabaseSetup
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnUpdateCompany = new DevComponents.DotNetBar.ButtonX();
            this.btnNewCompany = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteCompany = new DevComponents.DotNetBar.ButtonX();
            this.btnRestore = new DevComponents.DotNetBar.ButtonX();
            this.btnBackup = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnUpdateCompany
            // 
            this.btnUpdateCompany.AccessibleDescription = null;
            this.btnUpdateCompany.AccessibleName = null;
            this.btnUpdateCompany.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUpdateCompany, "btnUpdateCompany");
            this.btnUpdateCompany.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUpdateCompany.CommandParameter = null;
            this.btnUpdateCompany.Image = ResourceFile.Data_0_Process_2;
            this.btnUpdateCompany.Name = "btnUpdateCompany";
            this.btnUpdateCompany.Click += new System.EventHandler(this.btnUpdateCompany_Click);
            // 
            // btnNewCompany
            // 
            this.btnNewCompany.AccessibleDescription = null;
            this.btnNewCompany.AccessibleName = null;
            this.btnNewCompany.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnNewCompany, "btnNewCompany");
            this.btnNewCompany.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnNewCompany.CommandParameter = null;
            this.btnNewCompany.Image = ((System.Drawing.Image)(resources.GetObject("btnNewCompany.Image")));
            this.btnNewCompany.Name = "btnNewCompany";
            this.btnNewCompany.Click += new System.EventHandler(this.btnNewCompany_Click);
            // 
            // btnDeleteCompany
            // 
            this.btnDeleteCompany.AccessibleDescription = null;
            this.btnDeleteCompany.AccessibleName = null;
            this.btnDeleteCompany.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeleteCompany, "btnDeleteCompany");
            this.btnDeleteCompany.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDeleteCompany.CommandParameter = null;
            this.btnDeleteCompany.Image = ResourceFile.Data_0_Delete;
            this.btnDeleteCompany.Name = "btnDeleteCompany";
            this.btnDeleteCompany.Click += new System.EventHandler(this.btnDeleteCompany_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.AccessibleDescription = null;
            this.btnRestore.AccessibleName = null;
            this.btnRestore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRestore.CommandParameter = null;
            this.btnRestore.Image = ResourceFile.Backup_Restore1;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.AccessibleDescription = null;
            this.btnBackup.AccessibleName = null;
            this.btnBackup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBackup.CommandParameter = null;
            this.btnBackup.Image = ResourceFile.Backup1;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // FrmMain
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnNewCompany);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnDeleteCompany);
            this.Controls.Add(this.btnUpdateCompany);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmMain";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX btnUpdateCompany;
        private DevComponents.DotNetBar.ButtonX btnNewCompany;
        private DevComponents.DotNetBar.ButtonX btnDeleteCompany;
        private DevComponents.DotNetBar.ButtonX btnRestore;
        private DevComponents.DotNetBar.ButtonX btnBackup;
    }
}
