/*
 * Tests the main window's local file browser against a temporary folder. The areas covered are the
 * folder tree and the file list of the selected folder, creating, renaming and deleting folders
 * and files, the file menu items enabled for a selection, and GPS-to-UTM choices that must survive
 * a reopened window. Each test builds its folder with Prepared, opens the window on it with
 * MainWindow.Open, and drives handlers by name through Ui.Click and Ui.Call. Dialogs collects the
 * message texts shown and supplies the answer the confirmations get. The using blocks dispose
 * dialogs, window and folder in reverse order, even when an assertion fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class LocalFilesTests
    {
        /// <summary>
        /// Builds the layout every test in this class starts from: Site holds subfolder Day1 and
        /// three one-character files (P1.2D, P1.bin, GRAD.SBB), and Other is empty.
        /// </summary>
        static TempFolder Prepared()
        {
            var folder = new TempFolder();
            // Day1 gives Site a child node, so the tree test can check a second level of folders.
            Directory.CreateDirectory(Path.Combine(folder.Path, "Site", "Day1"));
            Directory.CreateDirectory(Path.Combine(folder.Path, "Other"));
            File.WriteAllText(Path.Combine(folder.Path, "Site", "P1.2D"), "x");
            File.WriteAllText(Path.Combine(folder.Path, "Site", "P1.bin"), "x");
            File.WriteAllText(Path.Combine(folder.Path, "Site", "GRAD.SBB"), "x");
            return folder;
        }

        [Fact]
        public void TheTreeShowsTheFoldersAndTheListTheFilesOfTheSelectedOne()
        {
            using (var folder = Prepared())
            using (var form = MainWindow.Open(folder.Path))
            {
                TreeNode root = MainWindow.Node(form);
                // The expected order is Other before Site, alphabetical, although Site was created
                // first.
                Assert.Equal(new[] { "Other", "Site" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Day1" }, MainWindow.Node(form, "Site").Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Setting SelectedNode alone must fill the file list for Site; the list is read
                // right after, with no click.
                Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = MainWindow.Node(form, "Site");

                var list = MainWindow.Files(form);
                // Each row is checked as name|type text|image index, and OrderBy makes the check
                // independent of the list's own order; for example P1.bin shows as "binary file of
                // the instrument" with image 3, while P1.2D and GRAD.SBB share image 2.
                Assert.Equal(new[] { "GRAD.SBB|BB method|2", "P1.2D|2D data|2", "P1.bin|binary file of the instrument|3" },
                    list.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + i.ImageIndex).OrderBy(t => t));
            }
        }

        [Fact]
        public void FoldersAreCreatedRenamedAndDeleted()
        {
            using (var folder = Prepared())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // The new folder gets the name "New folder" on disk and becomes the selected node,
                // and the label edits below work on that node.
                Ui.Click(form, "createNewFolderToolStripMenuItem_Click", "createNewFolderToolStripMenuItem");
                TreeNode created = Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode;
                Assert.True(Directory.Exists(Path.Combine(folder.Path, "New folder")));

                // Renaming to Site, an existing sibling, must cancel the edit and show a message
                // containing "already used"; a null sender is enough for this handler.
                var clash = new NodeLabelEditEventArgs(created, "Site");
                Ui.Call(form, "FileTreeView_AfterLabelEdit", null, clash);
                Assert.True(clash.CancelEdit);
                Assert.Contains(dialogs.Texts, t => t.Contains("already used"));
                // An empty label must leave the folder on disk under its old name.
                Ui.Call(form, "FileTreeView_AfterLabelEdit", null, new NodeLabelEditEventArgs(created, ""));
                Assert.True(Directory.Exists(Path.Combine(folder.Path, "New folder")));

                // A valid label renames the directory itself: Renamed exists and New folder is
                // gone.
                Ui.Call(form, "FileTreeView_AfterLabelEdit", null, new NodeLabelEditEventArgs(created, "Renamed"));
                Assert.True(Directory.Exists(Path.Combine(folder.Path, "Renamed")));
                Assert.False(Directory.Exists(Path.Combine(folder.Path, "New folder")));
                // the folder menu's Rename opens the selected name for editing
                Ui.Get<ToolStripMenuItem>(form, "cntx_Folder_renameThisFolderToolStripMenuItem").PerformClick();
                Assert.True(created.IsEditing);
                // EndEdit(true) cancels the edit opened by the menu item, so no label edit is left
                // pending when the window is disposed.
                created.EndEdit(true);

                Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = MainWindow.Node(form, "Site");
                // With the answer No the delete confirmation keeps Site on disk; the second click,
                // answered Yes, removes it.
                dialogs.Answer = DialogResult.No;
                Ui.Click(form, "deleteFolderToolStripMenuItem_Click", "deleteFolderToolStripMenuItem");
                Assert.True(Directory.Exists(Path.Combine(folder.Path, "Site")));
                dialogs.Answer = DialogResult.Yes;
                Ui.Click(form, "deleteFolderToolStripMenuItem_Click", "deleteFolderToolStripMenuItem");
                Assert.False(Directory.Exists(Path.Combine(folder.Path, "Site")));
                // Nodes["Site"] looks a child up by key and gives null when none is left, so the
                // node is gone from the tree as well as from disk.
                Assert.Null(MainWindow.Node(form).Nodes["Site"]);
            }
        }

        [Fact]
        public void TheRootFolderKeepsItsName()
        {
            using (var folder = Prepared())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // a click on the selected root opens its name for editing
                TreeNode root = MainWindow.Node(form);
                // BeginEdit stands for the click on the selected root; unlike the other tests, the
                // handler then gets the real tree as sender.
                root.BeginEdit();
                var edit = new NodeLabelEditEventArgs(root, "Renamed");
                Ui.Call(form, "FileTreeView_AfterLabelEdit", Ui.Get<TreeView>(form, "FolderTreeView"), edit);
                // Renaming the root is refused without a message: the edit is cancelled, the
                // folder stays and no dialog text is recorded.
                Assert.True(edit.CancelEdit);
                Assert.True(Directory.Exists(folder.Path));
                Assert.Empty(dialogs.Texts);
            }
        }

        [Fact]
        public void FilesAreRenamedAndDeleted()
        {
            using (var folder = Prepared())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                string site = Path.Combine(folder.Path, "Site");
                Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = MainWindow.Node(form, "Site");
                var list = MainWindow.Files(form);
                // LabelEditEventArgs names a list item by index, so the index of P1.2D is looked
                // up first.
                int p1 = list.Items.Cast<ListViewItem>().First(i => i.Text == "P1.2D").Index;

                // P1.bin already exists in Site, so this rename is cancelled and P1.2D stays as it
                // was.
                var clash = new LabelEditEventArgs(p1, "P1.bin");
                Ui.Call(form, "listViewFiles_AfterLabelEdit", null, clash);
                Assert.True(clash.CancelEdit);
                Assert.True(File.Exists(Path.Combine(site, "P1.2D")));

                // A free name renames the file on disk: Q1.2D appears and P1.2D is gone.
                Ui.Call(form, "listViewFiles_AfterLabelEdit", null, new LabelEditEventArgs(p1, "Q1.2D"));
                Assert.True(File.Exists(Path.Combine(site, "Q1.2D")));
                Assert.False(File.Exists(Path.Combine(site, "P1.2D")));

                // Passing names to MainWindow.Files selects those items, here two, so the delete
                // applies to both.
                MainWindow.Files(form, "P1.bin", "GRAD.SBB");
                dialogs.Answer = DialogResult.Yes;
                Ui.Click(form, "deleteThisFileToolStripMenuItem_Click", "cntxData_deleteThisFileToolStripMenuItem");
                // After the Yes answer only Q1.2D is left on disk and in the list, and the
                // confirmation text gives the count of selected files, 2.
                Assert.Equal(new[] { "Q1.2D" }, Directory.GetFiles(site).Select(Path.GetFileName));
                Assert.Equal(new[] { "Q1.2D" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Contains("Delete the 2 selected files?", dialogs.Texts);
            }
        }

        [Fact]
        public void FileItemsApplyToTheSelection()
        {
            using (var folder = Prepared())
            using (var form = MainWindow.Open(folder.Path))
            {
                Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = MainWindow.Node(form, "Site");
                // Local shorthand to fetch a menu item of the window by name.
                ToolStripMenuItem Item(string name) => Ui.Get<ToolStripMenuItem>(form, name);

                MainWindow.Files(form, "P1.bin");
                // With only P1.bin selected, the data context menu enables convert-to-ASCII and
                // continue measurement, but not a new measurement or upload.
                Ui.Call(form, "contextMenuStripDataFile_Opening", null, new System.ComponentModel.CancelEventArgs());
                Assert.True(Item("cntxData_convertbinToASCIIToolStripMenuItem").Enabled);
                Assert.True(Item("cntxData_continueMeasurementToolStripMenuItem").Enabled);
                Assert.False(Item("cntxData_createNewMeasurementToolStripMenuItem").Enabled);
                Assert.False(Item("cntxData_uploadToolStripMenuItem").Enabled);

                MainWindow.Files(form, "P1.2D", "GRAD.SBB");
                // With two files selected, rename is disabled, delete stays enabled and export is
                // off.
                Ui.Click(form, "FileToolsToolStripMenuItem_DropDownOpening", "FileToolsToolStripMenuItem");
                Assert.False(Item("renameFileToolStripMenuItem").Enabled);
                Assert.True(Item("deleteThisFileToolStripMenuItem2").Enabled);
                Assert.False(Item("toolStripMenuExport").Enabled);

                MainWindow.Files(form, "GRAD.SBB");
                // With only GRAD.SBB selected, a new measurement can start from it, while upload
                // of a SET file stays disabled.
                Ui.Click(form, "FileToolsToolStripMenuItem_DropDownOpening", "FileToolsToolStripMenuItem");
                Assert.True(Item("createNewMeasurementToolStripMenuItem").Enabled);
                Assert.False(Item("uploadSETFileToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void GpsToUtmChoicesReachTheDecoderAndAreKept()
        {
            using (var folder = Prepared())
            {
                using (var form = MainWindow.Open(folder.Path))
                {
                    // Combo box changes go straight into the static DataEncoding.utm, with no
                    // separate apply step; ellipsoid index 4 is expected to read back as "Bessel"
                    // after reopening.
                    Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_ellipsoid").SelectedIndex = 4;
                    var zone = Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_zoneNo");
                    // The last zone entry sets UTM_zone_No to -1, while index 34 sets zone 34,
                    // shown as "zone 34".
                    zone.SelectedIndex = zone.Items.Count - 1;
                    Assert.Equal(4, DataEncoding.utm.Ellipsoid_Name_index);
                    Assert.Equal(-1, DataEncoding.utm.UTM_zone_No);
                    zone.SelectedIndex = 34;
                    Assert.Equal(34, DataEncoding.utm.UTM_zone_No);
                    Ui.Get<ToolStripMenuItem>(form, "updateARESTimeWhenConnectedToolStripMenuItem").Checked = true;
                    // The test relies on Close storing these choices, because Reload then rereads
                    // the settings from storage before the second window opens.
                    form.Close();
                }
                ARESII_Data_Transfer.Properties.Settings.Default.Reload();
                using (var form = MainWindow.Open(folder.Path))
                {
                    Assert.Equal("Bessel", Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_ellipsoid").Text);
                    Assert.Equal("zone 34", Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_zoneNo").Text);
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, "updateARESTimeWhenConnectedToolStripMenuItem").Checked);
                    // The choices are changed again before closing; zone index 0 sets UTM_zone_No
                    // to 0x7fffffff.
                    Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_ellipsoid").SelectedIndex = 52;
                    Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_zoneNo").SelectedIndex = 0;
                    Ui.Get<ToolStripMenuItem>(form, "updateARESTimeWhenConnectedToolStripMenuItem").Checked = false;
                    Assert.Equal(0x7fffffff, DataEncoding.utm.UTM_zone_No);
                    form.Close();
                }
            }
        }
    }
}
