/*
 * Lets the user connect to a SQL Server through SMO, browse its non-system databases in a tree,
 * view a grid for the selected node, write scripts for tree items and run .sql files against the
 * selected node's database. Connecting fills only the database level. Deeper levels are built when
 * a node is double-clicked or refreshed, through ShowItemsInTree and the Add and populate helpers,
 * which clear and rebuild a node's children each time. Script generation recurses down the tree
 * into OutPutPath, and script runs go through ScriptEngine, whose events drive the shared progress
 * bar. The nested Wait class shows the wait panel for the span of a using block, and the last
 * server, user and folder are kept in the current user's registry.
 */
#region Usings
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using View = Microsoft.SqlServer.Management.Smo.View;
using System.Linq;


using System.IO;
using Microsoft.Win32;

using System.Data;

#endregion

namespace SMO
{
    #region Main
    public class FrmMain : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Replaced by a new Server on every Connect click; the tree nodes built afterwards carry
        /// objects reached from this instance.
        /// </summary>
        Server server;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX btnConnet;
        private DevComponents.DotNetBar.Controls.TextBoxX tbServer;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private Janus.Windows.GridEX.GridEX grd;
        private DevComponents.DotNetBar.PanelEx sgPanel1;
        private System.Windows.Forms.TreeView tvItems;
        private DevComponents.DotNetBar.PanelEx sgPanel2;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonItem btnGenerateScript;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX tbUser;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;


        private DevComponents.DotNetBar.ButtonItem btRunScript;
        private OpenFileDialog odlgFiles;
        private DevComponents.DotNetBar.ButtonItem btOpenFile;
        private FolderBrowserDialog fdlgFiles;
        private System.Windows.Forms.TextBox tbError;
        /// <summary>
        /// Shown and hidden by Wait instances; it also holds the progress bar pb, so the bar is
        /// visible only while a Wait is alive.
        /// </summary>
        public DevComponents.DotNetBar.PanelEx pnlWait;
        private ToolStripMenuItem mnuFileGroup;
        private ToolStripMenuItem baseDataToolStripMenuItem;
        private ToolStripMenuItem tranDataToolStripMenuItem;
        private ToolStripMenuItem tempDataToolStripMenuItem;
        private ToolStripMenuItem mnuCreateIndex;
        private ToolStripMenuItem mnuCreateFK;
        private ProgressBar pb;
        private ToolStripMenuItem mnuCorrectNames;
        private ToolStripMenuItem mnuCorrectFkNames;
        private ToolStripMenuItem mnuCorrectIndexNames;
        private ToolStripMenuItem mnuFkAndIndexNames;
        private ToolStripMenuItem mnuGenerateException;
        private ToolStripMenuItem exceptionsToolStripMenuItem;
        private ToolStripMenuItem messagesToolStripMenuItem;
        private ToolStripMenuItem mnuRefresh;
        private ButtonItem buttonItem1;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;



