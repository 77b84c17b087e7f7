using UpdateInstaller.Controls;
namespace DatabaseSetup
{
    partial class FrmUpdateCompany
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateCompany));
            this.panel2 = new System.Windows.Forms.Panel();
            this.databaseUpdater = new uscUpdateDatabase();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnUpdateDatabase = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.clbDatabases = new System.Windows.Forms.CheckedListBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.lblDB = new DevComponents.DotNetBar.LabelItem();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.databaseUpdater);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // databaseUpdater
            // 
            this.databaseUpdater.AccessibleDescription = null;
            this.databaseUpdater.AccessibleName = null;
            resources.ApplyResources(this.databaseUpdater, "databaseUpdater");
            this.databaseUpdater.BackgroundImage = null;
            this.databaseUpdater.Canceled = false;
            this.databaseUpdater.IsCancelEnabled = true;
            this.databaseUpdater.Name = "databaseUpdater";
            this.databaseUpdater.OnlyShowError = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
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
            this.btnUpdateDatabase.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUpdateDatabase.CommandParameter = null;
            this.btnUpdateDatabase.Font = null;
            this.btnUpdateDatabase.Image = ResourceFile.Data_0_Process_2_16;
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
            // bar1
            // 
            this.bar1.AccessibleDescription = null;
            this.bar1.AccessibleName = null;
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.BackgroundImage = null;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDB});
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabStop = false;
            // 
            // lblDB
            // 
            resources.ApplyResources(this.lblDB, "lblDB");
            this.lblDB.CommandParameter = null;
            this.lblDB.Name = "lblDB";
            // 
            // FrmUpdateCompany
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar1);
            this.Name = "FrmUpdateCompany";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckedListBox clbDatabases;
        private uscUpdateDatabase databaseUpdater;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnUpdateDatabase;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.LabelItem lblDB;
    }
}
