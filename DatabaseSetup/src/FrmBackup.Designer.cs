namespace DatabaseSetup
{
    partial class FrmBackup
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackup));
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtLabel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbCompanies = new System.Windows.Forms.ComboBox();
            this.btnBrowsePath = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnUpdateDatabase = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.sqlBrowser = new NorraVia.NorraVia();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.AliceBlue;
            this.panel4.BackgroundImage = null;
            this.panel4.Controls.Add(this.labelX4);
            this.panel4.Controls.Add(this.txtLabel);
            this.panel4.Controls.Add(this.cbCompanies);
            this.panel4.Controls.Add(this.btnBrowsePath);
            this.panel4.Controls.Add(this.labelX3);
            this.panel4.Controls.Add(this.labelX2);
            this.panel4.Controls.Add(this.txtPath);
            this.panel4.Controls.Add(this.txtFileName);
            this.panel4.Controls.Add(this.btnUpdateDatabase);
            this.panel4.Controls.Add(this.labelX1);
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            this.toolTip1.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip"));
            // 
            // labelX4
            // 
            this.labelX4.AccessibleDescription = null;
            this.labelX4.AccessibleName = null;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.BackgroundImage = null;
            this.labelX4.CommandParameter = null;
            this.labelX4.Font = null;
            this.labelX4.Name = "labelX4";
            this.toolTip1.SetToolTip(this.labelX4, resources.GetString("labelX4.ToolTip"));
            // 
            // txtLabel
            // 
            this.txtLabel.AccessibleDescription = null;
            this.txtLabel.AccessibleName = null;
            resources.ApplyResources(this.txtLabel, "txtLabel");
            this.txtLabel.BackgroundImage = null;
            this.txtLabel.Border.Class = "TextBoxBorder";
            this.txtLabel.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtLabel.ButtonCustom.DisplayPosition")));
            this.txtLabel.ButtonCustom.Image = null;
            this.txtLabel.ButtonCustom.Text = resources.GetString("txtLabel.ButtonCustom.Text");
            this.txtLabel.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtLabel.ButtonCustom2.DisplayPosition")));
            this.txtLabel.ButtonCustom2.Image = null;
            this.txtLabel.ButtonCustom2.Text = resources.GetString("txtLabel.ButtonCustom2.Text");
            this.txtLabel.Font = null;
            this.txtLabel.Name = "txtLabel";
            this.toolTip1.SetToolTip(this.txtLabel, resources.GetString("txtLabel.ToolTip"));
            this.txtLabel.Enter += new System.EventHandler(this.txtLabel_Enter);
            // 
            // cbCompanies
            // 
            this.cbCompanies.AccessibleDescription = null;
            this.cbCompanies.AccessibleName = null;
            resources.ApplyResources(this.cbCompanies, "cbCompanies");
            this.cbCompanies.BackgroundImage = null;
            this.cbCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompanies.Font = null;
            this.cbCompanies.FormattingEnabled = true;
            this.cbCompanies.Name = "cbCompanies";
            this.toolTip1.SetToolTip(this.cbCompanies, resources.GetString("cbCompanies.ToolTip"));
            this.cbCompanies.SelectedValueChanged += new System.EventHandler(this.cbCompanies_SelectedValueChanged);
            // 
            // btnBrowsePath
            // 
            this.btnBrowsePath.AccessibleDescription = null;
            this.btnBrowsePath.AccessibleName = null;
            this.btnBrowsePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnBrowsePath, "btnBrowsePath");
            this.btnBrowsePath.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowsePath.CommandParameter = null;
            this.btnBrowsePath.Font = null;
            this.btnBrowsePath.Image = ResourceFile.tbtnOpen_Image;
            this.btnBrowsePath.Name = "btnBrowsePath";
            this.toolTip1.SetToolTip(this.btnBrowsePath, resources.GetString("btnBrowsePath.ToolTip"));
            this.btnBrowsePath.Click += new System.EventHandler(this.btnBrowsePath_Click);
            // 
            // labelX3
            // 
            this.labelX3.AccessibleDescription = null;
            this.labelX3.AccessibleName = null;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.BackgroundImage = null;
            this.labelX3.CommandParameter = null;
            this.labelX3.Font = null;
            this.labelX3.Name = "labelX3";
            this.toolTip1.SetToolTip(this.labelX3, resources.GetString("labelX3.ToolTip"));
            // 
            // labelX2
            // 
            this.labelX2.AccessibleDescription = null;
            this.labelX2.AccessibleName = null;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.BackgroundImage = null;
            this.labelX2.CommandParameter = null;
            this.labelX2.Font = null;
            this.labelX2.Name = "labelX2";
            this.toolTip1.SetToolTip(this.labelX2, resources.GetString("labelX2.ToolTip"));
            // 
            // txtPath
            // 
            this.txtPath.AccessibleDescription = null;
            this.txtPath.AccessibleName = null;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.BackgroundImage = null;
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtPath.ButtonCustom.DisplayPosition")));
            this.txtPath.ButtonCustom.Image = null;
            this.txtPath.ButtonCustom.Text = resources.GetString("txtPath.ButtonCustom.Text");
            this.txtPath.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtPath.ButtonCustom2.DisplayPosition")));
            this.txtPath.ButtonCustom2.Image = null;
            this.txtPath.ButtonCustom2.Text = resources.GetString("txtPath.ButtonCustom2.Text");
            this.txtPath.Font = null;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtPath, resources.GetString("txtPath.ToolTip"));
            // 
            // txtFileName
            // 
            this.txtFileName.AccessibleDescription = null;
            this.txtFileName.AccessibleName = null;
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.BackgroundImage = null;
            this.txtFileName.Border.Class = "TextBoxBorder";
            this.txtFileName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtFileName.ButtonCustom.DisplayPosition")));
            this.txtFileName.ButtonCustom.Image = null;
            this.txtFileName.ButtonCustom.Text = resources.GetString("txtFileName.ButtonCustom.Text");
            this.txtFileName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtFileName.ButtonCustom2.DisplayPosition")));
            this.txtFileName.ButtonCustom2.Image = null;
            this.txtFileName.ButtonCustom2.Text = resources.GetString("txtFileName.ButtonCustom2.Text");
            this.txtFileName.Font = null;
            this.txtFileName.Name = "txtFileName";
            this.toolTip1.SetToolTip(this.txtFileName, resources.GetString("txtFileName.ToolTip"));
            this.txtFileName.Enter += new System.EventHandler(this.txtFileName_Enter);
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
            this.btnUpdateDatabase.Image = ResourceFile.Backup;
            this.btnUpdateDatabase.Name = "btnUpdateDatabase";
            this.toolTip1.SetToolTip(this.btnUpdateDatabase, resources.GetString("btnUpdateDatabase.ToolTip"));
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
            this.toolTip1.SetToolTip(this.labelX1, resources.GetString("labelX1.ToolTip"));
            // 
            // sqlBrowser
            // 
            this.sqlBrowser.BrowseMode = NorraVia.BrowseMode.Directories;
            this.sqlBrowser.Password = null;
            this.sqlBrowser.Server = null;
            this.sqlBrowser.UserName = null;
            // 
            // FrmBackup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel4);
            this.Icon = null;
            this.Name = "FrmBackup";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.ButtonX btnUpdateDatabase;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnBrowsePath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFileName;
        private NorraVia.NorraVia sqlBrowser;
        private System.Windows.Forms.ComboBox cbCompanies;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLabel;
    }
}
