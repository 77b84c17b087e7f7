/*
 * A WinForms dialog that builds a single-column foreign key through SMO and creates it on the
 * server. The constructor loads every table of the given database into both table combos, then
 * preselects the foreign-key table and column. Picking a primary table fills in its first
 * primary-key column. Picking a foreign column or table recomputes the key name. The Create button
 * checks the inputs, builds a ForeignKey with cascade or no-action rules from the two check boxes,
 * and calls Create, closing the dialog only if that succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using DevComponents.DotNetBar;


namespace SMO
{
    public class FrmCreateForeignKey : Office2007Form
    {
        /// <summary>
        /// Backing field for FKTable; it is assigned before the combos are updated, so GenerateName
        /// and the Create checks see the new table.
        /// </summary>
        private Microsoft.SqlServer.Management.Smo.Table fkTable;
        private Microsoft.SqlServer.Management.Smo.Column fkColumn;
        /// <summary>
        /// Set only when the primary-table combo changes; the Create button refuses to run while it
        /// is null.
        /// </summary>
        private Microsoft.SqlServer.Management.Smo.Table primaryTable;

        /// <summary>
        /// With this constructor Database stays null and no tables are loaded, so the combos start
        /// empty.
        /// </summary>
        public FrmCreateForeignKey()
        {
            InitializeComponent();
        }
        public FrmCreateForeignKey(Database database,Microsoft.SqlServer.Management.Smo.Table fkTable,
            Microsoft.SqlServer.Management.Smo.Column fkColum)
        {
            // Order matters: LoadTables reads Database.Tables, and the FKTable setter can only
            // select an item once the combo has been filled.
            InitializeComponent();
            this.Database = database;
            LoadTables();
            this.FKTable = fkTable;
            this.FkColumn = fkColum;
        }

        void LoadTables()
        {
            cboFKTables.DisplayMember = cboPMTables.DisplayMember = "FKTableName";
            // Sorted by name, then schema, so tables with the same name in different schemas sit
            // next to each other.
            var tables = Database.Tables.Cast<Microsoft.SqlServer.Management.Smo.Table>()
                .OrderBy(t => t.Name).ThenBy(t=>t.Schema).ToList();
            var _fkTables = new List<FKTable>();
            tables.ForEach(t =>
            {
                _fkTables.Add(new FKTable(t));
            });
            _fkTables.ForEach(f =>
            {
                addTable(f);
            });
        }
        void addTable(FKTable t)
        {
            cboPMTables.Items.Add(t);
            cboFKTables.Items.Add(t);
        }
        public Microsoft.SqlServer.Management.Smo.Database Database { get; set; }
        /// <summary>
        /// Selecting through a new FKTable wrapper works because FKTable.Equals matches on the
        /// name-and-schema text rather than on the wrapper instance.
        /// </summary>
        public Microsoft.SqlServer.Management.Smo.Table FKTable { get { return fkTable; } set
        {
            fkTable = value;
            if (value != null)
            {
                cboFKTables.SelectedItem = new FKTable(value);
                // Only int and bigint columns are offered as foreign-key columns. The column list
                // is rebuilt on every assignment, so columns from the previous table are dropped.
                var _fkColumns = fkTable.Columns.Cast<Microsoft.SqlServer.Management.Smo.Column>().Where(c => c.DataType.SqlDataType ==
                   SqlDataType.BigInt || c.DataType.SqlDataType == SqlDataType.Int).ToList();
                cboFkColumn.DisplayMember = "Name";
                cboFkColumn.Items.Clear();
                _fkColumns.ForEach(c =>
                {
                    cboFkColumn.Items.Add(c);
                });              
            }
        }}
        public Microsoft.SqlServer.Management.Smo.Column FkColumn { get { return fkColumn; } set
        {
            fkColumn = value;
            if (value != null)
            {
                cboFkColumn.SelectedItem = value;
            }
        }}

        private void cboPMTables_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Only the first column flagged InPrimaryKey is used, so a composite key contributes just
        /// one column. If the table has no primary key, the text box stays empty and Create will
        /// refuse.
        /// </summary>
        private void cboPMTables_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboPMTables.SelectedItem != null)
            {
                primaryTable = (cboPMTables.SelectedItem as FKTable).Table;
                txtPrimaryColumn.Text = "";
                var keyColumn = primaryTable.Columns.Cast<Microsoft.SqlServer.Management.Smo.Column>()
                    .Where(c => c.InPrimaryKey).FirstOrDefault();
                if (keyColumn != null)
                    txtPrimaryColumn.Text = keyColumn.Name;
                GenerateName();
            }


        }

        private void cboFkColumn_SelectedValueChanged(object sender, EventArgs e)
        {
            GenerateName();
            
        }
        /// <summary>
        /// Builds the name from the foreign table and column only, e.g. schema dbo, table Orders,
        /// column CustomerId gives FK_dbo_Orders_CustomerId. Nothing changes until both a table and
        /// a column are chosen.
        /// </summary>
        void GenerateName() 
        {
            if (this.FKTable != null && cboFkColumn.Text != "")
            {
                txtFkName.Text = string.Format("FK_{0}_{1}_{2}",FKTable.Schema,FKTable.Name,cboFkColumn.Text);
            }
        }

        /// <summary>
        /// Assigning FKTable repopulates the column list. The selection and name are then cleared,
        /// so a column from the old table cannot remain in the generated name.
        /// </summary>
        private void cboFKTables_SelectedValueChanged(object sender, EventArgs e)
        {
            txtFkName.Text = "";
            this.FKTable = (cboFKTables.SelectedItem as FKTable).Table;
            cboFkColumn.SelectedItem = null;
            GenerateName();
        }

        /// <summary>
        /// Checks run in this order: primary table, foreign table, foreign column, primary key
        /// column. The first missing one is reported, and the handler returns without creating
        /// anything.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (primaryTable == null)
            {
                MessageBox.Show("Select Primary Table");
                return;
            }
            if (this.FKTable == null)
            {
                MessageBox.Show("Select Foreign Table");
                return;
            }
            if (cboFkColumn.Text == "")
            {
                MessageBox.Show("Select Foreign Column");
                return;
            }
            if (txtPrimaryColumn.Text == "")
            {
                MessageBox.Show("Select a Primary Table with Primary Key");
                return;
            }

            var key = new ForeignKey();
            key.Parent = this.FKTable;
            key.Name = txtFkName.Text;
            // A single column pair is added: the selected foreign column references the primary
            // key column shown in the text box.
            key.Columns.Add(new ForeignKeyColumn(key, cboFkColumn.Text, txtPrimaryColumn.Text));
            if (cbDelete.Checked)
            {
                key.DeleteAction = ForeignKeyAction.Cascade;
            }
            else
                key.DeleteAction = ForeignKeyAction.NoAction;
            if (cbUpdate.Checked)
            {
                key.UpdateAction = ForeignKeyAction.Cascade;
            }
            else
                key.UpdateAction = ForeignKeyAction.NoAction;
            key.ReferencedTable = primaryTable.Name;
            key.ReferencedTableSchema = primaryTable.Schema;
            try
            {
                // Create sends the definition to the server. The dialog closes only on success; on
                // failure the full exception text is shown and the inputs stay in place for
                // another try.
                key.Create();
                this.Close();
            }
            catch (Exception err)
            {

                MessageBox.Show(err.ToString());
            }

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboFKTables;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboFkColumn;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboPMTables;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrimaryColumn;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFkName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX btnCreate;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDelete;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbUpdate;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboFKTables = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cboFkColumn = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cboPMTables = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtPrimaryColumn = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFkName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.btnCreate = new DevComponents.DotNetBar.ButtonX();
            this.cbDelete = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbUpdate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // cboFKTables
            // 
            this.cboFKTables.DisplayMember = "Text";
            this.cboFKTables.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboFKTables.FormattingEnabled = true;
            this.cboFKTables.ItemHeight = 14;
            this.cboFKTables.Location = new System.Drawing.Point(374, 12);
            this.cboFKTables.Name = "cboFKTables";
            this.cboFKTables.Size = new System.Drawing.Size(220, 20);
            this.cboFKTables.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cboFKTables.TabIndex = 2;
            this.cboFKTables.SelectedValueChanged += new System.EventHandler(this.cboFKTables_SelectedValueChanged);
            // 
            // cboFkColumn
            // 
            this.cboFkColumn.DisplayMember = "Text";
            this.cboFkColumn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboFkColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFkColumn.FormattingEnabled = true;
            this.cboFkColumn.ItemHeight = 14;
            this.cboFkColumn.Location = new System.Drawing.Point(374, 39);
            this.cboFkColumn.Name = "cboFkColumn";
            this.cboFkColumn.Size = new System.Drawing.Size(220, 20);
            this.cboFkColumn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cboFkColumn.TabIndex = 3;
            this.cboFkColumn.SelectedValueChanged += new System.EventHandler(this.cboFkColumn_SelectedValueChanged);
            // 
            // cboPMTables
            // 
            this.cboPMTables.DisplayMember = "Text";
            this.cboPMTables.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPMTables.FormattingEnabled = true;
            this.cboPMTables.ItemHeight = 14;
            this.cboPMTables.Location = new System.Drawing.Point(91, 12);
            this.cboPMTables.Name = "cboPMTables";
            this.cboPMTables.Size = new System.Drawing.Size(192, 20);
            this.cboPMTables.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cboPMTables.TabIndex = 0;
            this.cboPMTables.SelectedValueChanged += new System.EventHandler(this.cboPMTables_SelectedValueChanged);
            // 
            // txtPrimaryColumn
            // 
            this.txtPrimaryColumn.Border.Class = "TextBoxBorder";
            this.txtPrimaryColumn.BackColor = Color.White;
            this.txtPrimaryColumn.Location = new System.Drawing.Point(91, 39);
            this.txtPrimaryColumn.Name = "txtPrimaryColumn";
            this.txtPrimaryColumn.ReadOnly = true;
            this.txtPrimaryColumn.Size = new System.Drawing.Size(192, 21);
            this.txtPrimaryColumn.TabIndex = 1;
            // 
            // txtFkName
            // 
            this.txtFkName.Border.Class = "TextBoxBorder";
            this.txtFkName.BackColor = Color.White;
            this.txtFkName.Location = new System.Drawing.Point(91, 68);
            this.txtFkName.Name = "txtFkName";
            this.txtFkName.ReadOnly = true;
            this.txtFkName.Size = new System.Drawing.Size(503, 21);
            this.txtFkName.TabIndex = 4;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(5, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(84, 20);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "Primary Table";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(5, 39);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(84, 20);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "Primary Column";
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(305, 12);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(63, 20);
            this.labelX3.TabIndex = 8;
            this.labelX3.Text = "FK Table";
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(305, 39);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(63, 20);
            this.labelX4.TabIndex = 9;
            this.labelX4.Text = "FK Column";
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(5, 68);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(75, 21);
            this.labelX5.TabIndex = 10;
            this.labelX5.Text = "FK Name";
            // 
            // btnCreate
            // 
            this.btnCreate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreate.Location = new System.Drawing.Point(519, 117);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 7;
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // cbDelete
            // 
            this.cbDelete.Location = new System.Drawing.Point(91, 95);
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.Size = new System.Drawing.Size(111, 23);
            this.cbDelete.TabIndex = 5;
            this.cbDelete.Text = "Cascade Delete";
            // 
            // cbUpdate
            // 
            this.cbUpdate.Location = new System.Drawing.Point(91, 117);
            this.cbUpdate.Name = "cbUpdate";
            this.cbUpdate.Size = new System.Drawing.Size(104, 23);
            this.cbUpdate.TabIndex = 6;
            this.cbUpdate.Text = "Cascade Update";
            // 
            // FrmCreateForeignKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 148);
            this.Controls.Add(this.cbUpdate);
            this.Controls.Add(this.cbDelete);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtFkName);
            this.Controls.Add(this.txtPrimaryColumn);
            this.Controls.Add(this.cboFkColumn);
            this.Controls.Add(this.cboPMTables);
            this.Controls.Add(this.cboFKTables);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmCreateForeignKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Foreign Key";
            this.ResumeLayout(false);

        }

        #endregion
    }
    /// <summary>
    /// Wraps an SMO table for the combo boxes, displaying it as "Name [Schema]", e.g. "Orders
    /// [dbo]".
    /// </summary>
    public class FKTable
    {
        public Microsoft.SqlServer.Management.Smo.Table Table;
        public FKTable(Microsoft.SqlServer.Management.Smo.Table table)
        {
            Table = table;
        }

        public string FkTableName { get { return string.Format("{0} [{1}]",Table.Name,Table.Schema); } }

        public override bool Equals(object obj)
        {
            var _fkTable = obj as FKTable;
            // The comparison ignores case, so "Orders [dbo]" and "orders [DBO]" count as equal.
            return string.Compare(FkTableName, _fkTable.FkTableName, true) == 0;
        }
        public override int GetHashCode()
        {
            return Table.GetHashCode();
        }
    }
}
