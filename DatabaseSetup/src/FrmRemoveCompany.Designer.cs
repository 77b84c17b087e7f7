namespace DatabaseSetup
{
    partial class FrmRemoveCompany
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRemoveCompany));
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnUpdateDatabase = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.clbDatabases = new System.Windows.Forms.CheckedListBox();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = null;
            this.panel4.Controls.Add(this.btnUpdateDatabase);
            this.panel4.Controls.Add(this.labelX1);
            this.panel4.Controls.Add(this.clbDatabases);
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // btnUpdateDatabase
            // 
            this.btnUpdateDatabase.AccessibleDescription = null;
            this.btnUpdateDatabase.AccessibleName = null;
            this.btnUpdateDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUpdateDatabase, "btnUpdateDatabase");
            this.btnUpdateDatabase.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUpdateDatabase.CommandParameter = null;
            this.btnUpdateDatabase.Font = null;
            this.btnUpdateDatabase.Image = ResourceFile.Data_0_Delete_16;
            this.btnUpdateDatabase.Name = "btnUpdateDatabase";
            this.btnUpdateDatabase.Click += new System.EventHandler(this.btnUpdateDatabase_Click);
            // 
            // labelX1
            // 
            this.labelX1.AccessibleDescription = null;
            this.labelX1.AccessibleName = null;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackgroundImage = null;
            this.labelX1.CommandParameter = null;
            this.labelX1.Font = null;
            this.labelX1.Name = "labelX1";
            // 
            // clbDatabases
            // 
            this.clbDatabases.AccessibleDescription = null;
            this.clbDatabases.AccessibleName = null;
            resources.ApplyResources(this.clbDatabases, "clbDatabases");
            this.clbDatabases.BackgroundImage = null;
            this.clbDatabases.Font = null;
            this.clbDatabases.FormattingEnabled = true;
            this.clbDatabases.Name = "clbDatabases";
            // 
            // FrmRemoveCompany
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel4);
            this.Name = "FrmRemoveCompany";
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel4;
        private DevComponents.DotNetBar.ButtonX btnUpdateDatabase;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.CheckedListBox clbDatabases;
    }
}
