using UpdateInstaller.Controls;

namespace DatabaseSetup
{
    partial class FrmNewCompany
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewCompany));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnChoosePath = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtDBName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCreate = new DevComponents.DotNetBar.ButtonX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.txtCompanyName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.databaseUpdater = new uscUpdateDatabase();
            this.sqlBrowser = new NorraVia.NorraVia();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.txtPath);
            this.panel1.Controls.Add(this.btnChoosePath);
            this.panel1.Controls.Add(this.labelX1);
            this.panel1.Controls.Add(this.labelX2);
            this.panel1.Controls.Add(this.txtDBName);
            this.panel1.Controls.Add(this.btnCreate);
            this.panel1.Controls.Add(this.labelX10);
            this.panel1.Controls.Add(this.txtCompanyName);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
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
            this.txtPath.TextChanged += new System.EventHandler(this.textBoxX9_TextChanged);
            // 
            // btnChoosePath
            // 
            this.btnChoosePath.AccessibleDescription = null;
            this.btnChoosePath.AccessibleName = null;
            this.btnChoosePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChoosePath, "btnChoosePath");
            this.btnChoosePath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnChoosePath.CommandParameter = null;
            this.btnChoosePath.Font = null;
            this.btnChoosePath.Image = ResourceFile.tbtnOpen_Image;
            this.btnChoosePath.Name = "btnChoosePath";
            this.btnChoosePath.Click += new System.EventHandler(this.btnChoosePath_Click);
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
            this.labelX1.Click += new System.EventHandler(this.labelX2_Click);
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
            this.labelX2.Click += new System.EventHandler(this.labelX2_Click);
            // 
            // txtDBName
            // 
            this.txtDBName.AccessibleDescription = null;
            this.txtDBName.AccessibleName = null;
            resources.ApplyResources(this.txtDBName, "txtDBName");
            this.txtDBName.BackgroundImage = null;
            this.txtDBName.Border.Class = "TextBoxBorder";
            this.txtDBName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtDBName.ButtonCustom.DisplayPosition")));
            this.txtDBName.ButtonCustom.Image = null;
            this.txtDBName.ButtonCustom.Text = resources.GetString("txtDBName.ButtonCustom.Text");
            this.txtDBName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtDBName.ButtonCustom2.DisplayPosition")));
            this.txtDBName.ButtonCustom2.Image = null;
            this.txtDBName.ButtonCustom2.Text = resources.GetString("txtDBName.ButtonCustom2.Text");
            this.txtDBName.Font = null;
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Enter += new System.EventHandler(this.txtDBName_Enter);
            this.txtDBName.TextChanged += new System.EventHandler(this.txtDBName_TextChanged);
            // 
            // btnCreate
            // 
            this.btnCreate.AccessibleDescription = null;
            this.btnCreate.AccessibleName = null;
            this.btnCreate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCreate.CommandParameter = null;
            this.btnCreate.Font = null;
            this.btnCreate.Image = ResourceFile.Data_0_Add_16;
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // labelX10
            // 
            this.labelX10.AccessibleDescription = null;
            this.labelX10.AccessibleName = null;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.BackgroundImage = null;
            this.labelX10.CommandParameter = null;
            this.labelX10.Font = null;
            this.labelX10.Name = "labelX10";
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
            this.txtCompanyName.Enter += new System.EventHandler(this.txtCompanyName_Enter);
            this.txtCompanyName.TextChanged += new System.EventHandler(this.textBoxX9_TextChanged);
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
            // sqlBrowser
            // 
            this.sqlBrowser.BrowseMode = NorraVia.BrowseMode.Directories;
            this.sqlBrowser.Password = null;
            this.sqlBrowser.Server = null;
            this.sqlBrowser.UserName = null;
            // 
            // FrmNewCompany
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmNewCompany";
            this.Load += new System.EventHandler(this.FrmNewCompany_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompanyName;
        private System.Windows.Forms.Panel panel2;
        private uscUpdateDatabase databaseUpdater;
        private DevComponents.DotNetBar.ButtonX btnCreate;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDBName;
        private DevComponents.DotNetBar.ButtonX btnChoosePath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private NorraVia.NorraVia sqlBrowser;
    }
}
