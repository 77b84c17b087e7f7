/*
 * Wraps the folder-tree dialog as a component that can be dropped onto a form in the designer.
 * Callers set the connection properties and BrowseMode, call ShowDialog, and then read FileName.
 */
using System;
using System.Diagnostics.Contracts;

namespace NorraVia
{
	using System;
	using System.ComponentModel;
	
	[ToolboxItem(true)]
	public class NorraVia : System.ComponentModel.Component
	{
		
		private string fileName;
		
		private System.ComponentModel.IContainer components;
		
		public NorraVia()
		{
			this.InitializeComponent();
			// By default the dialog lists files as well as folders, which matches the DefaultValue
			// attribute on BrowseMode.
			this.BrowseMode = global::NorraVia.BrowseMode.FilesAndDirectories;
			fileName = string.Empty;
		}
		
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.Cancel;
			try {
				// Only FilesAndDirectories shows files; Directories, or any other value, passes
				// false.
				bool showFiles = this.BrowseMode == global::NorraVia.BrowseMode.FilesAndDirectories;
				FrmFolderTree frm = new FrmFolderTree(showFiles);
				frm.Server = Server;
				frm.Username = UserName;
				frm.Password = Password;
				frm.ConnectionString = ConnectionString;
				// FileName is taken whatever button closed the dialog, so a cancelled dialog can
				// still leave a path. Null becomes empty. It is taken as the dialog closes: Mono
				// drops the tree's selection once the closed dialog's handle is gone.
				string selectedName = null;
				frm.FormClosing += (sender, e) => selectedName = frm.FileName;
				dlgResult = frm.ShowDialog();
				frm.Dispose();
				// The captured path is trimmed, and a bare drive gets a trailing backslash: "C:"
				// becomes "C:\", while "C:\Windows" is kept as it is.
				fileName = selectedName == null ? string.Empty : selectedName.Trim();
				if (fileName.EndsWith(":")) {
					fileName = fileName + "\\";
				}
			} catch {
				throw;
			}
			return dlgResult;
		}
		
		public string Server { get; set; }
		
		public string UserName { get; set; }
		
		[PasswordPropertyText(true)]
		public string Password { get; set; }
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ConnectionString { get; set; }
		
		[Category("Behavior")]
		[DefaultValue(global::NorraVia.BrowseMode.FilesAndDirectories)]
		public BrowseMode BrowseMode { get; set; }
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string FileName {
			get { return fileName; }
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
	
	/// <summary>
	/// Picks whether the dialog lists files; the choice becomes the file argument that TalmeTec
	/// passes to xp_dirtree.
	/// </summary>
	public enum BrowseMode
	{
		FilesAndDirectories = 0,
		Directories = 1
	}
}
