/*
 * Tests TalmeTec and FrmFolderTree, which list a server's fixed drives and a folder's entries
 * through SQL Server credentials, against a "sqlserver" StandIn whose disks/<letter> folders
 * appear as drives. GetSubFolders maps each entry name to a flag that is false for a folder and
 * true for a file. The constructor flag decides whether files are included. When no server
 * answers, both listing methods return null.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorraVia;
using Xunit;

namespace Enterprise.Tests
{
    public class NorraViaTests
    {
        [Fact]
        public void TalmeTecListsTheServersDrivesAndAFoldersEntries()
        {
            using (var sql = new StandIn("sqlserver", 14332, "disks", "sql.log"))
            {
                Directory.CreateDirectory(sql.File("disks/C/Backup/Old"));
                File.WriteAllText(sql.File("disks/C/Backup/co1.bak"), "");
                Directory.CreateDirectory(sql.File("disks/D"));
                // Passing true lists files as well as folders.
                var folders = new TalmeTec(true) { Server = "127.0.0.1,14332", Username = "sa", Password = "x" };
                Assert.Equal(new[] { "C", "D" }, folders.GetFixedDrives());
                var entries = folders.GetSubFolders(@"C:\Backup");
                Assert.False(entries["Old"]);
                Assert.True(entries["co1.bak"]);
                // Passing false returns only the folder Old.
                Assert.Equal(new[] { "Old" }, new TalmeTec(false) { Server = "127.0.0.1,14332", Username = "sa", Password = "x" }.GetSubFolders(@"C:\Backup").Keys);
                // A password containing ';' and '=' must still connect and return the drives.
                Assert.Equal(new[] { "C", "D" }, new TalmeTec(true) { Server = "127.0.0.1,14332", Username = "sa", Password = "x;y=z" }.GetFixedDrives());
            }
        }

        [Fact]
        public void ADriveExpandedAgainListsItsFoldersOnce()
        {
            using (var sql = new StandIn("sqlserver", 14332, "disks", "sql.log"))
            {
                Directory.CreateDirectory(sql.File("disks/C/Backup"));
                Directory.CreateDirectory(sql.File("disks/C/Data"));
                using (var form = Dialogs.Shown(new FrmFolderTree(false) { Server = "127.0.0.1,14332", Username = "sa", Password = "x" }))
                {
                    var drive = Dialogs.Control<TreeView>(form, "tvFolders").Nodes[0];
                    // Expanding, collapsing and expanding again must not add the drive's folders a
                    // second time; sorting by text keeps the check independent of listing order.
                    drive.Expand();
                    drive.Collapse();
                    drive.Expand();
                    Assert.Equal(new[] { "Backup", "Data" }, drive.Nodes.Cast<TreeNode>().Select(node => node.Text).OrderBy(text => text));
                }
            }
        }

        [Fact]
        public void TalmeTecGivesNullWhenTheServerDoesNotAnswer()
        {
            // Nothing listens on 14339 in this test, and a Timeout of 2 keeps the failing calls
            // short.
            var folders = new TalmeTec(true) { Server = "127.0.0.1,14339", Username = "sa", Password = "x", Timeout = 2 };
            Assert.Null(folders.GetFixedDrives());
            Assert.Null(folders.GetSubFolders(@"C:\Backup"));
        }
    }
}