        public FrmMain()
        {
            // Init has to run after InitializeComponent because it writes into text boxes that
            // InitializeComponent creates.
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// Root folder passed to every GenerateScript extension call; in the shown code it is set
        /// only in Init.
        /// </summary>
        public string OutPutPath { get; set; }
        private void Init()
        {
            OutPutPath = @"C:\Scripts";
            // These two assignments replace the designer's default texts even on first run, when
            // the registry getters return null because nothing has been stored yet.
            tbUser.Text = this.LastUser;
            tbServer.Text = this.LastServer;
        }

        /// <summary>
        /// Builds a connection from the server, user and password boxes and lists the databases as
        /// top-level tree nodes. The tree is cleared before the try, so a failure while reading
        /// databases leaves it empty, and the error text is shown in a message box. The password is
        /// never persisted; server and user are saved only after every database node was added, so
        /// a failed connection does not overwrite the stored values.
        /// </summary>
        private void btnConnet_Click(object sender, EventArgs e)
        {
            ServerConnection conn = new ServerConnection(tbServer.Text, tbUser.Text, tbPassword.Text);
            using (Wait waitForm = new Wait(pnlWait, pb))
            {
                this.server = new Server(conn);
                tvItems.Nodes.Clear();
                try
                {
                    // System databases are dropped. The progress maximum equals the remaining
                    // count, so one Step per database in AddDatabase ends the bar exactly at its
                    // maximum, for example 5 databases give Maximum 5 and five steps.
                    var DBs = this.server.Databases.Cast<Database>()
                    .Where(s => s.IsSystemObject == false).ToList();
                    waitForm.Maximum = DBs.Count;
                    DBs.ForEach(s => AddDatabase(s, waitForm));
                    this.LastServer = tbServer.Text;
                    this.LastUser = tbUser.Text;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }


        }
        /// <summary>
        /// Adds one database node and advances the bar by one; called once per database from
        /// btnConnet_Click.
        /// </summary>
        private void AddDatabase(Database db, Wait wait)
        {
            tvItems.Nodes.Add(db.AsTreeNode());
            wait.Step();
        }
        /// <summary>
        /// Rebuilds a schema node's children as four category nodes, in the order Tables, Views,
        /// StoredProcedures, Functions, and fills each from the owning database's collections.
        /// Objects are matched by schema name with square brackets stripped on both sides, so a
        /// schema named "[dbo]" matches objects whose Schema is "dbo". If the stripped name is
        /// empty the four categories are still added but left empty.
        /// </summary>
        private void populateSchemaDbObjects(TreeNode parent, Wait wait)
        {
            parent.Nodes.Clear();
            var schema = parent.As<Schema>();

            var schemaName = schema.Name.Replace("[", "").Replace("]", "");
            var schemaTableNode = new CustomTreeNode(TreeNodeType.Tables);
            var schemaViewNode = new CustomTreeNode(TreeNodeType.Views);
            var schemaSPNode = new CustomTreeNode(TreeNodeType.StoredProcedures);
            var schemaFucntionsNode = new CustomTreeNode(TreeNodeType.Functions);


            parent.Nodes.Add(schemaTableNode);
            parent.Nodes.Add(schemaViewNode);
            parent.Nodes.Add(schemaSPNode);
            parent.Nodes.Add(schemaFucntionsNode);


            if (!string.IsNullOrEmpty(schemaName))
            {

                // All four calls share one Wait; each helper sets its own Maximum and resets the
                // bar when done, so the bar restarts for every category instead of counting across
                // all of them.
                AddTablesAndViews(schemaTableNode, schema.Parent.Tables.Cast<TableViewBase>()
                .Where(o => o.Schema.Replace("[", "").Replace("]", "") == schemaName).ToArray(), wait);
                AddTablesAndViews(schemaViewNode, schema.Parent.Views.Cast<TableViewBase>()
                .Where(o => o.Schema.Replace("[", "").Replace("]", "") == schemaName).ToArray(), wait);
                AddStoredProcedures(schemaSPNode, schema.Parent.StoredProcedures.Cast<StoredProcedure>()
                   .Where(o => o.Schema.Replace("[", "").Replace("]", "") == schemaName).ToArray(), wait);
                AddFucntions(schemaFucntionsNode, schema.Parent.UserDefinedFunctions.Cast<UserDefinedFunction>()
                   .Where(o => o.Schema.Replace("[", "").Replace("]", "") == schemaName).ToArray(), wait);
            }


        }
        /// <summary>
        /// Adds the items as child nodes sorted by Name, stepping the bar once per item and
        /// resetting it afterwards. An empty array gives Maximum 0, no steps and an empty category.
        /// </summary>
        private void AddTablesAndViews(TreeNode parent, TableViewBase[] items, Wait wait)
        {
            var list = items.OrderBy(o => o.Name).ToList();
            wait.Maximum = list.Count;
            list.ForEach(i => AddTableAndView(parent, i, wait));
            wait.Reset();
        }
        /// <summary>
        /// Same pattern as AddTablesAndViews for stored procedures: sort by Name, set Maximum to
        /// the count, one Step per node, then Reset.
        /// </summary>
        private void AddStoredProcedures(TreeNode parent, StoredProcedure[] items, Wait wait)
        {
            var list = items.OrderBy(o => o.Name).ToList();
            wait.Maximum = list.Count;
            list.ForEach(i => AddStoredProcedure(parent, i, wait));
            wait.Reset();
        }
        /// <summary>
        /// Same pattern as AddTablesAndViews for user-defined functions.
        /// </summary>
        private void AddFucntions(TreeNode parent, UserDefinedFunction[] items, Wait wait)
        {
            var list = items.OrderBy(o => o.Name).ToList();
            wait.Maximum = list.Count;
            list.ForEach(i => AddFucntion(parent, i, wait));
            wait.Reset();
        }
        /// <summary>
        /// Adds one node and steps the bar; the Maximum set by the caller is the item count, so the
        /// steps never pass it.
        /// </summary>
        private void AddTableAndView(TreeNode parent, TableViewBase item, Wait wait)
        {
            parent.Nodes.Add(item.AsTreeNode());
            wait.Step();
        }
        private void AddStoredProcedure(TreeNode parent, StoredProcedure item, Wait wait)
        {
            parent.Nodes.Add(item.AsTreeNode());
            wait.Step();
        }
        private void AddFucntion(TreeNode parent, UserDefinedFunction item, Wait wait)
        {
            parent.Nodes.Add(item.AsTreeNode());
            wait.Step();
        }
        /// <summary>
        /// Rebuilds a table or view node's children as category nodes: Columns, then ForeignKeys
        /// only when the item is a Table, then Triggers and Indexes. Each category is filled from
        /// the SMO collection of the same name; no Wait is involved, so no progress is shown here.
        /// </summary>
        private void AddTableAndViewProperties(TreeNode parent, TableViewBase item)
        {
            Table tbl = item as Table;
            parent.Nodes.Clear();
            var columnNode = new CustomTreeNode(TreeNodeType.Columns);
            parent.Nodes.Add(columnNode);
            item.Columns.Cast<Column>().ToList().ForEach(i => columnNode.Nodes.Add(i.AsTreeNode()));
            // The as-cast above yields null for views, so views get no ForeignKeys category;
            // RefillParent relies on this when it looks that category up only under tables.
            if (tbl != null)
            {
                var fkNode = new CustomTreeNode(TreeNodeType.ForeignKeys);
                parent.Nodes.Add(fkNode);
                tbl.ForeignKeys.Cast<ForeignKey>().ToList().ForEach(i => fkNode.Nodes.Add(i.AsTreeNode()));
            }
            var trgNode = new CustomTreeNode(TreeNodeType.Triggers);
            parent.Nodes.Add(trgNode);
            item.Triggers.Cast<Trigger>().ToList().ForEach(i => trgNode.Nodes.Add(i.AsTreeNode()));
            var idxNode = new CustomTreeNode(TreeNodeType.Indexes);
            parent.Nodes.Add(idxNode);
            item.Indexes.Cast<Microsoft.SqlServer.Management.Smo.Index>().ToList().ForEach(i => idxNode.Nodes.Add(i.AsTreeNode()));

        }
        /// <summary>
        /// Adds one schema node and steps the bar; called once per schema kept by the filter in
        /// ShowItemsInTree.
        /// </summary>
        private void AddSchema(Schema schema, TreeNode node, Wait wait)
        {
            node.Nodes.Add(schema.AsTreeNode());
            wait.Step();
        }




        private void tvItems_DoubleClick(object sender, EventArgs e)
        {
            // A double-click rebuilds the node's children and fills the grid from the objects
            // already loaded, without asking the server again.
            ShowItemsInTree(tvItems.SelectedNode, false);

        }
        /// <summary>
        /// Rebuilds the given node's children and binds a grid row list for it; with withRefresh
        /// the SMO objects are re-read from the server first. The blocks below are independent ifs,
        /// not else-if, so every block whose test passes runs and the last one to assign items
        /// decides what the grid shows. This Wait has no progress bar, so the Maximum and Step
        /// calls made through it only keep the panel up. When no block matches, items stays null
        /// and the grid is bound to null.
        /// </summary>
        private void ShowItemsInTree(TreeNode node, bool withRefresh)
        {
            IList items = null;
            using (Wait waitForm = new Wait(pnlWait))
            {


                // For a database node the children become its schema nodes and the grid lists the
                // database's properties as Key, Value and Type rows.
                if (node.Is<Database>())
                {
                    var db = node.As<Database>();
                    if (withRefresh)
                    {
                        // The collections are refreshed along with the database so that objects
                        // created or dropped on the server show up when the schemas are later
                        // expanded.
                        db.Refresh();
                        db.Tables.Refresh();
                        db.Views.Refresh();
                        db.Schemas.Refresh();
                        db.StoredProcedures.Refresh();
                        db.UserDefinedFunctions.Refresh();

                    }
                    // Only schemas whose bracket-stripped name is at most four characters are
                    // kept: "dbo" (3) passes, "db_owner" (8) does not.
                    var schemas = db.Schemas.Cast<Schema>()
                        .Where(s => s.Name.Replace("[", "").Replace("]", "").Length <= 4)
                        .ToList();
                    waitForm.Maximum = schemas.Count;
                    node.Nodes.Clear();
                    schemas.ForEach(s => AddSchema(s, node, waitForm));
                    items = db.Properties.Cast<Property>()
                       .Select(p => new { Key = p.Name, Value = p.Value, Type = p.Type })
                       .ToList();
                }

                // A schema's objects are read from the database-wide collections in
                // populateSchemaDbObjects, which is why a refresh reloads the parent database's
                // collections and not only the schema.
                if (node.Is<Schema>())
                {
                    var schema = node.As<Schema>();
                    if (withRefresh)
                    {
                        var db = schema.Parent;
                        db.Refresh();
                        db.Tables.Refresh();
                        db.Views.Refresh();
                        db.Schemas.Refresh();
                        db.StoredProcedures.Refresh();
                        db.UserDefinedFunctions.Refresh();
                        schema.Refresh();
                    }
                    populateSchemaDbObjects(node, waitForm);
                    items = schema.Properties.Cast<Property>()
                       .Select(p => new { Key = p.Name, Value = p.Value, Type = p.Type })
                       .ToList();
                }
                // Covers both tables and views, since both are TableViewBase.
                if (node.Is<TableViewBase>())
                {
                    var tb = node.As<TableViewBase>();
                    if (withRefresh)
                    {
                        // As for the database, the collections read below are refreshed with the
                        // object itself.
                        tb.Refresh();
                        tb.Columns.Refresh();
                        tb.Triggers.Refresh();
                        tb.Indexes.Refresh();
                        if (tb is Table)
                            ((Table)tb).ForeignKeys.Refresh();
                    }
                    // The node's children are rebuilt once the SMO object is refreshed.
                    AddTableAndViewProperties(node, tb);
                    items = tb.Properties.Cast<Property>()
                    .Select(p => new { Key = p.Name, Value = p.Value, Type = p.Type })
                    .ToList();

                }
                // The children are always rebuilt from the procedure's parameters, and the grid
                // rows are then read back from those new nodes, so the grid follows the tree
                // order.
                if (node.Is<StoredProcedure>())
                {
                    node.Nodes.Clear();
                    var sp = node.As<StoredProcedure>();
                    if (withRefresh)
                    {

                        sp.Refresh();
                    }
                    var parameters = sp.Parameters.Cast<Parameter>().ToList();
                    parameters.ForEach(p => node.Nodes.Add(p.AsTreeNode()));
                    var spParams = node.As<TreeNode>().Nodes.Cast<TreeNode>()
                    .Where(n => n.Is<Parameter>())
                    .Select(n => n.As<Parameter>()).ToList();
                    // The column names Key, Value and Type are reused here, but they hold the
                    // parameter's name, data type and default value.
                    items = spParams.Select(l => new { Key = l.Name, Value = l.DataType, Type = l.DefaultValue })
                        .ToArray();
                }
                // Same handling as stored procedures, for user-defined functions; the local is
                // named sp here as well.
                if (node.Is<UserDefinedFunction>())
                {
                    node.Nodes.Clear();
                    var sp = node.As<UserDefinedFunction>();
                    if (withRefresh)
                    {
                        sp.Refresh();
                    }
                    var parameters = sp.Parameters.Cast<Parameter>().ToList();
                    parameters.ForEach(p => node.Nodes.Add(p.AsTreeNode()));
                    var spParams = node.As<TreeNode>().Nodes.Cast<TreeNode>()
                    .Where(n => n.Is<Parameter>())
                    .Select(n => n.As<Parameter>()).ToList();
                    items = spParams.Select(l => new { Key = l.Name, Value = l.DataType, Type = l.DefaultValue })
                        .ToArray();

                }
                // A parameter node gets no refresh and no children; the grid shows its property
                // list.
                if (node.Is<Parameter>())
                {
                    var prm = node.As<Parameter>();
                    items = prm.Properties.Cast<Property>()
                    .Select(p => new { Key = p.Name, Value = p.Value, Type = p.Type })
                    .ToList();
                }
                // The children are rebuilt as the key's columns. Each grid row pairs a local
                // column name with the referenced table and column, and Value is the same text on
                // every row, for example "Sales.Customer" for a key referencing that table.
                if (node.Is<ForeignKey>())
                {
                    var fk = node.As<ForeignKey>();
                    if (withRefresh)
                        fk.Refresh();

                    node.Nodes.Clear();
                    var fkColumns = fk.Columns.Cast<ForeignKeyColumn>().ToList();
                    fkColumns.ForEach(c => node.Nodes.Add(c.AsTreeNode()));

                    var fkParams = node.As<TreeNode>().Nodes.Cast<TreeNode>()
                    .Where(n => n.Is<ForeignKeyColumn>())
                    .Select(n => n.As<ForeignKeyColumn>()).ToList();
                    items = fkParams.Select(l => new
                    {
                        Key = l.Name,
                        Value = fk.ReferencedTableSchema + "." + fk.ReferencedTable,
                        Type = l.ReferencedColumn
                    })
                        .ToArray();


                }
                // Leaf nodes from here on only refresh when asked and list their properties; their
                // children are left as they are.
                if (node.Is<ForeignKeyColumn>())
                {
                    var fc = node.As<ForeignKeyColumn>();
                    if (withRefresh)
                        fc.Refresh();
                    items = fc.Properties.Cast<Property>()
                    .Select(p => new { Key = p.Name, Value = p.Value, Type = p.Type })
                    .ToList();
                }
                if (node.Is<Column>())
                {
                    var column = node.As<Column>();
                    if (withRefresh)
                        column.Refresh();
                    items = column.Properties.Cast<Property>()
                    .Select(p => new { Key = p.Name, Value = p.Value, Type = p.Type })
                    .ToList();
                }
                if (node.Is<Microsoft.SqlServer.Management.Smo.Index>())
                {
                    var idx = node.As<Microsoft.SqlServer.Management.Smo.Index>();
                    if (withRefresh)
                        idx.Refresh();
                    items = idx.Properties.Cast<Property>()
                    .Select(p => new { Key = p.Name, Value = p.Value, Type = p.Type })
                    .ToList();
                }
                // Category nodes show a summary of the nodes already under them, one row per
                // matching child; most categories first re-fill their parent when refreshing.
                if (node.Is<CustomTreeNode>())
                {
                    var customNode = node.As<CustomTreeNode>();
                    switch (customNode.NodeType)
                    {
                        case TreeNodeType.Tables:
                        case TreeNodeType.Views:
                            // Refreshing a category re-fills its parent schema first, which
                            // rebuilds the category nodes under that schema; the rows are then
                            // read from the new category node.
                            if (withRefresh && node.Parent.Is<Schema>())
                                node = RefillParent(node);

                            var tables = node.Nodes.Cast<TreeNode>()
                                .Where(n => n.Is<TableViewBase>())
                                .Select(n => n.As<TableViewBase>()).ToList();
                            items = tables
                            .Select(l => new { Schema = l.Schema, Table = l.Name }).ToArray();
                            break;
                        // The Columns case has no refresh step, so its rows come from the column
                        // nodes already present.
                        case TreeNodeType.Columns:
                            var columns = node.Nodes.Cast<TreeNode>()

                                .Where(n => n.Is<Column>())
                                .Select(n => n.As<Column>()).ToList();
                            items = columns.Select(l => new { ColumnName = l.Name, DataType = l.DataType, IsNull = l.Nullable })
                                .ToArray();
                            break;
                        case TreeNodeType.ForeignKeys:
                            // Re-filling applies only under a table, the only place
                            // AddTableAndViewProperties creates a ForeignKeys category.
                            if (withRefresh && node.Parent.Is<Table>())
                                node = RefillParent(node);

                            var fks = node.Nodes.Cast<TreeNode>()

                                .Where(n => n.Is<ForeignKey>())
                                .Select(n => n.As<ForeignKey>()).ToList();
                            items = fks.Select(l => new
                            {
                                Name = l.Name,
                                Table = l.Parent,
                                ReferencedTableSchema = l.ReferencedTableSchema,
                                ReferencedTable = l.ReferencedTable
                            })
                                .ToArray();
                            break;
                        case TreeNodeType.Indexes:
                            // Indexes are re-filled only under a table; under a view the rows are
                            // read from the existing nodes.
                            if (withRefresh && node.Parent.Is<Table>())
                                node = RefillParent(node);

                            var idxs = node.Nodes.Cast<TreeNode>()
                                .Where(n => n.Is<Microsoft.SqlServer.Management.Smo.Index>())
                                .Select(n => n.As<Microsoft.SqlServer.Management.Smo.Index>()).ToList();
                            items = idxs.Select(l => new
                            {
                                Name = l.Name,
                                IsUnique = l.IsUnique,
                                IsClustered = l.IsClustered,
                                IsDisabled = l.IsDisabled,
                                FillFactor = l.FillFactor
                            })
                                .ToArray();
                            break;
                        case TreeNodeType.Functions:
                            // Functions and stored procedures are re-filled through their schema,
                            // as tables and views are.
                            if (withRefresh && node.Parent.Is<Schema>())
                                node = RefillParent(node);
                            var functions = node.Nodes.Cast<TreeNode>()
                                .Where(n => n.Is<UserDefinedFunction>())
                                .Select(n => n.As<UserDefinedFunction>()).ToList();
                            items = functions.Select(l => new
                            {
                                Name = l.Name,
                                Type = l.FunctionType
                            })
                                .ToArray();
                            break;
                        case TreeNodeType.StoredProcedures:
                            if (withRefresh && node.Parent.Is<Schema>())
                                node = RefillParent(node);

                            var storedProcedures = node.Nodes.Cast<TreeNode>()
                                .Where(n => n.Is<StoredProcedure>())
                                .Select(n => n.As<StoredProcedure>()).ToList();
                            items = storedProcedures.Select(l => new
                            {
                                Name = l.Name
                            })
                                .ToArray();
                            break;
                        case TreeNodeType.Triggers:
                            // Triggers are re-filled under tables and views alike, since
                            // AddTableAndViewProperties adds a Triggers category to both.
                            if (withRefresh && node.Parent.Is<TableViewBase>())
                                node = RefillParent(node);
                            var triggers = node.Nodes.Cast<TreeNode>()
                                .Where(n => n.Is<Trigger>())
                                .Select(n => n.As<Trigger>()).ToList();
                            items = triggers.Select(l => new
                            {
                                Name = l.Name,
                                InsteadOf = l.InsteadOf,
                                Insert = l.Insert,
                                Update = l.Update,
                                Delete = l.Delete,
                                IsEnabled = l.IsEnabled
                            })
                                .ToArray();
                            break;
                    }

                }
                // RetrieveStructure rebuilds the grid columns from the new row type, which differs
                // from one node kind to another.
                grd.DataSource = items;
                grd.RetrieveStructure();

            }

        }

        /// <summary>
        /// Re-fills a category's parent from the server. That replaces the category node, so the
        /// new node of the same kind is returned.
        /// </summary>
        private TreeNode RefillParent(TreeNode category)
        {
            TreeNode parent = category.Parent;
            // This nested call rebuilds the parent's children and binds the parent's properties to
            // the grid; the caller then overwrites the grid with the category rows. Its own Wait
            // hides the shared panel when it is disposed, while the caller's Wait is still open.
            ShowItemsInTree(parent, true);
            // First throws when no category of the same kind exists under the rebuilt parent; the
            // callers' parent-kind guards limit this to parents whose rebuild always adds that
            // category.
            return parent.Nodes.Cast<TreeNode>().First(n => n.Is<CustomTreeNode>() && n.As<CustomTreeNode>().NodeType == category.As<CustomTreeNode>().NodeType);
        }

        private void tvItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only updates which context-menu entries are enabled; the tree and the grid are left
            // as they are.
            SetPopupMenus(tvItems.SelectedNode);

        }

        /// <summary>
        /// Enables the context-menu entries that apply to the node's kind; Refresh and Generate
        /// Script are not touched here. Create ForeignKey is enabled for exactly the four kinds
        /// that mnuCreateFK_Click resolves to a database.
        /// </summary>
        private void SetPopupMenus(TreeNode node)
        {
            mnuCreateIndex.Enabled = node.Is<Column>();
            mnuFileGroup.Enabled = node.Is<Table>();
            mnuCreateFK.Enabled = node.Is<Table>() || node.Is<Schema>() || node.Is<Column>() || node.Is<Database>();
            mnuCorrectNames.Enabled = node.Is<Table>() || node.Is<Schema>();
            mnuGenerateException.Enabled = node.Is<Table>();
        }

        /// <summary>
        /// Writes scripts for a node and, depending on its kind, for what lies under it, into
        /// OutPutPath. A database scripts each existing schema child but does not recurse into it;
        /// a schema scripts itself, rebuilds its categories and recurses into them; a category
        /// recurses into each child; leaf objects script only themselves. Each recursive call has
        /// its own try, so one failing child adds a line to tbError and its siblings still run.
        /// </summary>
        void GenerateScript(TreeNode node, Wait wait)
        {
            try
            {
                if (node.Is<Database>())
                {
                    // Called with the database node so the menu states follow that node.
                    tvItems_AfterSelect(tvItems, new TreeViewEventArgs(node));
                    pb.Value = 0;
                    pb.Maximum = node.Nodes.Count;
                    // Only schema nodes already present under the database are visited, so a
                    // database that was never expanded writes no schema scripts.
                    foreach (TreeNode child in node.Nodes)
                    {
                        if (child.Is<Schema>())
                        {
                            // A failing schema is logged and the loop continues with the next one.
                            try { child.As<Schema>().GenerateScript(OutPutPath); }
                            catch (Exception ex) { tbError.Text += ex.Message + "\r\n"; }
                        }
                        pb.Value++;
                    }
                    pb.Value = 0;

                }
                if (node.Is<Schema>())
                {
                    node.As<Schema>().GenerateScript(OutPutPath);
                    // Categories are rebuilt from the server collections first, so a schema that
                    // was never expanded still has children to recurse into.
                    populateSchemaDbObjects(node, wait);
                    foreach (TreeNode child in node.Nodes)
                    {
                        GenerateScript(child, wait);
                    }

                }
                if (node.Is<CustomTreeNode>())
                {
                    // The bar counts the category's children; DoEvents after each child keeps the
                    // window painting during the long loop.
                    pb.Maximum = node.Nodes.Count;
                    pb.Value = 0;

                    foreach (TreeNode child in node.Nodes)
                    {
                        GenerateScript(child, wait);
                        pb.Value++;
                        Application.DoEvents();
                    }
                    pb.Value = 0;

                }
                // A table scripts only itself here; its trigger, index and other child nodes are
                // not visited.
                if (node.Is<Table>())
                    node.As<Table>().GenerateScript(OutPutPath);
                if (node.Is<View>())
                    node.As<View>().GenerateScript(OutPutPath);
                if (node.Is<StoredProcedure>())
                    node.As<StoredProcedure>().GenerateScript(OutPutPath);
                if (node.Is<Trigger>())
                    node.As<Trigger>().GenerateScript(OutPutPath);
                if (node.Is<UserDefinedFunction>())
                    node.As<UserDefinedFunction>().GenerateScript(OutPutPath);
            }

            catch (Exception ex)
            {
                // Collects any error from this level; messages pile up one per line, and tbError
                // becomes visible through its TextChanged handler.
                tbError.Text += ex.Message + "\r\n";
            }




        }
        /// <summary>
        /// Toolbar entry for script generation; it clears earlier errors and does nothing without a
        /// selected node.
        /// </summary>
        private void buttonItem1_Click(object sender, EventArgs e)
        {
            var node = tvItems.SelectedNode;
            if (node != null)
            {
                using (Wait waitForm = new Wait(pnlWait))
                {
                    tbError.Clear();
                    GenerateScript(node, waitForm);
                }
            }
        }
        /// <summary>
        /// Context-menu entry with the same behaviour as the toolbar button.
        /// </summary>
        private void generateToolStripMenuItem_Click(object sender, EventArgs e)
        {

            var node = tvItems.SelectedNode;
            if (node != null)
            {
                using (Wait waitForm = new Wait(pnlWait))
                {
                    tbError.Clear();
                    GenerateScript(node, waitForm);
                }
            }
        }



        private void tbError_TextChanged(object sender, EventArgs e)
        {
            // The error box is shown only while it holds text, so clearing it hides it again.
            tbError.Visible = tbError.Text.Length > 0;
        }

        /// <summary>
        /// Runs every .sql file under a chosen folder and its subfolders against the selected
        /// node's database, which is why a selection is required. The dialog starts at the stored
        /// LastPath and a confirmed folder is saved back. Cancelling, or a folder with no .sql
        /// files, leaves the list empty and nothing runs.
        /// </summary>
        private void btRunScript_Click(object sender, EventArgs e)
        {
            var node = tvItems.SelectedNode;
            if (node != null)
            {
                List<string> files = new List<string>();
                fdlgFiles.SelectedPath = LastPath;
                if (fdlgFiles.ShowDialog() == DialogResult.OK)
                {
                    LastPath = fdlgFiles.SelectedPath;
                    var di = new DirectoryInfo(fdlgFiles.SelectedPath);

                    var finfo = di.GetFiles("*.sql", SearchOption.AllDirectories);
                    finfo.ToList().ForEach(fi => files.Add(fi.FullName));
                }
                if (files.Count == 0)
                    return;
                RunScripts(files);

            }

        }

        /// <summary>
        /// Finds the database of the selected node, queues the files in a ScriptEngine and executes
        /// them. The engine's InitRun and NextScriptRunning events set and advance the bar, so they
        /// are attached before Execute. Afterwards each entry of ExceptionMessages is appended to
        /// tbError on its own line.
        /// </summary>
        void RunScripts(List<string> files)
        {
            Wait waitForm = new Wait(pnlWait);

            using (waitForm)
            {
                tbError.Clear();


                Database db = tvItems.SelectedNode.GetDatabase();
                

                var engine = new ScriptEngine(db);
                engine.InitRun += new EventHandler<ScriptEngine.InitRunEventArgs>(engine_InitRun);
                engine.NextScriptRunning += new EventHandler<ScriptEngine.NextScriptRunningEventArgs>(engine_NextScriptRunning);

                engine.AddFiles(files);

                engine.Execute();
                // The explicit string type in the query casts each entry of ExceptionMessages to
                // string.
                var exlist = from string ex in engine.ExceptionMessages 
                             select ex;
                exlist.ToList().ForEach(f => tbError.Text += f + "\r\n");
                pb.Value = 0;
            }


        }

        void engine_NextScriptRunning(object sender, ScriptEngine.NextScriptRunningEventArgs e)
        {
            // Advances the bar by one for each script the engine starts.
            pb.Value += 1;
        }

        void engine_InitRun(object sender, ScriptEngine.InitRunEventArgs e)
        {
            pb.Value = 0;
            // Resets the bar and sizes it to the number of scripts the engine reports.
            pb.Maximum = e.Count;
        }

        /// <summary>
        /// Runs the files picked in a multi-select dialog against the selected node's database;
        /// cancelling leaves the list empty and returns without running anything.
        /// </summary>
        private void btOpenFile_Click(object sender, EventArgs e)
        {
            var node = tvItems.SelectedNode;
            if (node != null)
            {
                List<string> files = new List<string>();
                if (odlgFiles.ShowDialog() == DialogResult.OK)
                {
                    files = odlgFiles.FileNames.ToList();
                }
                if (files.Count == 0)
                    return;
                RunScripts(files);

            }
        }

        /// <summary>
        /// Stored as a value under HKEY_CURRENT_USER\Software\SMO. The getter returns null while no
        /// value has been written yet.
        /// </summary>
        public string LastPath
        {
            get
            {
                RegistryKey CompanyKey = Registry.CurrentUser;
                RegistryKey BaseKey = CompanyKey.CreateSubKey(@"Software\SMO");
                return (string)BaseKey.GetValue("LastPath");
            }
            set
            {
                RegistryKey CompanyKey = Registry.CurrentUser;
                RegistryKey BaseKey = CompanyKey.CreateSubKey(@"Software\SMO");
                BaseKey.SetValue("LastPath", value);
            }

        }
        /// <summary>
        /// Stored the same way as LastPath under the "LastServer" value; written only after a
        /// successful connection.
        /// </summary>
        public string LastServer
        {
            get
            {
                RegistryKey CompanyKey = Registry.CurrentUser;
                RegistryKey BaseKey = CompanyKey.CreateSubKey(@"Software\SMO");
                return (string)BaseKey.GetValue("LastServer");
            }
            set
            {
                RegistryKey CompanyKey = Registry.CurrentUser;
                RegistryKey BaseKey = CompanyKey.CreateSubKey(@"Software\SMO");
                BaseKey.SetValue("LastServer", value);
            }

        }
        /// <summary>
        /// Stored the same way as LastPath under the "LastUser" value; like LastServer it is
        /// written only after a successful connection.
        /// </summary>
        public string LastUser
        {
            get
            {
                RegistryKey CompanyKey = Registry.CurrentUser;
                RegistryKey BaseKey = CompanyKey.CreateSubKey(@"Software\SMO");
                return (string)BaseKey.GetValue("LastUser");
            }
            set
            {
                RegistryKey CompanyKey = Registry.CurrentUser;
                RegistryKey BaseKey = CompanyKey.CreateSubKey(@"Software\SMO");
                BaseKey.SetValue("LastUser", value);
            }
        }

        /// <summary>
        /// Shared by the three file-group menu entries; each entry's Tag holds the file-group name
        /// passed on, for example "SGTran_Data" for Transactional Data. The returned text replaces
        /// the error box content, which shows it when not empty.
        /// </summary>
        private void baseDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileGroup = (sender as ToolStripMenuItem).Tag.ToString();
            if (tvItems.SelectedNode.Is<Table>())
                tbError.Text = tvItems.SelectedNode.As<Table>().FixFileGroup(fileGroup);

        }

