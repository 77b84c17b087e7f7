/*
 * Shows a modal tree of the drives, folders and, optionally, files on a SQL Server host, and
 * reports the path of the chosen node. The constructor creates a TalmeTec to run the queries and
 * hooks Load and BeforeExpand. Load adds one node per fixed drive. Each expand then swaps a
 * placeholder child for the real listing, so a folder is read only when it is opened. Before every
 * query, fxnConnection copies Server, Username, Password and ConnectionString onto the TalmeTec,
 * so callers must set them before the form loads, and each node's Tag holds the full path that
 * FileName returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.VisualBasic;

namespace NorraVia
{
	public class FrmFolderTree : Office2007Form
	{
		#region " Windows Form Designer generated code "

//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// Destructor runs whether or not disposing is true, so the handlers are unhooked and
			// the TalmeTec reference dropped on both paths.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			Destructor();
			base.Dispose(disposing);
		}
		public FrmFolderTree(bool showFiles) : base()
		{

//This call is required by the Windows Form Designer.
			InitializeComponent();
			// The TalmeTec lives as long as the form, and showFiles decides for its whole life
			// whether expanded listings include files.
			folders = new TalmeTec(showFiles);
			Constructor();
		}

//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

//NOTE: The following procedure is required by the Windows Form Designer
//It can be modified using the Windows Form Designer.  
//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFolderTree));
			this.lblDisplayText = new DevComponents.DotNetBar.LabelX();
			this.tvFolders = new System.Windows.Forms.TreeView();
			this.ilIcons = new System.Windows.Forms.ImageList(components);
			this.btnOk = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// lblDisplayText
			// 
			this.lblDisplayText.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblDisplayText.Location = new System.Drawing.Point(12, 9);
			this.lblDisplayText.Name = "lblDisplayText";
			this.lblDisplayText.Size = new System.Drawing.Size(343, 23);
			this.lblDisplayText.TabIndex = 0;
			this.lblDisplayText.Text = "مسير مورد نظر را انتخاب كنيد:";
			// 
			// tvFolders
			// 
			this.tvFolders.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.tvFolders.ImageIndex = 0;
			this.tvFolders.ImageList = this.ilIcons;
			this.tvFolders.Location = new System.Drawing.Point(12, 35);
			this.tvFolders.Name = "tvFolders";
			this.tvFolders.SelectedImageIndex = 0;
			this.tvFolders.Size = new System.Drawing.Size(340, 322);
			this.tvFolders.TabIndex = 1;
			// 
			// ilIcons
			// 
			this.ilIcons.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilIcons.ImageStream");
			this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.ilIcons.Images.SetKeyName(0, "drive.ico");
			this.ilIcons.Images.SetKeyName(1, "folder1.ico");
			this.ilIcons.Images.SetKeyName(2, "folder2.ico");
			this.ilIcons.Images.SetKeyName(3, "file.ico");
			this.ilIcons.Images.SetKeyName(4, "Hard Drive.ico");
			// 
			// btnOk
			// 
			this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Image = ResourceFile.button_ok;
			this.btnOk.Location = new System.Drawing.Point(93, 368);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "تاييد";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = ResourceFile.button_cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 368);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "انصراف";
			// 
			// frmFolderTree
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(367, 403);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tvFolders);
			this.Controls.Add(this.lblDisplayText);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFolderTree";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "انتخاب مسير";
			this.ResumeLayout(false);
		}
		
		#endregion
		
		#region "       PUBLIC VARIABLES        "
		
		/// <summary>
		/// Drive nodes give the bare form such as "C:", and deeper nodes give a path such as
		/// "C:\Windows". The result is null when nothing is selected or when the selected node is
		/// an untagged placeholder.
		/// </summary>
		public string FileName {
			get { return tvFolders.SelectedNode == null ? null : (tvFolders.SelectedNode.Tag) as string; }
		}
		
		/// <summary>
		/// These settings are read only by fxnConnection, which pushes them onto the TalmeTec
		/// before each query.
		/// </summary>
		public string Server { get; set; }
		
		public string Username { get; set; }
		
		public string Password { get; set; }
		
		public string ConnectionString { get; set; }
		
		#endregion
		
		#region "       PRIVATE|PROTECTED VARIABLES     "
		
		/// <summary>
		/// Runs every drive and folder query for this form; Destructor sets it to null.
		/// </summary>
		TalmeTec folders;
		
		internal System.Windows.Forms.ImageList ilIcons;
		internal LabelX lblDisplayText;
		internal System.Windows.Forms.TreeView tvFolders;
		internal ButtonX btnCancel;
		internal ButtonX btnOk;
		private ToolTip ttBrowser;
		
		#endregion
		
		#region "       MAIN FORM CODE  "
		
		//BASIC DATA FUNCTIONS FOR POPULATING DATA
		private void DataMain()
		{
			// Each called step resets the cursor to Default in its own finally, so the wait cursor
			// set here reverts after the first call. Their exceptions are shown in their own
			// message boxes and never reach this catch.
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				AssociateQuery();
				LoadData();
				
				//POPULATE ADDITIONAL CONTROL SETTINGS
				ConstraintsViewsAndManagers();
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Data Main Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void AssociateQuery()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Associate Query Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void LoadData()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Load Data Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		//ADDITIONAL OPTIONS AND FUNCTIONS
		private void ConstraintsViewsAndManagers()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Create Constraint Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void PopulateCombobox()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Populate Dropdown Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		//BINDING AND PARAMETER FUNCTIONS
		private void BindControls(bool blnBind)
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Bind Controls Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void SetParameters()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Set Parameters Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void SetDefaults()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Set Defaults Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		//HELP AND TIPS FUNCTIONS
		private void HelpAndTips()
		{
			// SetTips creates the form's ToolTip, and SetHelp only toggles the cursor.
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				//SET HELP
				SetHelp();
				
				//SET TIPS
				SetTips();
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Help And Tips Main Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void SetHelp()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Set Help Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void SetTips()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				// ttBrowser is assigned only here, and each call replaces it with a new instance.
				ttBrowser = new System.Windows.Forms.ToolTip();
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Set Tips Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		//CONSTRUCTOR AND DESTRUCTOR FOR THIS FORM
		private void Constructor()
		{
			// Only handlers are wired and setup steps run here; no query runs until Load, which
			// gives the caller time to set Server and the other connection properties after
			// construction.
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				//ADD AN EVENT HANDLER TO LOAD FOLDER LIST
				this.Load += new EventHandler(fxnPopulateList);
				// Folders are filled lazily: a node is queried on its first expansion, when its
				// first child is still the placeholder.
				tvFolders.BeforeExpand += new TreeViewCancelEventHandler(fxnPopulateNode);
				
				//SET ADDITIONAL PARAMETERS
				SetParameters();
				
				//LOAD DATA
				DataMain();
				
				//SET INITIAL FORM DEFAULTS
				SetDefaults();
				
				//SET HELP AND TIPS MODULE
				HelpAndTips();
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Constructor Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void Destructor()
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				// A new delegate for the same method and target compares equal to the one added in
				// Constructor, so this removes that handler.
				this.Load -= new EventHandler(fxnPopulateList);
				tvFolders.BeforeExpand -= new TreeViewCancelEventHandler(fxnPopulateNode);
				
			} catch (Exception ex) {
				Microsoft.VisualBasic.Information.Err().Clear();
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "Destructor Error");
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				// Placed in finally so the reference is dropped even if unhooking throws.
				folders = null;
			}
		}

		private void fxnPopulateList(object sender, EventArgs e)
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				//SET CONNECTION
				fxnConnection();
				
				//ADD FIXED DRIVES
				string[] tempDrives = folders.GetFixedDrives();
				// Each drive letter becomes a root node whose text is the letter and whose Tag
				// adds a colon, so "C" gets Tag "C:". If GetFixedDrives returns null, after a
				// failed query or when no rows come back, the foreach throws and the catch below
				// reports it.
				TreeNode myNode;
				string strText;
				foreach (string strDrivePath in tempDrives) {
					myNode = tvFolders.Nodes.Add(strDrivePath);
					myNode.ImageIndex = 0;
					strText = strDrivePath + ":";
					myNode.Tag = strText;
					// GetSubFolders returns null only on failure, so every readable drive gets a
					// "Dummy" child, even an empty one. The child has no Tag, which is how
					// fxnPopulateNode recognises an unfilled node, and it makes the tree draw an
					// expand button. This runs one listing query per drive at load, and its result
					// is discarded.
					if (folders.GetSubFolders(strText) != null) {
						myNode.Nodes.Add("Dummy");
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Load Folder List Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Only closes the form; what ShowDialog returns depends on the DialogResult already set.
		/// </summary>
		private void fxnGetLocation(object sender, EventArgs e)
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				Close();
				
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Get Folder Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void fxnCancel(object sender, EventArgs e)
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				Close();
				
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Cancel Browse Folder Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		private void fxnPopulateNode(object sender, TreeViewCancelEventArgs e)
		{
			try {
				//UPDATE CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				//SET CONNECTION
				fxnConnection();
				
				// Nodes without children, or already filled (the placeholder has no Tag), are left
				// alone when expanded.
				if (e.Node.GetNodeCount(true) > 0 && e.Node.FirstNode.Tag == null) {
					string strPath;
					TreeNode myNode = e.Node;
					// The placeholder is removed before querying. If GetSubFolders then returns
					// null, the foreach throws, the error is shown, and the node keeps no children
					// and fails the check above on later expansions.
					e.Node.FirstNode.Remove();
					// The Tag holds the full path built so far, such as "C:" for a drive or
					// "C:\Windows" below it.
					strPath = Convert.ToString(e.Node.Tag);
					Dictionary<string,bool> tempListing = folders.GetSubFolders(strPath);
					TreeNode nodSubnode;
					string strText;
					bool blnFolder;
					foreach (string key in tempListing.Keys) {
						strText = key;
						
						//REMOVE SYSTEM VOLUME INFORMATION AND RECYCLE BIN FOLDERS FROM LIST
						if (strText.ToLower() != "system volume information" && strText.ToLower() != "recycler" && !strText.StartsWith("$") && !strText.ToLower().EndsWith(".msi")) {
							nodSubnode = myNode.Nodes.Add(strText);
							// Child paths join with a backslash: parent "C:" and name "Windows"
							// give "C:\Windows", and a further "System32" gives
							// "C:\Windows\System32".
							nodSubnode.Tag = strPath + "\\" + strText;
							// TalmeTec maps each name to true for a file, so the flag is inverted
							// here. In folders-only mode every value is false, so every entry is
							// treated as a folder.
							blnFolder = !tempListing[key];
							if (blnFolder) {
								// Indices follow ilIcons: 1 for a folder, 2 for a selected folder
								// and 3 for a file.
								nodSubnode.ImageIndex = 1;
								nodSubnode.SelectedImageIndex = 2;
							} else {
								nodSubnode.ImageIndex = 3;
								nodSubnode.SelectedImageIndex = 3;
							}
							if (blnFolder) {
								// Only folders get a placeholder, so files never show an expand
								// button.
								nodSubnode.Nodes.Add("Dummy");
							}
						}
					}
				}
				
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Populate Node Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				//RESET CURSOR
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
			
		/// <summary>
		/// Called before every query so the TalmeTec sees the form's current settings. Any
		/// exception here is swallowed, so the query still runs with whatever was assigned.
		/// </summary>
		private void fxnConnection()
		{
			try {
				
				folders.Username = Username;
				
				folders.Password = Password;
				
				folders.Server = Server;
				
				folders.ConnectionString = ConnectionString;

				// TalmeTec's builder uses this as the connect timeout in seconds.
				folders.Timeout = 600L;
			} catch (Exception) {

			}
		}
		#endregion
	}
}
