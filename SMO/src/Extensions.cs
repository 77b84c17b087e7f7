/*
 * Turns SMO database objects into WinForms tree nodes and reads them back. Each AsTreeNode
 * overload stores the SMO object in the node's Tag and sets a label and an image index. Table and
 * column nodes are coloured, with a tooltip, when a filegroup or naming check fails. Is and As
 * recover the object by the type of its Tag, and GetDatabase uses them to find the owning database
 * from any node, walking up through folder, column, parameter and trigger nodes. GetTables and
 * GetViews filter the parent database's collections by schema name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.SqlServer.Management.Smo;
using View = Microsoft.SqlServer.Management.Smo.View;

namespace SMO
{
    public static class Extensions
    {
        /// <summary>
        /// Gives false both for a null Tag and for a Tag of another type, so callers never need a
        /// separate null check before testing a node.
        /// </summary>
        public static bool Is<T>(this TreeNode node) where T : class
        {
            if (node.Tag == null)
                return false;
            if (node.Tag is T)
                return true;
            return false;
        }
        /// <summary>
        /// Returns the Tag cast to T, or null when Is&lt;T&gt; fails, so a caller can test the
        /// result for null instead of calling Is first.
        /// </summary>
        public static T As<T>(this TreeNode node) where T : class
        {
            if (node.Is<T>())
                return node.Tag as T;
            return null;
        }

        public static TreeNode AsTreeNode(this TableViewBase obj)
        {
            var childNode = new TreeNode();
            childNode.Text = obj.Name;
            // Encrypted views get a " $" suffix, the same marker used for encrypted procedures and
            // functions.
            if (obj is View && (obj as View).IsEncrypted)
                childNode.Text += " $";
            childNode.Tag = obj;
            childNode.ImageIndex = 5;            
            childNode.SelectedImageIndex = childNode.ImageIndex;
            // The filegroup is compared case-insensitively, so "PRIMARY" and "primary" both turn
            // the table red; views are never flagged.
            if (obj is Table && string.Compare((obj as Table).FileGroup, "Primary", true) == 0)
            {
                childNode.ForeColor = Color.Red;
                childNode.ToolTipText = "Table fileGroup should not be PRIMARY";
            }
            return childNode;
        }

        public static TreeNode AsTreeNode(this Column col)
        {
            var childNode = new TreeNode();
            // Label shows the name, the data type and the Nullable flag as True or False.
            childNode.Text = string.Format("{0} ({1},{2})", col.Name, col.DataType, col.Nullable);
            childNode.Tag = col;
            childNode.ImageIndex = 8;
            childNode.SelectedImageIndex = childNode.ImageIndex;

            //Validate if column name is like XXXXRef then it should have a foreign key
            var table = col.Parent as Table;
            // Only columns whose parent is a Table are checked, and only when the name ends in Ref
            // in any letter case.
            if (table != null && col.Name.EndsWith("Ref", StringComparison.OrdinalIgnoreCase))
            {
                var isOk = false;
                // The column passes as soon as any foreign key of the table lists it by name; the
                // loop stops at the first match.
                var fks = table.ForeignKeys.Cast<ForeignKey>().ToList();
                foreach (var fk in fks)
                    if (fk.Columns.Contains(col.Name))
                    {
                        isOk = true;
                        break;
                    }
                if (!isOk)
                {
                    //Remove Ref + postfix=Type
                    var colName = col.Name.ToLower();
                    // Example: CustomerRef lowers to customerref, LastIndexOf finds the final
                    // "ref" at index 8, Remove keeps customer, and the name to look for becomes
                    // customertype.
                    var newColName = colName.Remove(colName.LastIndexOf("ref")) + "type";
                    var foundType = false;
                    // Any sibling column with that name, in any case, marks the column as a type
                    // reference and colours it green; with no such column it is shown red.
                    foreach (Column column in table.Columns)
                        if (string.Compare(column.Name.ToLower(), newColName, true) == 0)
                        {
                            foundType = true;
                            break;
                        }

                    if (foundType)
                    {
                        childNode.ForeColor = Color.DarkGreen;
                        childNode.ToolTipText = "This column is (Type Reference) and it is ok";
                    }
                    else
                    {
                        childNode.ForeColor = Color.Red;
                        childNode.ToolTipText = "This column should have foreign key";
                    }
                }
            }
            return childNode;
        }

        public static TreeNode AsTreeNode(this Trigger obj)
        {
            var childNode = new TreeNode();
            // Builds a comma list of the events that fire the trigger, for example "Ins,Upd,", and
            // then cuts from the last comma onward, giving "Ins,Upd".
            string typ = "";
            if (obj.Insert)
                typ += "Ins,";
            if (obj.Update)
                typ += "Upd,";
            if (obj.Delete)
                typ += "Del,";
            typ = typ.Remove(typ.LastIndexOf(','));
            // Label reads name, InsteadOf or After, then the events, for example "trg
            // (After,Ins,Upd)".
            childNode.Text = string.Format("{0} ({1},{2})", obj.Name, obj.InsteadOf ? "InsteadOf" : "After", typ);
            childNode.Tag = obj;
            childNode.ImageIndex = 6;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this Index obj)
        {
            var childNode = new TreeNode();
            // Label shows uniqueness and clustering, for example "IX_Name (Unique,NonClustered)".
            childNode.Text = string.Format("{0} ({1},{2})", obj.Name, obj.IsUnique ? "Unique" : "Non-Unique", obj.IsClustered ? "Clustered" : "NonClustered");
            childNode.Tag = obj;
            childNode.ImageIndex = 3;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this ForeignKey obj)
        {
            var childNode = new TreeNode();
            childNode.Text = obj.Name;
            childNode.Tag = obj;
            childNode.ImageIndex = 1;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this ForeignKeyColumn obj)
        {
            var childNode = new TreeNode();
            childNode.Text = obj.Name;
            childNode.Tag = obj;
            childNode.ImageIndex = 8;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this Schema obj)
        {
            var childNode = new TreeNode();
            childNode.Text = obj.Name;
            childNode.Tag = obj;
            childNode.ImageIndex = 12;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this Database obj)
        {
            var childNode = new TreeNode();
            childNode.Text = obj.Name;
            childNode.Tag = obj;
            childNode.ImageIndex = 0;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this StoredProcedure obj)
        {
            var childNode = new TreeNode();
            childNode.Text = obj.Name;
            if (obj.IsEncrypted)
                childNode.Text += " $";
            childNode.Tag = obj;
            childNode.ImageIndex = 10;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this UserDefinedFunction obj)
        {
            var childNode = new TreeNode();
            // The " $" marker for encrypted functions is appended after the parenthesised data
            // type.
            childNode.Text = string.Format("{0} ({1})", obj.Name, obj.DataType);
            childNode.Tag = obj;
            if (obj.IsEncrypted)
                childNode.Text += " $";
            childNode.ImageIndex = 10;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        public static TreeNode AsTreeNode(this Parameter obj)
        {
            var childNode = new TreeNode();
            childNode.Text = string.Format("{0} ({1})", obj.Name, obj.DataType);
            childNode.Tag = obj;
            childNode.ImageIndex = 11;
            childNode.SelectedImageIndex = childNode.ImageIndex;
            return childNode;
        }

        /// <summary>
        /// Schema, table, view, procedure and function nodes return their SMO Parent directly.
        /// Folder, column, parameter and trigger nodes instead recurse into the parent tree node
        /// until one of those is reached. A node with any other Tag, or with no Tag, gives null.
        /// </summary>
        public static Database GetDatabase(this TreeNode node)
        {
            if (node.Is<Database>())
                return node.As<Database>();
            else if (node.Is<Schema>())
                return node.As<Schema>().Parent;
            else if (node.Is<Table>())
                return node.As<Table>().Parent;
            else if (node.Is<View>())
                return node.As<View>().Parent;
            else if (node.Is<StoredProcedure>())
                return node.As<StoredProcedure>().Parent;
            else if (node.Is<UserDefinedFunction>())
                return node.As<UserDefinedFunction>().Parent;
            else if (node.Is<CustomTreeNode>())
                return node.Parent.GetDatabase();
            else if (node.Is<Column>())
                return node.Parent.GetDatabase();
            else if (node.Is<Parameter>())
                return node.Parent.GetDatabase();
            else if (node.Is<Trigger>())
                return node.Parent.GetDatabase();
            return null;
        }

        public static List<Table> GetTables(this Schema schema)
        {
            var database = schema.Parent;
            // Scans every table of the parent database and keeps those whose schema matches the
            // schema name, case-insensitively; the result is a new list.
            return database.Tables.Cast<Table>().Where(t => string.Compare(t.Schema, schema.Name, true) == 0).ToList();
        }
        public static List<View> GetViews(this Schema schema)
        {
            var database = schema.Parent;
            // Same filter as GetTables, applied to the database's views.
            return database.Views.Cast<View>().Where(t => string.Compare(t.Schema, schema.Name, true) == 0).ToList();
        }
    };
}