        /// <summary>
        /// Only acts on column nodes, the only kind for which SetPopupMenus enables this entry.
        /// </summary>
        private void createIndexOnThisColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode.Is<Column>())
                tvItems.SelectedNode.As<Column>().CreateIndex();

        }

        private void buttonItem1_Click_1(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Resolves the database, and where possible the table and column, from the selected node
        /// and opens the foreign-key dialog with them; table and column stay null for database and
        /// schema nodes. A column is taken only when its parent is a Table, so a view's column
        /// leaves all three values null.
        /// </summary>
        private void mnuCreateFK_Click(object sender, EventArgs e)
        {
            Table tbl = null;
            Column col = null;
            Database db = null;
            if (tvItems.SelectedNode.Is<Schema>())
            {
                db = tvItems.SelectedNode.As<Schema>().Parent;
            }
            if (tvItems.SelectedNode.Is<Database>())
            {
                db = tvItems.SelectedNode.As<Database>();
            }
            if (tvItems.SelectedNode.Is<Table>())
            {
                tbl = tvItems.SelectedNode.As<Table>();
                db = tbl.Parent;
            }
            if (tvItems.SelectedNode.Is<Column>())
            {
                if (tvItems.SelectedNode.As<Column>().Parent is Table)
                {
                    col = tvItems.SelectedNode.As<Column>();
                    tbl = (Table)col.Parent;
                    db = tbl.Parent;
                }
            }
            FrmCreateForeignKey f = new FrmCreateForeignKey(db,tbl, col);
            f.ShowDialog();
        }
        /// <summary>
        /// For a schema the table names are corrected one table at a time with the bar counting
        /// tables; for a single table no wait panel is shown.
        /// </summary>
        private void mnuCorrectFkNames_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode.Is<Schema>())
            {
                using (var w = new Wait(pnlWait))
                {
                    List<Table> tables = tvItems.SelectedNode.As<Schema>().GetTables();
                    pb.Maximum = tables.Count;
                    pb.Value = 0;
                    foreach (Table item in tables)
                    {
                        item.CorrectFKNames();
                        pb.Value++;
                    }
                }
            }
            if (tvItems.SelectedNode.Is<Table>())
            {
                tvItems.SelectedNode.As<Table>().CorrectFKNames();
            }

        }
        /// <summary>
        /// Same layout as mnuCorrectFkNames_Click, correcting index names instead.
        /// </summary>
        private void mnuCorrectIndexNames_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode.Is<Schema>())
            {
                using (var w = new Wait(pnlWait))
                {
                    List<Table> tables = tvItems.SelectedNode.As<Schema>().GetTables();
                    pb.Maximum = tables.Count;
                    pb.Value = 0;
                    foreach (Table item in tables)
                    {
                        item.CorrectIndexNames();
                        pb.Value++;
                    }
                }
            }
            if (tvItems.SelectedNode.Is<Table>())
            {
                tvItems.SelectedNode.As<Table>().CorrectIndexNames();
            }

        }
        /// <summary>
        /// Both corrections run per table; in the schema branch foreign keys come first, in the
        /// single-table branch indexes come first.
        /// </summary>
        private void mnuFkAndIndexNames_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode.Is<Schema>())
            {
                using (var w = new Wait(pnlWait))
                {
                    List<Table> tables = tvItems.SelectedNode.As<Schema>().GetTables();
                    pb.Maximum = tables.Count;
                    pb.Value = 0;
                    foreach (Table item in tables)
                    {
                        item.CorrectFKNames();
                        item.CorrectIndexNames();
                        pb.Value++;
                    }
                }
            }
            if (tvItems.SelectedNode.Is<Table>())
            {
                tvItems.SelectedNode.As<Table>().CorrectIndexNames();
                tvItems.SelectedNode.As<Table>().CorrectFKNames();
            }

        }


        private void mnuGenerateException_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts the text generated for the selected table on the clipboard; other node kinds are
        /// ignored.
        /// </summary>
        private void exceptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode.Is<Table>())
                Clipboard.SetText(UtilityExtensions.GenerateExceptionMapping(tvItems.SelectedNode.As<Table>()));
        }

        /// <summary>
        /// Same as the exceptions entry, copying the generated messages text instead.
        /// </summary>
        private void messagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode.Is<Table>())
                Clipboard.SetText(UtilityExtensions.GenerateExceptionMessages(tvItems.SelectedNode.As<Table>()));
        }
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            // Bound to F5 through the menu's shortcut; re-reads the selected node from the server
            // before rebuilding it.
            ShowItemsInTree(tvItems.SelectedNode, true);


        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnGenerateScript = new DevComponents.DotNetBar.ButtonItem();
            this.btRunScript = new DevComponents.DotNetBar.ButtonItem();
            this.btOpenFile = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlWait = new DevComponents.DotNetBar.PanelEx();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.grd = new Janus.Windows.GridEX.GridEX();
            this.sgPanel1 = new DevComponents.DotNetBar.PanelEx();
            this.tvItems = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenerateException = new System.Windows.Forms.ToolStripMenuItem();
            this.messagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exceptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.baseDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tranDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorrectNames = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFkAndIndexNames = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorrectFkNames = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorrectIndexNames = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateFK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.sgPanel2 = new DevComponents.DotNetBar.PanelEx();
            this.tbError = new System.Windows.Forms.TextBox();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.tbPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbUser = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnConnet = new DevComponents.DotNetBar.ButtonX();
            this.tbServer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.odlgFiles = new System.Windows.Forms.OpenFileDialog();
            this.fdlgFiles = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlWait.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.sgPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGenerateScript,
            this.btRunScript,
            this.buttonItem1});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(703, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnGenerateScript
            // 
            this.btnGenerateScript.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGenerateScript.Image = ((System.Drawing.Image)(resources.GetObject("btnGenerateScript.Image")));
            this.btnGenerateScript.ImagePaddingHorizontal = 8;
            this.btnGenerateScript.Name = "btnGenerateScript";
            this.btnGenerateScript.Text = "Generate Scripts";
            this.btnGenerateScript.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // btRunScript
            // 
            this.btRunScript.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btRunScript.Image = ((System.Drawing.Image)(resources.GetObject("btRunScript.Image")));
            this.btRunScript.ImagePaddingHorizontal = 8;
            this.btRunScript.Name = "btRunScript";
            this.btRunScript.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btOpenFile});
            this.btRunScript.Text = "Run Scripts";
            this.btRunScript.Click += new System.EventHandler(this.btRunScript_Click);
            // 
            // btOpenFile
            // 
            this.btOpenFile.ImagePaddingHorizontal = 8;
            this.btOpenFile.Name = "btOpenFile";
            this.btOpenFile.Text = "Open File";
            this.btOpenFile.Click += new System.EventHandler(this.btOpenFile_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.pnlWait);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 25);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(703, 512);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // pnlWait
            // 
            this.pnlWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWait.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlWait.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlWait.Controls.Add(this.pb);
            this.pnlWait.Location = new System.Drawing.Point(226, 203);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(190, 71);
            this.pnlWait.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlWait.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlWait.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlWait.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlWait.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlWait.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlWait.Style.GradientAngle = 90;
            this.pnlWait.TabIndex = 8;
            this.pnlWait.Text = "Please Wait....";
            this.pnlWait.Visible = false;
            // 
            // pb
            // 
            this.pb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pb.Location = new System.Drawing.Point(0, 54);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(190, 17);
            this.pb.TabIndex = 8;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.grd);
            this.panelEx3.Controls.Add(this.sgPanel1);
            this.panelEx3.Controls.Add(this.tbError);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 36);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(703, 476);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 2;
            this.panelEx3.Text = "panelEx3";
            // 
            // grd
            // 
            this.grd.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grd.AlternatingColors = true;
            this.grd.ColumnAutoResize = true;
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grd.Location = new System.Drawing.Point(320, 0);
            this.grd.Name = "grd";
            this.grd.Size = new System.Drawing.Size(383, 384);
            this.grd.TabIndex = 3;
            this.grd.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // sgPanel1
            // 
            this.sgPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.sgPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sgPanel1.Controls.Add(this.tvItems);
            this.sgPanel1.Controls.Add(this.sgPanel2);
            this.sgPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.sgPanel1.Location = new System.Drawing.Point(0, 0);
            this.sgPanel1.Name = "sgPanel1";
            this.sgPanel1.Size = new System.Drawing.Size(320, 384);
            this.sgPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.sgPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.sgPanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.sgPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sgPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.sgPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.sgPanel1.Style.GradientAngle = 90;
            this.sgPanel1.TabIndex = 4;
            // 
            // tvItems
            // 
            this.tvItems.ContextMenuStrip = this.contextMenuStrip1;
            this.tvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvItems.HideSelection = false;
            this.tvItems.ImageIndex = 0;
            this.tvItems.ImageList = this.imageList1;
            this.tvItems.Location = new System.Drawing.Point(0, 28);
            this.tvItems.Name = "tvItems";
            this.tvItems.SelectedImageIndex = 0;
            this.tvItems.ShowNodeToolTips = true;
            this.tvItems.Size = new System.Drawing.Size(320, 356);
            this.tvItems.TabIndex = 3;
            this.tvItems.DoubleClick += new System.EventHandler(this.tvItems_DoubleClick);
            this.tvItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvItems_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefresh,
            this.generateToolStripMenuItem,
            this.mnuGenerateException,
            this.toolStripMenuItem1,
            this.mnuFileGroup,
            this.mnuCorrectNames,
            this.toolStripMenuItem2,
            this.mnuCreateIndex,
            this.mnuCreateFK});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(258, 192);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = ((System.Drawing.Image)(resources.GetObject("mnuRefresh.Image")));
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Size = new System.Drawing.Size(257, 22);
            this.mnuRefresh.Text = "Referesh";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("generateToolStripMenuItem.Image")));
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.generateToolStripMenuItem.Text = "Generate Script";
            this.generateToolStripMenuItem.Click += new System.EventHandler(this.generateToolStripMenuItem_Click);
            // 
            // mnuFileGroup
            // 
            this.mnuFileGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.baseDataToolStripMenuItem,
            this.tranDataToolStripMenuItem,
            this.tempDataToolStripMenuItem});
            this.mnuFileGroup.Name = "mnuFileGroup";
            this.mnuFileGroup.Size = new System.Drawing.Size(257, 22);
            this.mnuFileGroup.Text = "Fix File Groups";
            // 
            // baseDataToolStripMenuItem
            // 
            this.baseDataToolStripMenuItem.Name = "baseDataToolStripMenuItem";
            this.baseDataToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.baseDataToolStripMenuItem.Tag = "SGBase_Data";
            this.baseDataToolStripMenuItem.Text = "Basic Data";
            this.baseDataToolStripMenuItem.Click += new System.EventHandler(this.baseDataToolStripMenuItem_Click);
            // 
            // tranDataToolStripMenuItem
            // 
            this.tranDataToolStripMenuItem.Name = "tranDataToolStripMenuItem";
            this.tranDataToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.tranDataToolStripMenuItem.Tag = "SGTran_Data";
            this.tranDataToolStripMenuItem.Text = "Transactional Data";
            this.tranDataToolStripMenuItem.Click += new System.EventHandler(this.baseDataToolStripMenuItem_Click);
            // 
            // tempDataToolStripMenuItem
            // 
            this.tempDataToolStripMenuItem.Name = "tempDataToolStripMenuItem";
            this.tempDataToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.tempDataToolStripMenuItem.Tag = "SGTemp_Data";
            this.tempDataToolStripMenuItem.Text = "Temporary Data";
            this.tempDataToolStripMenuItem.Click += new System.EventHandler(this.baseDataToolStripMenuItem_Click);
            // 
            // mnuCorrectNames
            // 
            this.mnuCorrectNames.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFkAndIndexNames,
            this.mnuCorrectFkNames,
            this.mnuCorrectIndexNames});
            this.mnuCorrectNames.Name = "mnuCorrectNames";
            this.mnuCorrectNames.Size = new System.Drawing.Size(257, 22);
            this.mnuCorrectNames.Text = "Correct Names";
            // 
            // mnuFkAndIndexNames
            // 
            this.mnuFkAndIndexNames.Name = "mnuFkAndIndexNames";
            this.mnuFkAndIndexNames.Size = new System.Drawing.Size(200, 22);
            this.mnuFkAndIndexNames.Text = "Foreign Keys And Indexes";
            this.mnuFkAndIndexNames.Click += new System.EventHandler(this.mnuFkAndIndexNames_Click);
            // 
            // mnuCorrectFkNames
            // 
            this.mnuCorrectFkNames.Name = "mnuCorrectFkNames";
            this.mnuCorrectFkNames.Size = new System.Drawing.Size(200, 22);
            this.mnuCorrectFkNames.Text = "Foreign Key Names";
            this.mnuCorrectFkNames.Click += new System.EventHandler(this.mnuCorrectFkNames_Click);
            // 
            // mnuCorrectIndexNames
            // 
            this.mnuCorrectIndexNames.Name = "mnuCorrectIndexNames";
            this.mnuCorrectIndexNames.Size = new System.Drawing.Size(200, 22);
            this.mnuCorrectIndexNames.Text = "Index Names";
            this.mnuCorrectIndexNames.Click += new System.EventHandler(this.mnuCorrectIndexNames_Click);
            // 
            // mnuCreateFK
            // 
            this.mnuCreateFK.Name = "mnuCreateFK";
            this.mnuCreateFK.Size = new System.Drawing.Size(257, 22);
            this.mnuCreateFK.Text = "Create ForeignKey";
            this.mnuCreateFK.Click += new System.EventHandler(this.mnuCreateFK_Click);
            // 
            // mnuCreateIndex
            // 
            this.mnuCreateIndex.Name = "mnuCreateIndex";
            this.mnuCreateIndex.Size = new System.Drawing.Size(257, 22);
            this.mnuCreateIndex.Text = "Create Index on this Column";
            this.mnuCreateIndex.Click += new System.EventHandler(this.createIndexOnThisColumnToolStripMenuItem_Click);
            // 
            // mnuGenerateException
            // 
            this.mnuGenerateException.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.messagesToolStripMenuItem,
            this.exceptionsToolStripMenuItem});
            this.mnuGenerateException.Name = "mnuGenerateException";
            this.mnuGenerateException.Size = new System.Drawing.Size(257, 22);
            this.mnuGenerateException.Text = "Generate Exception Message Mapping";
            this.mnuGenerateException.Click += new System.EventHandler(this.mnuGenerateException_Click);
            // 
            // messagesToolStripMenuItem
            // 
            this.messagesToolStripMenuItem.Name = "messagesToolStripMenuItem";
            this.messagesToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.messagesToolStripMenuItem.Text = "Messages (to ClipBoard)";
            this.messagesToolStripMenuItem.Click += new System.EventHandler(this.messagesToolStripMenuItem_Click);
            // 
            // exceptionsToolStripMenuItem
            // 
            this.exceptionsToolStripMenuItem.Name = "exceptionsToolStripMenuItem";
            this.exceptionsToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.exceptionsToolStripMenuItem.Text = "Exceptions (to ClipBoard)";
            this.exceptionsToolStripMenuItem.Click += new System.EventHandler(this.exceptionsToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "database.ico");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "Index2.ico");
            this.imageList1.Images.SetKeyName(4, "PK.ico");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "trigger.ico");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "Fk.ico");
            this.imageList1.Images.SetKeyName(10, "Function.ico");
            this.imageList1.Images.SetKeyName(11, "Param.ico");
            this.imageList1.Images.SetKeyName(12, "Schema.ico");
            this.imageList1.Images.SetKeyName(13, "index.ico");
            // 
            // sgPanel2
            // 
            this.sgPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.sgPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sgPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.sgPanel2.Location = new System.Drawing.Point(0, 0);
            this.sgPanel2.Name = "sgPanel2";
            this.sgPanel2.Size = new System.Drawing.Size(320, 28);
            this.sgPanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.sgPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.sgPanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.sgPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sgPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.sgPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.sgPanel2.Style.GradientAngle = 90;
            this.sgPanel2.TabIndex = 4;
            this.sgPanel2.Visible = false;
            // 
            // tbError
            // 
            this.tbError.BackColor = System.Drawing.SystemColors.Info;
            this.tbError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbError.Location = new System.Drawing.Point(0, 384);
            this.tbError.Multiline = true;
            this.tbError.Name = "tbError";
            this.tbError.ReadOnly = true;
            this.tbError.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbError.Size = new System.Drawing.Size(703, 92);
            this.tbError.TabIndex = 8;
            this.tbError.Visible = false;
            this.tbError.WordWrap = false;
            this.tbError.TextChanged += new System.EventHandler(this.tbError_TextChanged);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.tbPassword);
            this.panelEx2.Controls.Add(this.tbUser);
            this.panelEx2.Controls.Add(this.labelX1);
            this.panelEx2.Controls.Add(this.btnConnet);
            this.panelEx2.Controls.Add(this.tbServer);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(703, 36);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 1;
            // 
            // tbPassword
            // 
            // 
            // 
            // 
            this.tbPassword.Border.Class = "TextBoxBorder";
            this.tbPassword.Location = new System.Drawing.Point(257, 10);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(74, 20);
            this.tbPassword.TabIndex = 4;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // tbUser
            // 
            // 
            // 
            // 
            this.tbUser.Border.Class = "TextBoxBorder";
            this.tbUser.Location = new System.Drawing.Point(177, 10);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(74, 20);
            this.tbUser.TabIndex = 3;
            this.tbUser.Text = "sa";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(13, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(44, 19);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "Server :";
            // 
            // btnConnet
            // 
            this.btnConnet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConnet.Image = ((System.Drawing.Image)(resources.GetObject("btnConnet.Image")));
            this.btnConnet.Location = new System.Drawing.Point(337, 10);
            this.btnConnet.Name = "btnConnet";
            this.btnConnet.Size = new System.Drawing.Size(75, 20);
            this.btnConnet.TabIndex = 1;
            this.btnConnet.Text = "Connect";
            this.btnConnet.Click += new System.EventHandler(this.btnConnet_Click);
            // 
            // tbServer
            // 
            // 
            // 
            // 
            this.tbServer.Border.Class = "TextBoxBorder";
            this.tbServer.Location = new System.Drawing.Point(63, 10);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(108, 20);
            this.tbServer.TabIndex = 0;
            this.tbServer.Text = "dbhost.example\\Sql2005";
            // 
            // odlgFiles
            // 
            this.odlgFiles.Filter = "Script Files (*.sql)|*.sql|All files (*.*)|*.*";
            this.odlgFiles.Multiselect = true;
            this.odlgFiles.RestoreDirectory = true;
            this.odlgFiles.Title = "Openning Scripts to Run";
            // 
            // fdlgFiles
            // 
            this.fdlgFiles.Description = "Runnig all sql file from subdirectories";
            this.fdlgFiles.ShowNewFolderButton = false;
            // 
            // buttonItem1
            // 
            this.buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(254, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(254, 6);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 537);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.bar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Text = "Script Generator";
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.pnlWait.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.sgPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        /// <summary>
        /// Shows the wait panel from construction until Dispose, so it is meant for a using block.
        /// With a progress bar it also forwards Maximum, Step and Reset to it; without one those
        /// calls do nothing. Instances share one panel, so disposing a nested Wait hides the panel
        /// while an outer one is still open.
        /// </summary>
        class Wait : IDisposable
        {
            DevComponents.DotNetBar.PanelEx panel;
            ProgressBar progressbar;

            /// <summary>
            /// Chains to the panel-only constructor, so the panel is shown before the bar is
            /// attached.
            /// </summary>
            public Wait(DevComponents.DotNetBar.PanelEx panel, ProgressBar progressbar) : this(panel)
            {
                this.progressbar = progressbar;
            }
            public Wait(DevComponents.DotNetBar.PanelEx panel)
            {
                this.panel = panel;
                panel.Visible = true;
                // DoEvents lets the panel paint before the caller starts blocking work on the UI
                // thread.
                Application.DoEvents();
            }

            /// <summary>
            /// Write-only; callers set it to the number of Step calls they are about to make.
            /// </summary>
            public int Maximum
            {
                set
                {
                    if (this.progressbar != null)
                        this.progressbar.Maximum = value;
                }
            }

            /// <summary>
            /// DoEvents after each step keeps the bar moving while the work runs on the UI thread.
            /// </summary>
            public void Step()
            {
                if (this.progressbar != null)
                {
                    this.progressbar.Value += 1;
                    Application.DoEvents();
                }
            }
            public void Reset()
            {
                if (this.progressbar != null)
                {
                    this.progressbar.Value = 0;
                    Application.DoEvents();
                }
            }

            public void Dispose()
            {
                // The bar is reset as well, so the next operation starts from zero.
                panel.Visible = false;
                if (this.progressbar != null)
                    this.progressbar.Value = 0;
            }


        }



    }
    #endregion
}
