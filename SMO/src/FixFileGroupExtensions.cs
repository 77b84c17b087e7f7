/*
 * Moves a table's indexes onto other filegroups by building one T-SQL script and running it
 * through ScriptEngine inside a TransactionScope. The primary key constraint is dropped and
 * re-added as a unique nonclustered constraint on SGIndex_Data. Every other index is recreated
 * with Drop_Existing, the clustered one on the given filegroup and nonclustered ones on
 * SGIndex_Data. The returned string holds the collected error messages, one per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.Management.Smo;
using System.Transactions;

namespace SMO
{
    public static class FixFileGroupExtensions
    {
        public static string FixFileGroup(this Table obj, string fileGroup)
        {
            using (TransactionScope ts = new TransactionScope())
            {
                // Each statement begins with a carriage return, so all statements go into the
                // script one after another.
                string script = "";
                foreach (Index index in obj.Indexes)
                {
                    if (index.IndexKeyType == IndexKeyType.DriPrimaryKey)
                    {
                        script += string.Format("\rALTER TABLE [{0}].[{1}] DROP CONSTRAINT [{2}]", Escape(obj.Schema), Escape(obj.Name), Escape(index.Name));
                        // The key is re-added under the same name, for example PK_Order on Id
                        // becomes ADD CONSTRAINT [PK_Order] UNIQUE NONCLUSTERED ([Id]) ON
                        // SGIndex_Data.
                        script += string.Format("\rALTER TABLE [{0}].[{1}] ADD CONSTRAINT [{2}] UNIQUE NONCLUSTERED (", Escape(obj.Schema), Escape(obj.Name), Escape(index.Name));
                        foreach (IndexedColumn col in index.IndexedColumns)
                            script += "[" + Escape(col.Name) + "],";
                        // Strips the comma left after the last key column.
                        script = script.Remove(script.Length - 1);
                        script += ") ON SGIndex_Data";
                    }
                    else
                    {
                        script += "\rCreate ";
                        // For example, a unique clustered index IX on dbo.T over A and descending
                        // B yields Create Unique Clustered Index [IX] On [dbo].[T]([A],[B] Desc).
                        if (index.IsUnique)
                            script += " Unique ";
                        if (index.IsClustered)
                            script += " Clustered ";
                        else
                            script += " NonClustered ";
                        script += " Index [" + Escape(index.Name) + "]";

                        script += string.Format(" On [{0}].[{1}](", Escape(obj.Schema), Escape(obj.Name));
                        // Key columns keep their sort order, and included columns and the filter
                        // are carried over, so the index is moved and not redefined.
                        foreach (IndexedColumn col in index.IndexedColumns)
                            if (!col.IsIncluded)
                                script += "[" + Escape(col.Name) + "]" + (col.Descending ? " Desc" : "") + ",";
                        script = script.Remove(script.Length - 1) + ")";
                        var included = index.IndexedColumns.Cast<IndexedColumn>().Where(col => col.IsIncluded).Select(col => "[" + Escape(col.Name) + "]").ToList();
                        if (included.Count > 0)
                            script += " Include (" + string.Join(",", included) + ")";
                        if (index.HasFilter)
                            script += " Where " + index.FilterDefinition;
                        // Only the clustered index, which holds the table's data rows, follows the
                        // requested filegroup.
                        if (index.IsClustered)
                            script += " With (Drop_Existing = On) On [" + Escape(fileGroup) + "]";
                        else
                            script += " With (Drop_Existing = On) On [SGIndex_Data]";
                    }
                }
                // The engine works against the table's parent database; its ExceptionMessages are
                // read once the script has run.
                var engine = new ScriptEngine(obj.Parent);
                engine.RunScript(script);

                var result = "";
                // Each message is followed by a line break, so the result stays empty when no
                // messages were collected.
                engine.ExceptionMessages.Cast<string>().ToList().ForEach(f => result += f + "\r\n");

                // Complete runs only when no messages were collected, so a script that fails
                // partway is rolled back as a whole.
                if (engine.ExceptionMessages.Count == 0)
                    ts.Complete();
                return result;
            }
        }

        /// <summary>
        /// Doubles each closing bracket so a name stays whole inside bracket quoting, for example
        /// a]b is written as [a]]b]; a null name becomes an empty string.
        /// </summary>
        private static string Escape(string name)
        {
            return (name ?? "").Replace("]", "]]");
        }
    }
}
