/*
 * These tests build an SMO table model offline, in SMO's design mode, and check what the SMO
 * extensions make of it: message names, exception mappings and tree-node colours. They also drive
 * the main form's refresh menu over that model and run ScriptEngine against a StandIn process on
 * port 14334, or against a port where nothing listens. Order() builds a fresh model for each call,
 * so no test sees another's changes. Only the ScriptEngine tests touch the network.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using Microsoft.SqlServer.Management.Smo;
using SMO;
using Xunit;

namespace Enterprise.Tests
{
    public class SmoTests
    {
        /// <summary>dbo.Order with RefBuyer and RefCustomer keys to Customer and a unique index on Name and Code, made in memory.</summary>
        static Table Order()
        {
            // An offline server of a given version: SMO's design mode, with no connection.
            var server = new Server(new ServerConnection { ServerVersion = new ServerVersion(15, 0), TrueName = "designMode" });
            ((ISfcHasConnection)server).ConnectionContext.Mode = SfcConnectionContextMode.Offline;
            // The Shop database is the parent that RefreshShows… later reaches through Parent; the
            // table itself is never added to database.Tables.
            var database = new Database(server, "Shop");
            var order = new Table(database, "Order", "dbo");
            // All four columns are nullable int; only their names and the keys and index over them
            // shape the generated output.
            foreach (var name in new[] { "RefBuyer", "RefCustomer", "Name", "Code" })
                order.Columns.Add(new Column(order, name, DataType.Int) { Nullable = true });
            // Both keys point at the same table, Customer, so the messages can only tell them
            // apart by role. RefBuyer is expected to yield "AsBuyer", while RefCustomer, whose
            // role matches the table name, gets no suffix.
            foreach (var column in new[] { "RefBuyer", "RefCustomer" })
            {
                var key = new ForeignKey(order, "FK_" + column) { ReferencedTable = "Customer" };
                key.Columns.Add(new ForeignKeyColumn(key, column, "Id"));
                order.ForeignKeys.Add(key);
            }
            // A DriUniqueKey index over two columns is what the test expects to read back as
            // "CompositionOfNameAndCodeInOrderShouldBeUnique".
            var unique = new Index(order, "IX_Order") { IsUnique = true, IndexKeyType = IndexKeyType.DriUniqueKey };
            unique.IndexedColumns.Add(new IndexedColumn(unique, "Name"));
            unique.IndexedColumns.Add(new IndexedColumn(unique, "Code"));
            order.Indexes.Add(unique);
            return order;
        }

        [Fact]
        public void ExceptionMessagesAreNamedByRoleReferencedTableAndUniqueColumns()
        {
            // Each foreign key gives two messages, one for saving and one for use, and the index
            // gives one, so 2 × 2 + 1 = 5.
            string messages = Order().GenerateExceptionMessages();
            Assert.Contains("<Message Name=\"InvalidCustomerForSavingOrderAsBuyer\"", messages);
            Assert.Contains("<Message Name=\"CustomerIsUsedAsBuyerByOrder\"", messages);
            Assert.Contains("<Message Name=\"InvalidCustomerForSavingOrder\"", messages);
            Assert.Contains("<Message Name=\"CustomerIsUsedByOrder\"", messages);
            Assert.Contains("<Message Name=\"CompositionOfNameAndCodeInOrderShouldBeUnique\"", messages);
            // Five pieces after splitting on '\n' means four newlines, so the output has no
            // trailing line break.
            Assert.Equal(5, messages.Split('\n').Length);
        }

        [Fact]
        public void ExceptionMappingsCarryTheKeyNameAndTheKeyword()
        {
            string mappings = Order().GenerateExceptionMapping();
            // Mappings use tabs and CRLF; the key's own name comes first among the keywords, then
            // the Insert keyword for the saving message.
            Assert.Contains("\t<Mapping MessageName=\"InvalidCustomerForSavingOrderAsBuyer\">\r\n\t\t<Keywords>\r\n\t\t\t<Keyword Name=\"FK_RefBuyer\"/>\r\n\t\t\t<Keyword Name=\"Insert\"/>", mappings);
            // The Delete keyword belongs to the "is used by" mappings, where removing a Customer
            // is what fails.
            Assert.Contains("<Keyword Name=\"Delete\"/>", mappings);
            Assert.Contains("\t<Mapping MessageName=\"CompositionOfNameAndCodeInOrderShouldBeUnique\">\r\n\t\t<Keywords>\r\n\t\t\t<Keyword Name=\"IX_Order\"/>", mappings);
        }

        [Fact]
        public void TreeMarksRefColumnsWithoutAKeyAndTablesOnPrimary()
        {
            var order = Order();
            // StatusType is added only as a neighbour for StatusRef; it gets no key.
            foreach (var name in new[] { "CustomerRef", "StatusRef", "StatusType" })
                order.Columns.Add(new Column(order, name, DataType.Int) { Nullable = true });
            var key = new ForeignKey(order, "FK_Order_CustomerRef") { ReferencedTable = "Customer" };
            key.Columns.Add(new ForeignKeyColumn(key, "CustomerRef", "Id"));
            order.ForeignKeys.Add(key);
            order.Columns.Add(new Column(order, "StoreRef", DataType.Int) { Nullable = true });

            // CustomerRef has a foreign key, so its node keeps the default colour. StatusRef, with
            // no key but a StatusType column beside it, is expected DarkGreen. StoreRef, with
            // neither, is Red.
            Assert.Equal(Color.Empty, order.Columns["CustomerRef"].AsTreeNode().ForeColor);
            Assert.Equal(Color.DarkGreen, order.Columns["StatusRef"].AsTreeNode().ForeColor);
            Assert.Equal(Color.Red, order.Columns["StoreRef"].AsTreeNode().ForeColor);

            // The lowercase "primary" filegroup is expected to mark the table Red; any other
            // filegroup, such as SGBase_Data here, leaves it uncoloured.
            order.FileGroup = "primary";
            Assert.Equal(Color.Red, order.AsTreeNode().ForeColor);
            order.FileGroup = "SGBase_Data";
            Assert.Equal(Color.Empty, order.AsTreeNode().ForeColor);
        }

        [Fact]
        public void RefreshShowsEachSchemaOnceAndATableAddedSinceInTheTablesGrid()
        {
            var database = Order().Parent;
            // Schemas and Tables start empty on this database, so dbo and Customer are the only
            // entries the refresh can find.
            database.Schemas.Add(new Schema(database, "dbo"));
            database.Tables.Add(new Table(database, "Customer", "dbo") { FileGroup = "SGBase_Data" });
            var form = Dialogs.Shown(new FrmMain());
            var tree = Dialogs.Control<TreeView>(form, "tvItems");
            var refresh = Dialogs.Control<ToolStripMenuItem>(form, "mnuRefresh");
            // The database node is the tree's only root, and selecting it decides which level
            // refresh reloads.
            tree.Nodes.Add(database.AsTreeNode());
            tree.SelectedNode = tree.Nodes[0];
            refresh.PerformClick();
            // A second refresh on the same node must replace the schema nodes rather than append
            // to them, so exactly one dbo node remains.
            refresh.PerformClick();
            Assert.Single(tree.Nodes[0].Nodes);

            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            refresh.PerformClick();
            // Store is added after the schema was refreshed, so the grid can only list it if
            // refreshing the node below rereads database.Tables.
            database.Tables.Add(new Table(database, "Store", "dbo") { FileGroup = "SGBase_Data" });
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            refresh.PerformClick();
            // The grid's data source is expected to be an array of two tables, Customer and Store;
            // Order was never added to the collection.
            Assert.Equal(2, ((Array)Dialogs.Control<Janus.Windows.GridEX.GridEX>(form, "grd").DataSource).Length);
        }

        [Fact]
        public void ScriptEngineRunsEachGoSeparatedBatch()
        {
            // The StandIn of kind "sqlserver" listens on 14334 and logs each statement it receives
            // to sql.log in its folder.
            using (var sql = new StandIn("sqlserver", 14334, "disks", "sql.log"))
            {
                Directory.CreateDirectory(sql.File("disks"));
                var engine = new ScriptEngine("127.0.0.1,14334", "Shop", "sa", "x", "tests");
                // Batches end at lines that hold only GO, in any case and with surrounding spaces,
                // and a GO line may carry a trailing comment. "-- GOOD" inside the UPDATE must not
                // split it. Both CRLF and LF endings occur, and each logged statement is expected
                // to end in a plain "\n".
                engine.RunScript("CREATE TABLE A (Id int)\r\nGO\r\n  go  \r\nINSERT INTO A VALUES (1)\nGO -- second\nUPDATE A SET Id = 2 -- GOOD\r\n");
                Assert.Empty(engine.ExceptionMessages);
                string log = File.ReadAllText(sql.File("sql.log"));
                Assert.Contains("SQL Shop: CREATE TABLE A (Id int)\n", log);
                Assert.Contains("SQL Shop: INSERT INTO A VALUES (1)\n", log);
                Assert.Contains("SQL Shop: UPDATE A SET Id = 2 -- GOOD\n", log);
            }
        }

        [Fact]
        public void ScriptEngineCollectsTheErrorWhenTheServerDoesNotAnswer()
        {
            // Nothing listens on 14398, so the connection itself fails.
            var engine = new ScriptEngine("127.0.0.1,14398", "Shop", "sa", "x", "tests");
            engine.RunScript("SELECT 1", "Check", false);
            Assert.Equal(1, engine.ExceptionMessages.Count);
            // The error is collected rather than thrown, prefixed with the name passed as the
            // second argument of RunScript.
            Assert.StartsWith("Check: ", engine.ExceptionMessages[0]);
        }
    }
}
