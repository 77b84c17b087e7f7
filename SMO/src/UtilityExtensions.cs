/*
 * Provides SQL Server Management Objects extension methods that change indexes and foreign keys on
 * a live database, and that build XML fragments linking constraint violations to message names.
 * CorrectFKNames and CorrectIndexNames rebuild constraints and indexes under a name made from
 * schema, table and column names. Each of them, like CreateIndex, runs inside a TransactionScope
 * that is completed only after all its work. GenerateExceptionMessages and
 * GenerateExceptionMapping walk the same foreign keys and unique indexes. They share private name
 * builders, so each Message element and its Mapping element carry the same name.
 */
namespace SMO
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.SqlServer.Management.Smo;

    public static class UtilityExtensions
    {
        /// <summary>
        /// Adds one non-unique nonclustered index on the column, named IX_{table}_{column} with no
        /// schema part. For example, column CustomerRef in table Orders gives
        /// IX_Orders_CustomerRef. When the column's parent is not a Table, such as a view, nothing
        /// is created, but the scope is still completed.
        /// </summary>
        public static void CreateIndex(this Column col)
        {
            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
            {
                if (col.Parent is Table)
                {
                    Table parent = col.Parent as Table;
                    Index index = new Index();
                    index.Parent = parent;
                    index.Name = string.Format("IX_{0}_{1}", parent.Name, col.Name);
                    index.IsClustered = false;
                    index.IsUnique = false;
                    // Create fails unless a file group with this name exists in the database.
                    index.FileGroup = "SGIndex_Data";
                    index.IndexedColumns.Add(new IndexedColumn(index, col.Name));
                    index.Create();
                }
                scope.Complete();
            }
        }

        /// <summary>
        /// Renames each foreign key to FK_{schema}_{table}_{first column}; for example, dbo.Orders
        /// with first column CustomerRef gives FK_dbo_Orders_CustomerRef. A key whose name differs
        /// is dropped and recreated with the same columns, referenced table and update and delete
        /// actions.
        /// </summary>
        public static void CorrectFKNames(this Table tbl)
        {
            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
            {
                // The keys are copied to a list first, so the loop does not enumerate the
                // collection that Drop and Create change.
                List<ForeignKey> list = tbl.ForeignKeys.Cast<ForeignKey>().ToList();
                foreach (ForeignKey key in list)
                {
                    string correctName = string.Format("FK_{0}_{1}_{2}", tbl.Schema, tbl.Name, key.Columns[0].Name);
                    if (correctName != key.Name)
                    {
                        ForeignKey newKey = new ForeignKey(tbl, correctName);
                        foreach (ForeignKeyColumn column in key.Columns)
                        {
                            newKey.Columns.Add(new ForeignKeyColumn(newKey, column.Name, column.ReferencedColumn));
                        }
                        newKey.DeleteAction = key.DeleteAction;
                        newKey.UpdateAction = key.UpdateAction;
                        newKey.ReferencedTable = key.ReferencedTable;
                        newKey.ReferencedTableSchema = key.ReferencedTableSchema;
                        // The old key is dropped before the new one is created, and both steps sit
                        // inside the same transaction scope.
                        key.Drop();
                        newKey.Create();
                    }
                }
                scope.Complete();
            }
        }

        /// <summary>
        /// Gives every index that is not a primary key the name IX_ or UIX_, then schema, table and
        /// each indexed column, joined with underscores. For example, a unique index on Code in
        /// dbo.Products becomes UIX_dbo_Products_Code. A primary key is renamed to
        /// PK_{schema}_{table} only after the user confirms.
        /// </summary>
        public static void CorrectIndexNames(this Table tbl)
        {
            // The list is taken before the loop because indexes are dropped and recreated inside
            // it. The name-clash check below reads the table's own collection, which holds the
            // indexes recreated so far.
            List<Index> list = tbl.Indexes.Cast<Index>().ToList();
            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
            {
                foreach (Index index in list)
                {
                    string correctName = "";
                    // Plain indexes and unique-key constraints take this branch, and every other
                    // key type goes to the primary key branch below.
                    if ((index.IndexKeyType == IndexKeyType.None) || (index.IndexKeyType == IndexKeyType.DriUniqueKey))
                    {
                        if (index.IsUnique)
                        {
                            correctName = string.Format("UIX_{0}_{1}", tbl.Schema, tbl.Name);
                        }
                        else
                        {
                            correctName = string.Format("IX_{0}_{1}", tbl.Schema, tbl.Name);
                        }
                        // This comparison uses the base name before any column names are added.
                        // The full name is compared again once the columns are appended.
                        if (correctName != index.Name)
                        {
                            Index newIndex = new Index();
                            newIndex.Parent = tbl;
                            foreach (IndexedColumn column in index.IndexedColumns)
                            {
                                // Every indexed column, included columns as well, is appended in
                                // collection order. For example, IX_dbo_Orders with columns Date
                                // and Status gives IX_dbo_Orders_Date_Status.
                                correctName = correctName + "_" + column.Name;
                            }
                            if (correctName == index.Name)
                            {
                                continue;
                            }
                            // The match ignores case. If any index in the table already has the
                            // target name, such as one recreated earlier in this loop, the current
                            // index is dropped and not recreated.
                            if (tbl.Indexes.Cast<Index>().Where(i => string.Compare(i.Name, correctName, true) == 0).Count() > 0)
                            {
                                index.Drop();
                                continue;
                            }
                            newIndex.Name = correctName;
                            foreach (IndexedColumn column in index.IndexedColumns)
                            {
                                // The sort direction and the included-column flag are copied, so
                                // the recreated index keeps the same key and included columns.
                                newIndex.IndexedColumns.Add(new IndexedColumn(newIndex, column.Name, column.Descending) { IsIncluded = column.IsIncluded });
                            }
                            newIndex.IndexKeyType = index.IndexKeyType;
                            newIndex.IsClustered = index.IsClustered;
                            newIndex.IsFullTextKey = index.IsFullTextKey;
                            newIndex.IsUnique = index.IsUnique;
                            newIndex.PadIndex = index.PadIndex;
                            newIndex.ParentXmlIndex = index.ParentXmlIndex;
                            newIndex.PartitionScheme = index.PartitionScheme;
                            newIndex.SecondaryXmlIndexType = index.SecondaryXmlIndexType;
                            newIndex.SortInTempdb = index.SortInTempdb;
                            // As with foreign keys, the old index is dropped before the new one is
                            // created, inside the transaction scope.
                            index.Drop();
                            newIndex.Create();
                        }
                    }
                    else
                    {
                        correctName = string.Format("PK_{0}_{1}", tbl.Schema, tbl.Name);
                        // A primary key is renamed in place with sp_rename rather than recreated.
                        // The rename runs only when the name differs and the user answers Yes in
                        // the message box.
                        if (((correctName != index.Name) && (System.Windows.Forms.MessageBox.Show(string.Format("Invalid primary key name Old:{0}, Correct:{1}\rWith correcting primary key constraint name, all indexes will be deleted.And you'll need to re-run you table script.\rDo you want to continue?", index.Name, correctName), "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)))
                        {
                            // Single quotes are doubled in every part, so names containing quotes
                            // stay valid inside the N'...' literals.
                            string script = string.Format("EXEC sp_rename N'{0}.{1}.{2}', N'{3}'", tbl.Schema.Replace("'", "''"), tbl.Name.Replace("'", "''"), index.Name.Replace("'", "''"), correctName.Replace("'", "''"));
                            ScriptEngine engine = new ScriptEngine(tbl.Parent);
                            engine.RunScript(script);
                            // Script errors are collected by the engine rather than thrown. They
                            // are shown to the user, and then the loop carries on and the scope is
                            // still completed.
                            if (engine.ExceptionMessages.Count > 0)
                            {
                                System.Windows.Forms.MessageBox.Show(engine.ExceptionMessages.ToStrings());
                            }
                        }
                    }
                }
                scope.Complete();
            }
        }

        /// <summary>
        /// Emits two Message lines per foreign key, for Update and Delete, and one per unique
        /// index. Insert is left out because GetFKMessage gives Insert the same name as Update.
        /// </summary>
        public static string GenerateExceptionMessages(this Table tbl)
        {
            System.Collections.Specialized.StringCollection values = new System.Collections.Specialized.StringCollection();
            foreach (ForeignKey key in tbl.ForeignKeys)
            {
                values.Add(GetFkExceptionMessage(key, FkKeyword.Update));
                values.Add(GetFkExceptionMessage(key, FkKeyword.Delete));
            }
            foreach (Index index in tbl.Indexes)
            {
                // Unique indexes are passed on, and GetIndexMessage names any that are primary
                // keys with a PrimaryKeyViolationOf name.
                if (index.IsUnique)
                {
                    values.Add(GetIndexExceptionMessage(index));
                }
            }
            return values.ToStrings();
        }

        /// <summary>
        /// Emits three Mapping blocks per foreign key, for Insert, Update and Delete, and one per
        /// unique index. Each block lists the keywords that identify the violation.
        /// </summary>
        public static string GenerateExceptionMapping(this Table tbl)
        {
            System.Collections.Specialized.StringCollection values = new System.Collections.Specialized.StringCollection();
            foreach (ForeignKey key in tbl.ForeignKeys)
            {
                values.AddRange(GetFkException(key, FkKeyword.Insert));
                values.AddRange(GetFkException(key, FkKeyword.Update));
                values.AddRange(GetFkException(key, FkKeyword.Delete));
            }
            foreach (Index index in tbl.Indexes)
            {
                if (index.IsUnique)
                {
                    values.AddRange(GetIndexException(index));
                }
            }
            return values.ToStrings();
        }

        /// <summary>
        /// Builds the message name shared by the Message and Mapping elements. Every "Ref" is
        /// removed from the first column's name. If what remains differs from the referenced table,
        /// ignoring case, it becomes an "As" role suffix. For example, column ManagerRef in
        /// Department referencing Employee gives InvalidEmployeeForSavingDepartmentAsManager for
        /// Insert and Update, and EmployeeIsUsedAsManagerByDepartment for Delete. Column
        /// EmployeeRef gives no suffix.
        /// </summary>
        private static string GetFKMessage(ForeignKey fk, FkKeyword keyword)
        {
            string fkRefName = "";
            string refName = fk.Columns[0].Name.Replace("Ref", "");
            string roleSuffix = "";
            if (string.Compare(refName, fk.ReferencedTable, true) != 0)
            {
                roleSuffix = "As" + refName;
            }
            if ((keyword == FkKeyword.Insert) || (keyword == FkKeyword.Update))
            {
                fkRefName = string.Format("Invalid{0}ForSaving{1}{2}", fk.ReferencedTable, fk.Parent.Name, roleSuffix);
            }
            if (keyword == FkKeyword.Delete)
            {
                fkRefName = string.Format("{0}IsUsed{1}By{2}", fk.ReferencedTable, roleSuffix, fk.Parent.Name);
            }
            return fkRefName;
        }

        private static string GetFkExceptionMessage(ForeignKey fk, FkKeyword keyword)
        {
            // Insert and Update share one Persian default text, and every other keyword gets the
            // deletion text.
            string defaultValue = "";
            if ((keyword == FkKeyword.Insert) || (keyword == FkKeyword.Update))
            {
                defaultValue = string.Format("خطا در ذخيره سازي {0}: {1} نامعتبر است", fk.Parent.Name, fk.ReferencedTable);
            }
            else
            {
                defaultValue = string.Format("از اين {0} در {1} استفاده شده است و نمي توانيد آن را حذف كنيد", fk.ReferencedTable, fk.Parent.Name);
            }
            return ("\t\t<Message Name=\"" + GetFKMessage(fk, keyword) + "\" DefaultValue=\"" + defaultValue + "\" />");
        }

        /// <summary>
        /// The second keyword is the enum member's name, such as Update, written through
        /// string.Format.
        /// </summary>
        private static string[] GetFkException(ForeignKey fk, FkKeyword keyword)
        {
            return new System.Collections.Specialized.StringCollection { 
                "\t<Mapping MessageName=\"" + GetFKMessage(fk, keyword) + "\">", 
                "\t\t<Keywords>", 
                string.Format("\t\t\t<Keyword Name=\"{0}\"/>", fk.Name), 
                string.Format("\t\t\t<Keyword Name=\"{0}\"/>", keyword), 
                "\t\t</Keywords>", 
                "\t</Mapping>"
             }.Cast<string>().ToArray();
        }

        /// <summary>
        /// For a unique index on CityRef and Name in table Branch, the loop builds
        /// CompositionOfCityAndNameAnd. Remove then cuts the trailing "And", and the result is
        /// CompositionOfCityAndNameInBranchShouldBeUnique. A single column Code gives
        /// CodeInBranchShouldBeUnique, and an index that is neither unique nor a unique key gives
        /// an empty name.
        /// </summary>
        private static string GetIndexMessage(Index idx)
        {
            string indexRefName = "";
            if (idx.IndexKeyType == IndexKeyType.DriPrimaryKey)
            {
                indexRefName = string.Format("PrimaryKeyViolationOf{0}", (idx.Parent as TableViewBase).Name);
                return indexRefName;
            }
            if (idx.IsUnique || (idx.IndexKeyType == IndexKeyType.DriUniqueKey))
            {
                if (idx.IndexedColumns.Count > 1)
                {
                    indexRefName = "CompositionOf";
                }
                foreach (IndexedColumn column in idx.IndexedColumns)
                {
                    indexRefName = indexRefName + column.Name.Replace("Ref", "") + "And";
                }
                // Remove assumes at least one column was appended, since it takes back the last
                // three-character "And".
                indexRefName = indexRefName.Remove(indexRefName.Length - 3);
                indexRefName = indexRefName + "In" + (idx.Parent as TableViewBase).Name + "ShouldBeUnique";
            }
            return indexRefName;
        }

        /// <summary>
        /// Builds the Persian text in the same way as GetIndexMessage. The separator " و " is also
        /// three characters long, so Remove(Length - 3) strips the trailing one, just as it strips
        /// "And".
        /// </summary>
        private static string GetIndexFarsiMessage(Index idx)
        {
            string farsiMessage = "";
            if (idx.IndexKeyType == IndexKeyType.DriPrimaryKey)
            {
                farsiMessage = string.Format(" كليد اصلي {0} تكراري است", (idx.Parent as TableViewBase).Name);
                return farsiMessage;
            }
            if (idx.IsUnique || (idx.IndexKeyType == IndexKeyType.DriUniqueKey))
            {
                if (idx.IndexedColumns.Count > 1)
                {
                    farsiMessage = "تركيب ";
                }
                foreach (IndexedColumn column in idx.IndexedColumns)
                {
                    farsiMessage = farsiMessage + column.Name.Replace("Ref", "") + " و ";
                }
                farsiMessage = farsiMessage.Remove(farsiMessage.Length - 3);
                farsiMessage = farsiMessage + " در " + (idx.Parent as TableViewBase).Name + " بايد يكتا باشد";
            }
            return farsiMessage;
        }

        /// <summary>
        /// An index mapping holds only the index name as its keyword, with no operation keyword,
        /// unlike the foreign key mappings.
        /// </summary>
        private static string[] GetIndexException(Index idx)
        {
            return new System.Collections.Specialized.StringCollection { 
                "\t<Mapping MessageName=\"" + GetIndexMessage(idx) + "\">", 
                "\t\t<Keywords>", 
                string.Format("\t\t\t<Keyword Name=\"{0}\"/>", idx.Name), 
                "\t\t</Keywords>", 
                "\t</Mapping>"
             }.Cast<string>().ToArray();
        }

        private static string GetIndexExceptionMessage(Index idx)
        {
            // Pairs the index message name with its Persian text as the default value.
            return ("\t\t<Message Name=\"" + GetIndexMessage(idx) + "\" DefaultValue=\"" + GetIndexFarsiMessage(idx) + "\" />");
        }
    }
}
