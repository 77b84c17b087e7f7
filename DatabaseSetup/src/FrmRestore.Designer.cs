namespace DatabaseSetup
{
    partial class FrmRestore
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRestore));
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtCompanyName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtDBPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbNewDb = new System.Windows.Forms.RadioButton();
            this.rbCompany = new System.Windows.Forms.RadioButton();
            this.cbCompanies = new System.Windows.Forms.ComboBox();
            this.btnBrowsePath = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnUpdateDatabase = new DevComponents.DotNetBar.ButtonX();
            this.txtDbName = new DevComponents.DotNetBar.Controls.TextBoxX();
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
            this.panel4.Controls.Add(this.labelX2);
            this.panel4.Controls.Add(this.txtCompanyName);
            this.panel4.Controls.Add(this.buttonX1);
            this.panel4.Controls.Add(this.labelX1);
            this.panel4.Controls.Add(this.txtDBPath);
            this.panel4.Controls.Add(this.rbNewDb);
            this.panel4.Controls.Add(this.rbCompany);
            this.panel4.Controls.Add(this.cbCompanies);
            this.panel4.Controls.Add(this.btnBrowsePath);
            this.panel4.Controls.Add(this.labelX3);
            this.panel4.Controls.Add(this.txtPath);
            this.panel4.Controls.Add(this.btnUpdateDatabase);
            this.panel4.Controls.Add(this.txtDbName);
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            this.toolTip1.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip"));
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
            // txtCompanyName
            // 
            this.txtCompanyName.AccessibleDescription = null;
            this.txtCompanyName.AccessibleName = null;
            resources.ApplyResources(this.txtCompanyName, "txtCompanyName");
            this.txtCompanyName.BackgroundImage = null;
            this.txtCompanyName.Border.Class = "TextBoxBorder";
            this.txtCompanyName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtCompanyName.ButtonCustom.DisplayPosition")));
            this.txtCompanyName.ButtonCustom.Image = null;
            this.txtCompanyName.ButtonCustom.Text = resources.GetString("txtCompanyName.ButtonCustom.Text");
            this.txtCompanyName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtCompanyName.ButtonCustom2.DisplayPosition")));
            this.txtCompanyName.ButtonCustom2.Image = null;
            this.txtCompanyName.ButtonCustom2.Text = resources.GetString("txtCompanyName.ButtonCustom2.Text");
            this.txtCompanyName.Font = null;
            this.txtCompanyName.Name = "txtCompanyName";
            this.toolTip1.SetToolTip(this.txtCompanyName, resources.GetString("txtCompanyName.ToolTip"));
            this.txtCompanyName.Enter += new System.EventHandler(this.txtCompanyName_Enter);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleDescription = null;
            this.buttonX1.AccessibleName = null;
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX1.CommandParameter = null;
            this.buttonX1.Font = null;
            this.buttonX1.Image = global::DatabaseSetup.ResourceFile.tbtnOpen_Image;
            this.buttonX1.Name = "buttonX1";
            this.toolTip1.SetToolTip(this.buttonX1, resources.GetString("buttonX1.ToolTip"));
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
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
            // txtDBPath
            // 
            this.txtDBPath.AccessibleDescription = null;
            this.txtDBPath.AccessibleName = null;
            resources.ApplyResources(this.txtDBPath, "txtDBPath");
            this.txtDBPath.BackgroundImage = null;
            this.txtDBPath.Border.Class = "TextBoxBorder";
            this.txtDBPath.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtDBPath.ButtonCustom.DisplayPosition")));
            this.txtDBPath.ButtonCustom.Image = null;
            this.txtDBPath.ButtonCustom.Text = resources.GetString("txtDBPath.ButtonCustom.Text");
            this.txtDBPath.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtDBPath.ButtonCustom2.DisplayPosition")));
            this.txtDBPath.ButtonCustom2.Image = null;
            this.txtDBPath.ButtonCustom2.Text = resources.GetString("txtDBPath.ButtonCustom2.Text");
            this.txtDBPath.Font = null;
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtDBPath, resources.GetString("txtDBPath.ToolTip"));
            // 
            // rbNewDb
            // 
            this.rbNewDb.AccessibleDescription = null;
            this.rbNewDb.AccessibleName = null;
            resources.ApplyResources(this.rbNewDb, "rbNewDb");
            this.rbNewDb.BackgroundImage = null;
            this.rbNewDb.Font = null;
            this.rbNewDb.Name = "rbNewDb";
            this.toolTip1.SetToolTip(this.rbNewDb, resources.GetString("rbNewDb.ToolTip"));
            this.rbNewDb.UseVisualStyleBackColor = true;
            this.rbNewDb.CheckedChanged += new System.EventHandler(this.rbCompany_CheckedChanged);
            // 
            // rbCompany
            // 
            this.rbCompany.AccessibleDescription = null;
            this.rbCompany.AccessibleName = null;
            resources.ApplyResources(this.rbCompany, "rbCompany");
            this.rbCompany.BackgroundImage = null;
            this.rbCompany.Checked = true;
            this.rbCompany.Font = null;
            this.rbCompany.Name = "rbCompany";
            this.rbCompany.TabStop = true;
            this.toolTip1.SetToolTip(this.rbCompany, resources.GetString("rbCompany.ToolTip"));
            this.rbCompany.UseVisualStyleBackColor = true;
            this.rbCompany.CheckedChanged += new System.EventHandler(this.rbCompany_CheckedChanged);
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
            this.btnBrowsePath.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnBrowsePath.CommandParameter = null;
            this.btnBrowsePath.Font = null;
            this.btnBrowsePath.Image = global::DatabaseSetup.ResourceFile.tbtnOpen_Image;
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
            // btnUpdateDatabase
            // 
            this.btnUpdateDatabase.AccessibleDescription = null;
            this.btnUpdateDatabase.AccessibleName = null;
            this.btnUpdateDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUpdateDatabase, "btnUpdateDatabase");
            this.btnUpdateDatabase.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnUpdateDatabase.CommandParameter = null;
            this.btnUpdateDatabase.Font = null;
            this.btnUpdateDatabase.Image = global::DatabaseSetup.ResourceFile.Backup_Restore;
            this.btnUpdateDatabase.Name = "btnUpdateDatabase";
            this.toolTip1.SetToolTip(this.btnUpdateDatabase, resources.GetString("btnUpdateDatabase.ToolTip"));
            this.btnUpdateDatabase.Click += new System.EventHandler(this.btnUpdateDatabase_Click);
            // 
            // txtDbName
            // 
            this.txtDbName.AccessibleDescription = null;
            this.txtDbName.AccessibleName = null;
            resources.ApplyResources(this.txtDbName, "txtDbName");
            this.txtDbName.BackgroundImage = null;
            this.txtDbName.Border.Class = "TextBoxBorder";
            this.txtDbName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtDbName.ButtonCustom.DisplayPosition")));
            this.txtDbName.ButtonCustom.Image = null;
            this.txtDbName.ButtonCustom.Text = resources.GetString("txtDbName.ButtonCustom.Text");
            this.txtDbName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtDbName.ButtonCustom2.DisplayPosition")));
            this.txtDbName.ButtonCustom2.Image = null;
            this.txtDbName.ButtonCustom2.Text = resources.GetString("txtDbName.ButtonCustom2.Text");
            this.txtDbName.Font = null;
            this.txtDbName.Name = "txtDbName";
            this.toolTip1.SetToolTip(this.txtDbName, resources.GetString("txtDbName.ToolTip"));
            this.txtDbName.Enter += new System.EventHandler(this.txtDbName_Enter);
            // 
            // sqlBrowser
            // 
            this.sqlBrowser.Password = null;
            this.sqlBrowser.Server = null;
            this.sqlBrowser.UserName = null;
            // 
            // FrmRestore
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel4);
            this.Icon = null;
            this.Name = "FrmRestore";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbNewDb;
        private System.Windows.Forms.RadioButton rbCompany;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDbName;
        private System.Windows.Forms.ComboBox cbCompanies;
        private DevComponents.DotNetBar.ButtonX btnBrowsePath;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.ButtonX btnUpdateDatabase;
        private NorraVia.NorraVia sqlBrowser;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDBPath;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompanyName;
    }
}
