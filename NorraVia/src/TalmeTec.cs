/*
 * Lists the drives, folders and files on the machine that hosts a SQL Server instance, using the
 * extended procedures xp_fixeddrives, xp_availablemedia and xp_dirtree against the Master
 * database. One SqlConnection and a shared reader field are reused by every query. Each public
 * method builds the connection string if it is still empty, then opens the connection, reads every
 * row and closes it. Any exception makes a method return null, so callers cannot tell a failure
 * from a missing result. Connection settings must be assigned before the first query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace NorraVia
{
	public class TalmeTec
	{
		
		
		#region "       PUBLIC VARIABLES        "
		
		/// <summary>
		/// Write-only from outside. When non-empty it is used as it stands; otherwise
		/// InitializeConnection builds a string from Server, Username and Password.
		/// </summary>
		public string ConnectionString { private get; set; }
		
		public string Server {
			set { strServer = value; }
		}
		
		public string Username {
			set { strUsername = value; }
		}
		
		public string Password {
			set { strPassword = value; }
		}
		
		public long Timeout {
			set { lngTimeout = value; }
		}
		
		#endregion
		
		
		#region "       PRIVATE|PROTECTED VARIABLES     "
		
		private const string strFixedDrivesSP = "xp_fixeddrives";
		private const string strAvailableDrivesSP = "xp_availablemedia";
		private const string strSubFoldersSP = "xp_dirtree";
		private const string strDatabase = "Master";
		
		private string strServer;
		private string strUsername;
		private string strPassword;
		private SqlConnection sqlcFolders;
		private SqlDataReader drFolders;
		private SqlCommand sqlFixedDrives;
		private SqlCommand sqlAvailableDrives;
		private SqlCommand sqlSubFolders;
		
		#endregion
		
		
		#region "       CONSTRUCTOR / DESTRUCTOR        "
		
		public TalmeTec(bool showFiles)
		{
			try {
				sqlcFolders = new SqlConnection();
				sqlFixedDrives = new SqlCommand(strFixedDrivesSP);
				sqlAvailableDrives = new SqlCommand(strAvailableDrivesSP);
				sqlSubFolders = new SqlCommand();
				// The flag is stored as the literal text spliced into the xp_dirtree call: "1"
				// includes files, and "0" lists folders only.
				if (showFiles) {
					showFilesStr = "1";
				} else {
					showFilesStr = "0";
				}
			} catch (Exception) {
			}
		}
		
		~TalmeTec()
		{
			try {
				sqlcFolders = null;
				drFolders = null;
				sqlFixedDrives = null;
				sqlAvailableDrives = null;
				sqlSubFolders = null;
			} catch (Exception) {
			}
		}
		
		#endregion
		
		
		#region "       METHODS - FOLDER LIST TO OBJECT ARRAY    "
		
		
		public string[] GetFixedDrives()
		{
			string[] tempListing = null;
			int counter = 0;
			try {
				this.InitializeConnection();
				sqlFixedDrives.Connection = sqlcFolders;
				sqlFixedDrives.CommandType = CommandType.StoredProcedure;
				sqlcFolders.Open();
				drFolders = sqlFixedDrives.ExecuteReader();
				while (drFolders.Read()) {
					// The array grows by one slot per row, copying the earlier entries each time,
					// so three drives give lengths 1, 2 and 3. With no rows tempListing stays
					// null, so null stands for both an empty result and a failed one. Column 0
					// holds the drive letter.
					tempListing = (string[])Utils.CopyArray(tempListing, new string[counter + 1]);
					tempListing[counter] = drFolders.GetString(0);
					counter += 1;
				}
				sqlcFolders.Close();
				sqlcFolders.Dispose();
				return tempListing;
			} catch (Exception) {

			} finally {
				if (drFolders != null) {
					drFolders.Close();
				}
				sqlcFolders.Close();
				drFolders = null;
			}
			return null;
		}
		
		public string[] GetAvailableDrives()
		{
			string[] tempListing = null;
			int counter = 0;
			try {
				this.InitializeConnection();
				sqlAvailableDrives.Connection = sqlcFolders;
				sqlAvailableDrives.CommandType = CommandType.StoredProcedure;
				sqlcFolders.Open();
				drFolders = sqlAvailableDrives.ExecuteReader();
				while (drFolders.Read()) {
					tempListing = (string[])Utils.CopyArray(tempListing, new string[counter + 1]);
					tempListing[counter] = drFolders.GetString(0);
					counter += 1;
				}
				sqlcFolders.Close();
				sqlcFolders.Dispose();
				return tempListing;
			} catch (Exception) {

			} finally {
				if (drFolders != null) {
					drFolders.Close();
				}
				sqlcFolders.Close();
				drFolders = null;
			}
			return null;
		}
		
		#endregion
		
		string showFilesStr = "1";
		
		public Dictionary<string,bool> GetSubFolders(string ParentFolder)
		{
			Dictionary<string,bool> tempListing = new Dictionary<string,bool>();
			try {
				this.InitializeConnection();
				sqlSubFolders.Connection = sqlcFolders;
				// Depth 1 limits the listing to direct children. The folder name goes in as a
				// parameter, and null is sent as an empty string.
				sqlSubFolders.CommandText = "EXEC " + strSubFoldersSP + " @ParentFolder, 1, " + showFilesStr;
				sqlSubFolders.Parameters.Clear();
				sqlSubFolders.Parameters.AddWithValue("@ParentFolder", ParentFolder ?? string.Empty);
				sqlcFolders.Open();
				drFolders = sqlSubFolders.ExecuteReader();
				while (drFolders.Read()) {
						
					// With files off, xp_dirtree returns no file column, so every entry is marked
					// false, meaning folder. With files on, column 2 is 1 for a file.
					if (showFilesStr == "0") {
						tempListing.Add(drFolders.GetString(0), false);
					} else {
						// Dictionary.Add throws on a repeated name, which sends the whole call to
						// the catch and returns null.
						tempListing.Add(drFolders.GetString(0), drFolders.GetInt32(2) == 1);
					}
				}
				sqlcFolders.Close();
				sqlcFolders.Dispose();
				return tempListing;
			} catch (Exception) {
				Microsoft.VisualBasic.Information.Err().Clear();
			} finally {
				sqlcFolders.Close();
				drFolders = null;
			}
			return null;
		}
		
		#region "       METHODS - INITIALIZE CONNECTION STRING  "
		
		private long lngTimeout = 600L;
		
		private void InitializeConnection()
		{
			try {
				// The string is built only while the connection's own string is empty. Pooling is
				// off, the catalog is Master, and ConnectTimeout is the Timeout value cast to int,
				// 600 unless it is set otherwise.
				if (sqlcFolders.ConnectionString.Length == 0) {
					if (!string.IsNullOrEmpty(ConnectionString)) {
						sqlcFolders.ConnectionString = ConnectionString;
					} else {
						sqlcFolders.ConnectionString = new SqlConnectionStringBuilder { Pooling = false, UserID = strUsername, Password = strPassword, InitialCatalog = strDatabase, DataSource = strServer, ConnectTimeout = (int)lngTimeout }.ConnectionString;
					}
				}
			} catch (Exception) {
			}
		}
		
		#endregion
	}
}
