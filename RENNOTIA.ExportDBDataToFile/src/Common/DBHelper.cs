/*
 * Static helpers for talking to SQL Server and for shaping export tables. GetConnectionString
 * builds the connection text that GetDatabases uses to list a server's databases through SMO,
 * starting from master. GetDataTable runs any query through CreateCommand and returns its rows as
 * a DataTable. CreatePartyDataTable and CreateItemDataTable build empty tables with fixed, typed
 * column sets. DatabaseInfo is the small record that GetDatabases returns, and lists display it by
 * its Name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace RENNOTIA.ExportDBDataToFile.Common
{
    public static class DBHelper
    {
        /// <summary>
        /// Each null argument becomes an empty string before it reaches the builder. Multiple
        /// active result sets are turned on so one connection can keep more than one reader open at
        /// once.
        /// </summary>
        public static string GetConnectionString(string dataSource, string dbName, string userName, string password)
        {
            var builder = new SqlConnectionStringBuilder
                {
                    DataSource = dataSource ?? "",
                    InitialCatalog = dbName ?? "",
                    UserID = userName ?? "",
                    Password = password ?? "",
                    MultipleActiveResultSets = true
                };
            return builder.ConnectionString;
        }

        /// <summary>
        /// currentDatabase is set to master first, then to each database name as the loop reaches
        /// it. After a normal run it holds the last listed name, or master if the server returned
        /// none. Databases with an empty name are left out. A failure on one database is shown in a
        /// message box, and the loop goes on to the next.
        /// </summary>
        public static List<DatabaseInfo> GetDatabases(string dataSource, ref string currentDatabase, string userName, string password)
        {
            currentDatabase = "master";
            // SMO takes a Microsoft.Data.SqlClient connection.
            var cn = new Microsoft.Data.SqlClient.SqlConnection(GetConnectionString(dataSource, currentDatabase, userName, password));
            ServerConnection svrConnection = new ServerConnection(cn);
            Server server = new Server(svrConnection);
            // Cast turns the SMO database collection into a typed list that the loop below walks
            // once.
            List<Database> serverDatabases = server.Databases.Cast<Database>().ToList();
            List<DatabaseInfo> dbs = new List<DatabaseInfo>();
            DatabaseInfo dbInfo;
            foreach (Database db in serverDatabases)
            {
                currentDatabase = db.Name;
                try
                {
                    dbInfo = new DatabaseInfo();
                    dbInfo.Name = db.Name;
                    dbInfo.Title = db.Name;
                    if (!string.IsNullOrEmpty(dbInfo.Name))
                        dbs.Add(dbInfo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Database Name:{0}\r\n{1}", db.Name, ex.Message));
                }
            }
            // The connection opened for the list is closed once the list is read.
            svrConnection.Disconnect();
            return dbs;
        }

        /// <summary>
        /// The command comes from CreateCommand, so it has a 600-second timeout and the given
        /// parameters. Fill opens a closed connection and closes it again afterward, and it leaves
        /// an already open connection open. With MissingMappingAction.Passthrough each result
        /// column keeps its source name, so the query's aliases become the table's column names.
        /// </summary>
        public static DataTable GetDataTable(SqlConnection sqlConnection, string sql, params SqlParameter[] parameters)
        {
            SqlCommand command = CreateCommand(sqlConnection, sql, parameters);
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable t = new DataTable();
            da.SelectCommand = command;
            da.MissingMappingAction = MissingMappingAction.Passthrough;
            da.Fill(t);
            return t;
        }

        /// <summary>
        /// Builds an empty table named Party with 14 typed columns, for example Type as Int32, the
        /// three Is flags as Boolean and OpeningBalanceAmount as Decimal. Type.GetType with a full
        /// System type name resolves these core types.
        /// </summary>
        public static DataTable CreatePartyDataTable()
        {
            DataColumn type = new DataColumn("Type", Type.GetType("System.Int32"));
            DataColumn code = new DataColumn("Code", Type.GetType("System.String"));
            DataColumn firstName = new DataColumn("FirstName", Type.GetType("System.String"));
            DataColumn lastName = new DataColumn("LastName", Type.GetType("System.String"));
            DataColumn isCustomer = new DataColumn("IsCustomer", Type.GetType("System.Boolean"));
            DataColumn isVendor = new DataColumn("IsVendor", Type.GetType("System.Boolean"));
            DataColumn isSeller = new DataColumn("IsSeller", Type.GetType("System.Boolean"));
            DataColumn economicCode = new DataColumn("EconomicCode", Type.GetType("System.String"));
            DataColumn nationalCode = new DataColumn("NationalCode", Type.GetType("System.String"));
            DataColumn openingBalanceType = new DataColumn("OpeningBalanceType", Type.GetType("System.Int32"));
            DataColumn openingBalanceAmount = new DataColumn("OpeningBalanceAmount", Type.GetType("System.Decimal"));
            DataColumn postCode = new DataColumn("PostCode", Type.GetType("System.String"));
            DataColumn address = new DataColumn("Address", Type.GetType("System.String"));
            DataColumn phone = new DataColumn("Phone", Type.GetType("System.String"));

            DataTable party = new DataTable("Party");
            party.Columns.AddRange(new[]{type,code,firstName,lastName,isCustomer,isVendor,isSeller,economicCode,nationalCode,openingBalanceType,
                openingBalanceAmount,postCode,address,phone});
            return party;
        }

        /// <summary>
        /// Builds an empty table named Item with 16 columns. ItemOpeningQuantity and Type are
        /// Int32; percents, prices and amounts are Decimal; codes and text are String.
        /// </summary>
        public static DataTable CreateItemDataTable()
        {
            DataColumn type = new DataColumn("Type", Type.GetType("System.Int32"));
            DataColumn code = new DataColumn("Code", Type.GetType("System.String"));
            DataColumn title = new DataColumn("Title", Type.GetType("System.String"));
            DataColumn barCode = new DataColumn("BarCode", Type.GetType("System.String"));
            DataColumn iranCode = new DataColumn("IranCode", Type.GetType("System.String"));
            DataColumn unitTitle = new DataColumn("UnitTitle", Type.GetType("System.String"));
            DataColumn dutyPercent = new DataColumn("DutyPercent", Type.GetType("System.Decimal"));
            DataColumn taxPercent = new DataColumn("TaxPercent", Type.GetType("System.Decimal"));
            DataColumn itemDefaultPrice = new DataColumn("ItemDefaultPrice", Type.GetType("System.Decimal"));
            DataColumn description = new DataColumn("Description", Type.GetType("System.String"));
            DataColumn itemOpeningQuantity = new DataColumn("ItemOpeningQuantity", Type.GetType("System.Int32"));
            DataColumn itemOpeningPurchasePrice = new DataColumn("ItemOpeningPurchasePrice", Type.GetType("System.Decimal"));
            DataColumn maximumAmount = new DataColumn("MaximumAmount", Type.GetType("System.Decimal"));
            DataColumn minimumAmount = new DataColumn("MinimumAmount", Type.GetType("System.Decimal"));
            DataColumn tracingOnPurchasePrice = new DataColumn("TracingOnPurchasePrice", Type.GetType("System.Decimal"));
            DataColumn compoundBarcodeCode = new DataColumn("CompoundBarcodeCode", Type.GetType("System.String"));


            DataTable item = new DataTable("Item");
            item.Columns.AddRange(new[]{type,code,title,barCode,iranCode,unitTitle,dutyPercent,taxPercent,itemDefaultPrice,
                                              description,itemOpeningQuantity,itemOpeningPurchasePrice,maximumAmount,
                                              minimumAmount,tracingOnPurchasePrice,compoundBarcodeCode});
            return item;
        }

        /// <summary>
        /// CommandType.Text runs the sql string as written. A null parameter array is skipped. A
        /// call with no parameters passes an empty array, which adds nothing.
        /// </summary>
        private static SqlCommand CreateCommand(SqlConnection connection, string sql, params SqlParameter[] parameters)
        {
            SqlCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // The value is in seconds, so a long export query gets ten minutes instead of the
            // default 30 seconds.
            command.CommandTimeout = 600;
            command.CommandType = CommandType.Text;
            if (parameters != null)
                command.Parameters.AddRange(parameters);
            return command;
        }
    }

    /// <summary>
    /// Holds one database entry. ToString returns Name, so a list control that shows these objects
    /// displays the database name.
    /// </summary>
    public class DatabaseInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string Lock { get; set; }
        public string Title;

        public override string ToString()
        {
            return Name;
        }
    }
}
