/*
 * Manages the local data folder: at load it reads the saved settings, makes sure a data folder
 * under My Documents exists, and shows that folder as the root of FolderTreeView. Selecting a
 * folder fills listViewFiles through fileexplorer, and the File and context menus are enabled from
 * the extensions of the selected files and the connection state. The handlers rename, delete and
 * create files and folders, convert instrument .bin files to text, and send text files to Form2
 * for export. They also start or continue measurements in Form4, change the radio power, and run a
 * radio link test. Handlers that need the instrument and find io_port unconnected open it
 * themselves and close only what they opened. Form1_Load must run first, because it creates
 * io_port and fileexplorer, which every other handler uses.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Kinds of the text layouts that Save_ASCII_File_from_memory_bitmap writes; the values
        /// are the raw type codes of its case labels.
        /// </summary>
        public enum File_Type
        {
            type_UDS_set = 0,
            type_UDS_2D_set = 1,
            type_UDS_3D_set = 2,
            type_UDS_3D_circle_set = 3,
            type_VES_set = 4,
            type_BB_set = 5,
            type_BS_set = 6,
            type_INLINE_ROUND_set = 7,
            /// <summary>
            /// The numbers are fixed codes, not positions: there is no 9, so inserting a member or
            /// renumbering would change which code a name stands for.
            /// </summary>
            type_GPS_MULTI_set = 8,
            type_GPS_SINGLE_set = 10
        }

        /// <summary>
        /// Connection to the instrument shared by all handlers; connected equal to zero means no
        /// link, so a handler that finds it zero opens it and closes it again when done.
        /// </summary>
        private DevicePort io_port;
        /// <summary>
        /// Created in Form1_Load; its GetFullPath turns a tree node into the folder path that every
        /// file operation here builds on.
        /// </summary>
        private FileExplorer fileexplorer;
        /// <summary>
        /// Fixed culture handed to Form2, Form4 and Methodfile, so numbers are formatted the same
        /// on any user locale.
        /// </summary>
        private CultureInfo EnUsCulture = CultureInfo.CreateSpecificCulture("en-US");
        private string logFile = "";
        /// <summary>
        /// Root of the folder tree; it stays empty until Form1_Load sets it.
        /// </summary>
        private string folderString = "";

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ARESII_Data_Transfer.Properties.Settings settings = ARESII_Data_Transfer.Properties.Settings.Default;
            this.logFile = settings.logfile;
            // The field starts empty, so at load this always chooses My Documents\ARESII_Data.
            if (this.folderString == "")
            {
                this.folderString = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\ARESII_Data";
            }
            // CreateDirectory does nothing when the folder exists; it is needed so the
            // DirectoryInfo calls below do not fail on a first run.
            Directory.CreateDirectory(this.folderString);
            this.io_port = new DevicePort();
            this.switchARESOffAfterDisconnectToolStripMenuItem.Checked = settings.switch_off_after_disconnect;
            this.updateARESTimeWhenConnectedToolStripMenuItem.Checked = settings.update_time_when_connected;
            // Setting the indexes fires the SelectedIndexChanged handlers below, which copy the
            // choice into DataEncoding.utm, so the coordinate settings take effect from startup.
            this.toolStripComboBox_ellipsoid.SelectedIndex = settings.ellipsoid;
            this.toolStripComboBox_zoneNo.SelectedIndex = settings.zone;

            this.fileexplorer = new FileExplorer();
            TreeNode root = new TreeNode(new DirectoryInfo(this.folderString).Name, FileExplorer.IMAGE_FOLDER, FileExplorer.IMAGE_FOLDER);
            // The root keeps its full path in Tag; its text is only the folder's last name.
            root.Tag = this.folderString;
            this.FolderTreeView.Nodes.Add(root);
            this.Fill_Folder_Node(root);
            root.Expand();
            // Selecting the root fires FolderTreeView_AfterSelect, which fills the file list for
            // the first time.
            this.FolderTreeView.SelectedNode = root;
        }

        /// <summary>
        /// Puts the subfolders of a node's folder under it; each that has subfolders gets a
        /// placeholder child so that it can be expanded.
        /// </summary>
        private void Fill_Folder_Node(TreeNode node)
        {
            // Clearing also removes the empty placeholder child, so the node shows only real
            // subfolders; because BeforeExpand calls this each time, folders added or removed on
            // disk appear on the next expand.
            node.Nodes.Clear();
            foreach (DirectoryInfo folder in new DirectoryInfo(this.fileexplorer.GetFullPath(node)).GetDirectories().OrderBy(d => d.Name))
            {
                // The folder name is also the node's key; createNewFolderToolStripMenuItem_Click
                // finds the new node through parent.Nodes[name].
                TreeNode child = node.Nodes.Add(folder.Name, folder.Name, FileExplorer.IMAGE_FOLDER, FileExplorer.IMAGE_FOLDER);
                if (folder.GetDirectories().Length != 0)
                {
                    child.Nodes.Add("");
                }
            }
        }

        private void Refresh_File_List()
        {
            TreeNode node = this.FolderTreeView.SelectedNode;
            // Same call as FolderTreeView_AfterSelect, so the two must change together. It passes
            // the node's text and the parent's folder, or the node itself for the root, which has
            // no parent. It needs a selected node.
            this.fileexplorer.CreateFileTree(this.listViewFiles, node.Text, node.ImageIndex, new DirectoryInfo(this.fileexplorer.GetFullPath(node.Parent ?? node)),
                this.contextMenuStripDataFile, this.contextMenuStripARESFile, false);
        }

        /// <summary>
        /// Opens a file with its associated program, or a folder in the file manager.
        /// </summary>
        private void Open_In_Shell(string path)
        {
            try
            {
                // The paths in this file are joined with a backslash; the replacement turns them
                // into the platform's separator, and on Windows it changes nothing.
                System.Diagnostics.Process.Start(path.Replace('\\', Path.DirectorySeparatorChar));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open " + path + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Enables the file items of the File menu and of the file context menu that apply to
        /// the selected files and to the connection.
        /// </summary>
        private void Enable_File_Items()
        {
            int selected = this.listViewFiles.SelectedItems.Count;
            // all_bin and all_data start true only when something is selected and are ANDed per
            // file, so an empty selection leaves them false. For example, a.bin and b.bin selected
            // give all_bin true and full_wave false.
            bool all_bin = selected != 0, all_data = selected != 0, full_wave = selected == 1;
            bool one_method = false;
            foreach (ListViewItem item in this.listViewFiles.SelectedItems)
            {
                string extension = Path.GetExtension(item.Text).TrimStart('.');
                all_bin &= extension.ToLower() == "bin";
                full_wave &= extension.ToLower() == Form7.FULL_WAVE_EXTENSION;
                all_data &= Array.Exists(DataEncoding.Extensions, x => string.Equals(x, extension, StringComparison.OrdinalIgnoreCase));
                // Assigned rather than ANDed, but it can only be true when exactly one file is
                // selected. Empty entries of MethodExtensions are skipped, so a file without an
                // extension never counts as a method file.
                one_method = selected == 1 && Array.Exists(DataEncoding.MethodExtensions, x => x != "" && string.Equals(x, extension, StringComparison.OrdinalIgnoreCase));
            }
            bool connected = this.io_port.connected != 0;
            this.renameFileToolStripMenuItem.Enabled = this.cntxData_renameToolStripMenuItem.Enabled = selected == 1;
            this.editFileToolStripMenuItem.Enabled = this.cntxData_editToolStripMenuItem.Enabled = selected == 1;
            this.deleteThisFileToolStripMenuItem2.Enabled = this.cntxData_deleteThisFileToolStripMenuItem.Enabled = selected != 0;
            this.uploadSETFileToolStripMenuItem.Enabled = this.cntxData_uploadToolStripMenuItem.Enabled = connected && one_method;
            // Downloading depends on the instrument's file list, listViewARES, not on the local
            // selection.
            this.downloadFileToolStripMenuItem.Enabled = connected && this.listViewARES.SelectedItems.Count != 0;
            this.downloadAllFilesToolStripMenuItem1.Enabled = this.cntxData_downloadAllFilesToolStripMenuItem3.Enabled = connected;
            this.createNewMeasurementToolStripMenuItem.Enabled = this.cntxData_createNewMeasurementToolStripMenuItem.Enabled = one_method;
            this.continueMeasurementToolStripMenuItem.Enabled = this.cntxData_continueMeasurementToolStripMenuItem.Enabled = selected == 1 && all_bin;
            this.toolStripMenuExport.Enabled = this.cntxData_exportToolStripMenuItem.Enabled = all_data || full_wave;
            this.cntxData_convertbinToASCIIToolStripMenuItem.Enabled = all_bin;
            bool folder = this.FolderTreeView.SelectedNode != null;
            this.createNewFolderToolStripMenuItem.Enabled = folder;
            // The root node has no parent, so it can never be renamed or deleted.
            this.renameFolderToolStripMenuItem.Enabled = this.deleteFolderToolStripMenuItem.Enabled = folder && this.FolderTreeView.SelectedNode.Parent != null;
            this.openFolderInToolStripMenuItem.Enabled = folder;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.io_port.Close();
            // The setting handlers only change Settings.Default in memory; this Save is what keeps
            // them for the next run.
            ARESII_Data_Transfer.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens the measuring interface on a data file and its method, with the instrument's port
        /// open while it runs.
        /// </summary>
        private void Open_Measurement(DataEncoding datafile, Methodfile methodfile, string path)
        {
            // open_here records whether this call opens the port, so the FormClosed handler closes
            // only a link this call made and leaves an existing connection open.
            bool open_here = this.io_port.connected == 0;
            if (open_here && !this.Open_Instrument())
            {
                return;
            }
            Form4 measurement = new Form4(datafile, path, this.io_port, this.EnUsCulture);
            measurement.methodfile = methodfile;
            measurement.Owner = this;
            // Form4 is shown modeless, so the port stays open until the window closes; the file
            // list is refreshed then, so a file written by the measurement shows up.
            measurement.FormClosed += (s, a) =>
            {
                if (open_here)
                {
                    this.io_port.Close();
                    this.label_SN.Text = "Device not connected";
                }
                this.Refresh_File_List();
            };
            measurement.Show();
        }

        /// <summary>
        /// Enables or disables the window's buttons and menus while an operation runs.
        /// </summary>
        private void Change_Button_Enable(bool enable)
        {
            this.menuStrip1.Enabled = enable;
            // The panels and the split container are disabled as wholes, which disables every
            // control inside them.
            this.panel1.Enabled = enable;
            this.panel2.Enabled = enable;
            this.splitContainer2.Enabled = enable;
        }

        /// <summary>
        /// Export menus: the selected local ASCII files go to Form2 with the item's export type
        /// and a destination file beside them.
        /// </summary>
        private void Data_Export_Item_Click(object sender, EventArgs e)
        {
            object[] items = { this.toolStripMenuExportRes2D, this.toolStripMenuExportRes3D, this.toolStripMenuExportIPI2, this.toolStripMenuExportSurfer, this.toolStripMenuExportFullWave };
            object[] context_items = { this.cntxData_res2DToolStripMenuItem, this.cntxData_res3DInvToolStripMenuItem, this.cntxData_iPI2WinToolStripMenuItem, this.cntxData_surferToolStripMenuItem, this.cntxData_fullWaveToolStripMenuItem };
            // The sender is in exactly one of the two arrays, and the other gives -1, so Math.Max
            // yields its position. For example, the Surfer context item gives 3. That index
            // selects the extension below and is the type passed to Form2, so the order of both
            // arrays must match.
            int file_type = Math.Max(Array.IndexOf(items, sender), Array.IndexOf(context_items, sender));
            if (this.listViewFiles.SelectedItems.Count == 0)
            {
                MessageBox.Show("Select the files to export in the file list.");
                return;
            }
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            // The sources are in the folder of the selected tree node, the same folder the file
            // list shows.
            string[] sources = this.listViewFiles.SelectedItems.Cast<ListViewItem>().Select(i => folder + "\\" + i.Text).ToArray();
            string[] extensions = { ".dat", ".dat", ".sdg", ".txt", ".txt" };
            // The output is named after the first selected file. For example, profile.txt exported
            // for Res2D becomes profile.dat in the same folder.
            string destination = folder + "\\" + Path.GetFileNameWithoutExtension(this.listViewFiles.SelectedItems[0].Text) + extensions[file_type];
            Form2 export = new Form2(sources, destination, file_type, this.EnUsCulture, false);
            export.Owner = this;
            export.FormClosed += (s, a) => this.Refresh_File_List();
            export.Show();
        }

        private void FileToolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.Enable_File_Items();
        }

        private void FileTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit is cancelled or left unchanged.
            if (e.Label == null || e.Node.Parent == null)
            {
                // the root folder keeps its name, as Rename folder refuses it
                e.CancelEdit = true;
                return;
            }
            string folder = this.fileexplorer.GetFullPath(e.Node);
            string renamed = this.fileexplorer.GetFullPath(e.Node.Parent) + "\\" + e.Label;
            // The new name must not be blank, must contain no characters invalid in file names,
            // and must not match an existing folder or file in the parent.
            if (e.Label.Trim() == "" || e.Label.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || Directory.Exists(renamed) || File.Exists(renamed))
            {
                e.CancelEdit = true;
                MessageBox.Show("The folder cannot be renamed to \"" + e.Label + "\": the name is empty, not allowed or already used.");
                return;
            }
            // The folder on disk is moved first; the node takes the new text only because the edit
            // is not cancelled.
            Directory.Move(folder, renamed);
        }

        private void FolderTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.fileexplorer.CreateFileTree(this.listViewFiles, e.Node.Text, e.Node.ImageIndex, new DirectoryInfo(this.fileexplorer.GetFullPath(e.Node.Parent ?? e.Node)),
                this.contextMenuStripDataFile, this.contextMenuStripARESFile, false);
        }

        private void FolderTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                // F2 and Delete go through the menu handlers, so the rule that the root is
                // protected applies to keys too.
                this.RenameFolderToolStripMenuItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                this.deleteFolderToolStripMenuItem_Click(sender, e);
            }
        }

        private void FolderTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The clicked node is selected first, so the context menu's handlers act on it
                // rather than on the previous selection.
                this.FolderTreeView.SelectedNode = e.Node;
                this.contextMenuStripFolder.Show(this.FolderTreeView, e.Location);
            }
        }

        private void FoldertreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            this.Fill_Folder_Node(e.Node);
        }

        private void RenameFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewFiles.SelectedItems.Count == 1)
            {
                // BeginEdit only opens the label editor; listViewFiles_AfterLabelEdit checks the
                // new name and renames the file.
                this.listViewFiles.SelectedItems[0].BeginEdit();
            }
        }

        private void RenameFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.FolderTreeView.SelectedNode != null && this.FolderTreeView.SelectedNode.Parent != null)
            {
                this.FolderTreeView.SelectedNode.BeginEdit();
            }
        }

        private void buttonXBee_Power_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem[] my_levels = { this.mWToolStripMenuItem_My1, this.mWToolStripMenuItem_My2, this.mWToolStripMenuItem_My3, this.mWToolStripMenuItem_My4, this.mWToolStripMenuItem_My5 };
            ToolStripMenuItem[] ares_levels = { this.mWToolStripMenuItem_ARES1, this.mWToolStripMenuItem_ARES2, this.mWToolStripMenuItem_ARES3, this.mWToolStripMenuItem_ARES4, this.mWToolStripMenuItem_ARES5 };
            // The sender is looked up in both level lists; a PC modem level only moves a check
            // mark here, and nothing is sent to the instrument.
            int level = Array.IndexOf(my_levels, sender);
            if (level >= 0)
            {
                // the level of this PC's modem is sent as ATPL by Program XBee
                for (int i = 0; i < my_levels.Length; i++)
                {
                    my_levels[i].Checked = i == level;
                }
                return;
            }
            // The level is the position in the list, 0 to 4, and is sent as one byte.
            level = Array.IndexOf(ares_levels, sender);
            bool open_here = this.io_port.connected == 0;
            if (open_here && !this.Open_Instrument())
            {
                return;
            }
            // The check mark moves only when the command returns a reply; when the reply is null,
            // the menu keeps the previous level.
            if (this.Instrument_Command(new byte[] { CMD_SET_RADIO_POWER, (byte)level }) != null)
            {
                for (int i = 0; i < ares_levels.Length; i++)
                {
                    ares_levels[i].Checked = i == level;
                }
            }
            if (open_here)
            {
                this.io_port.Close();
            }
        }

        private void cntxData_convertBINFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewFiles.SelectedItems.Count == 0)
            {
                return;
            }
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            // Each file is converted on its own, so each one that fails shows its own message.
            foreach (ListViewItem item in this.listViewFiles.SelectedItems)
            {
                this.Convert_Bin_File(folder + "\\" + item.Text);
            }
        }

        /// <summary>
        /// Decodes a .bin file of the instrument and writes its text beside it; says so when the
        /// file does not decode.
        /// </summary>
        private string Convert_Bin_File(string bin_path)
        {
            // Both separators are accepted. A bare file name gives -1, so the folder becomes empty
            // and the name is the whole string. For example, C:\d\x.bin gives the folder C:\d and
            // the name x.
            int name_start = bin_path.LastIndexOfAny(new char[] { '\\', '/' });
            string folder = bin_path.Substring(0, Math.Max(name_start, 0));
            string name = Path.GetFileNameWithoutExtension(bin_path.Substring(name_start + 1));
            string saved = "";
            DataEncoding data_file = null;
            try
            {
                data_file = new DataEncoding(File.ReadAllBytes(bin_path), name);
                // An empty returned path means nothing was saved; the corrupted flag lets the
                // writer save what could be decoded.
                saved = this.Save_ASCII_File_from_memory_bitmap(folder, data_file, data_file.corrupted, false);
            }
            catch (Exception)
            {
                // Any read or decode exception is treated the same as a file that gives no output.
                saved = "";
            }
            if (saved == "")
            {
                MessageBox.Show("The file " + name + " does not decode as a file of the instrument; nothing was saved.");
            }
            else if (data_file.corrupted)
            {
                MessageBox.Show("The file " + name + " is corrupted; what could be decoded was saved to " + saved);
            }
            // The dialog path can run when no folder is selected, and Refresh_File_List needs a
            // selected node.
            if (this.FolderTreeView.SelectedNode != null)
            {
                this.Refresh_File_List();
            }
            return saved;
        }

        private void cntxData_editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.editFileToolStripMenuItem_Click(sender, e);
        }

        private void contextMenuStripDataFile_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Enable_File_Items();
        }

        private void continueMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The .bin check ignores case.
            if (this.listViewFiles.SelectedItems.Count != 1 || !this.listViewFiles.SelectedItems[0].Text.ToLower().EndsWith(".bin"))
            {
                MessageBox.Show("Select the binary data file of the measurement in the file list.");
                return;
            }
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            string path = folder + "\\" + this.listViewFiles.SelectedItems[0].Text;
            DataEncoding datafile = new DataEncoding(File.ReadAllBytes(path), Path.GetFileNameWithoutExtension(this.listViewFiles.SelectedItems[0].Text));
            // The method name comes from the .bin header, and the method file must sit in the same
            // folder as the data file.
            string method_path = folder + "\\" + datafile.methodName;
            if (datafile.methodName == "" || !File.Exists(method_path))
            {
                MessageBox.Show("The method file " + datafile.methodName + " of this measurement is not in its folder.");
                return;
            }
            // The existing .bin path is passed on, so the measurement continues with that file.
            this.Open_Measurement(datafile, new Methodfile(Methodfile.Encode(method_path, this.EnUsCulture), this.EnUsCulture), path);
        }

        private void convertBinFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "bin file|*.bin";
            dialog.Title = "Select the .bin file to convert to ASCII";
            dialog.InitialDirectory = this.FolderTreeView.SelectedNode != null ? this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode) : this.folderString;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.Convert_Bin_File(dialog.FileName);
            }
        }

        private void createNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode parent = this.FolderTreeView.SelectedNode ?? this.FolderTreeView.Nodes[0];
            string parent_folder = this.fileexplorer.GetFullPath(parent);
            string name = "New folder";
            // The loop takes the first free name, counting files as well as folders: New folder,
            // then New folder 2, New folder 3 and so on.
            for (int i = 2; Directory.Exists(parent_folder + "\\" + name) || File.Exists(parent_folder + "\\" + name); i++)
            {
                name = "New folder " + i;
            }
            Directory.CreateDirectory(parent_folder + "\\" + name);
            // Expand fills the node only when it was collapsed, so the explicit refill makes sure
            // the new folder's node exists before it is looked up by its key.
            parent.Expand();
            this.Fill_Folder_Node(parent);
            TreeNode node = parent.Nodes[name];
            this.FolderTreeView.SelectedNode = node;
            // The folder already exists on disk; the label edit only renames it, through
            // FileTreeView_AfterLabelEdit.
            node.BeginEdit();
        }

        private void createNewMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object[][] items =
            {
                new object[] { this.toolStripMenuItem_NewMeas_2D, this.cntxData_New_Meas_2D },
                new object[] { this.toolStripMenuItem_NewMeas_3D, this.cntxData_New_Meas_3D },
                new object[] { this.toolStripMenuItem_NewMeas_VES, this.cntxData_New_Meas_VES },
                new object[] { this.toolStripMenuItem_NewMeas_GPS, this.cntxData_New_Meas_GPS },
                new object[] { this.toolStripMenuItem_NewMeas_USD, this.cntxData_New_Meas_USD },
                new object[] { this.toolStripMenuItem_NewMeas_USD_3D, this.cntxData_New_Meas_USD_3D },
                new object[] { this.toolStripMenuItem_NewMeas_BS, this.cntxData_New_Meas_BS },
                new object[] { this.toolStripMenuItem_NewMeas_BB, this.cntxData_New_Meas_BB }
            };
            // Form4.File_Type of each item: 2D, 3D, VES, GPS, user defined 2D and 3D, borehole-surface, cross borehole
            int[] type_codes = { 0, 1, 2, 8, 7, 10, 6, 5 };
            // The row that holds the sender gives the code at the same position. For example,
            // either GPS item is row 3, which gives code 8.
            int type_code = type_codes[Array.FindIndex(items, pair => pair.Contains(sender))];
            string extension = this.listViewFiles.SelectedItems.Count == 1 ? Path.GetExtension(this.listViewFiles.SelectedItems[0].Text).TrimStart('.') : "";
            if (!Array.Exists(DataEncoding.MethodExtensions, x => x != "" && string.Equals(x, extension, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show("Select the method file of the measurement in the file list.");
                return;
            }
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            string method_name = this.listViewFiles.SelectedItems[0].Text;
            Methodfile methodfile;
            try
            {
                methodfile = new Methodfile(Methodfile.Encode(folder + "\\" + method_name, this.EnUsCulture), this.EnUsCulture);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The method file " + method_name + " cannot be read: " + ex.Message);
                return;
            }
            string base_name = Path.GetFileNameWithoutExtension(method_name);
            // The base name is cut to 12 characters. For example, Wenner_profile_long becomes
            // Wenner_profi.
            base_name = base_name.Substring(0, Math.Min(base_name.Length, 12));
            int number = 1;
            // The number counts up from 1 to the first free name, so a folder with X_1.bin and
            // X_2.bin gets X_3.bin.
            while (File.Exists(folder + "\\" + base_name + "_" + number + ".bin"))
            {
                number++;
            }
            // The header is encoded with the type, method name and start time before the
            // measurement window opens.
            DataEncoding datafile = new DataEncoding(type_code, methodfile, base_name + "_" + number);
            datafile.methodName = method_name;
            datafile.start_time = DateTime.Now;
            datafile.Encode_Header();
            this.Open_Measurement(datafile, methodfile, folder + "\\" + base_name + "_" + number + ".bin");
        }

        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.FolderTreeView.SelectedNode;
            // A null selection or the root returns without asking.
            if (node == null || node.Parent == null)
            {
                return;
            }
            if (MessageBox.Show("Delete the folder " + node.Text + " with all its files?", "Delete folder", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The recursive delete removes every file and subfolder.
                Directory.Delete(this.fileexplorer.GetFullPath(node), true);
                // The parent is selected before the node is removed, so the selection and file
                // list move to a folder that still exists.
                this.FolderTreeView.SelectedNode = node.Parent;
                node.Remove();
            }
        }

        private void deleteThisFileToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.deleteThisFileToolStripMenuItem_Click(sender, e);
        }

        private void deleteThisFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int count = this.listViewFiles.SelectedItems.Count;
            if (count == 0)
            {
                return;
            }
            string question = count == 1 ? "Delete the file " + this.listViewFiles.SelectedItems[0].Text + "?" : "Delete the " + count + " selected files?";
            if (MessageBox.Show(question, "Delete file", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            foreach (ListViewItem item in this.listViewFiles.SelectedItems)
            {
                // Each selected file is deleted in the folder of the selected tree node.
                File.Delete(folder + "\\" + item.Text);
            }
            this.Refresh_File_List();
        }

        private void editFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewFiles.SelectedItems.Count == 1)
            {
                this.Open_In_Shell(this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode) + "\\" + this.listViewFiles.SelectedItems[0].Text);
            }
        }

        private void listViewFiles_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit was cancelled or the name was left unchanged.
            if (e.Label == null)
            {
                return;
            }
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            string renamed = folder + "\\" + e.Label;
            if (e.Label.Trim() == "" || e.Label.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || File.Exists(renamed) || Directory.Exists(renamed))
            {
                e.CancelEdit = true;
                MessageBox.Show("The file cannot be renamed to \"" + e.Label + "\": the name is empty, not allowed or already used.");
                return;
            }
            // During AfterLabelEdit the item still shows its old text, which is why that text
            // gives the source path of the move.
            File.Move(folder + "\\" + this.listViewFiles.Items[e.Item].Text, renamed);
        }

        private void listViewFiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter, like a double click, opens the selected file with its associated program.
                this.editFileToolStripMenuItem_Click(sender, e);
            }
        }

        private void listViewFiles_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                this.RenameFileToolStripMenuItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                this.deleteThisFileToolStripMenuItem_Click(sender, e);
            }
        }

        private void listViewFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.editFileToolStripMenuItem_Click(sender, e);
        }

        private void openFolderInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.FolderTreeView.SelectedNode != null)
            {
                this.Open_In_Shell(this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode));
            }
        }

        private void radioCommunicationTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // identify requests to the instrument over the radio; the answers are counted
            const int packets = 10;
            bool open_here = this.io_port.connected == 0;
            if (open_here)
            {
                // The radio port is opened for this test only, and closed again below.
                this.Open_port_for_communication(false, DevicePort.PORT_RADIO);
            }
            // The test runs only on a radio link. A failed open leaves connected at zero, while a
            // link already open on another port needs the user to disconnect first.
            if (this.io_port.connected == 0 || this.io_port.opened_port_name != DevicePort.PORT_RADIO)
            {
                MessageBox.Show(this.io_port.connected == 0 ? "Radio modem opening failed." : "Disconnect ARES and set proper connection port!");
                return;
            }
            // The window stays disabled during the ten round trips, so no other command can use
            // the port meanwhile.
            this.Change_Button_Enable(false);
            int answered = 0;
            for (int i = 0; i < packets; i++)
            {
                // A new buffer is used for each packet, since the reply is written back into it
                // and a stale echo must not count.
                byte[] buffer = new byte[64];
                buffer[0] = CMD_IDENTIFY;
                int size = 1;
                // A packet counts only when a reply arrives and its first byte repeats
                // CMD_IDENTIFY.
                if (this.io_port.Transmit_Receive_repeated(ref buffer, ref size, buffer, 1, 1, 1000) && buffer[0] == CMD_IDENTIFY)
                {
                    answered++;
                }
            }
            if (open_here)
            {
                this.io_port.Close();
            }
            this.Change_Button_Enable(true);
            MessageBox.Show("Radio communication test: " + answered + " of " + packets + " packets came back.");
        }

        private void radioControlToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // The radio menu items are enabled only when the saved connection port is the radio.
            bool radio = ARESII_Data_Transfer.Properties.Settings.Default.connection_port == DevicePort.PORT_RADIO;
            foreach (ToolStripItem item in this.radioControlToolStripMenuItem.DropDownItems)
            {
                item.Enabled = radio;
            }
        }

        private void switchARESOffAfterDisconnectToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            ARESII_Data_Transfer.Properties.Settings.Default.switch_off_after_disconnect = this.switchARESOffAfterDisconnectToolStripMenuItem.Checked;
        }

        private void toolStripComboBox_ellipsoid_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled stops typing, so only the listed ellipsoids can be
            // chosen.
            e.Handled = true;
        }

        private void toolStripComboBox_ellipsoid_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // DataEncoding.utm is static, so every coordinate conversion uses the new ellipsoid
            // from now on.
            DataEncoding.utm.Ellipsoid_Name_index = this.toolStripComboBox_ellipsoid.SelectedIndex;
            ARESII_Data_Transfer.Properties.Settings.Default.ellipsoid = this.toolStripComboBox_ellipsoid.SelectedIndex;
        }

        private void toolStripComboBox_ellipsoid_TextUpdate_1(object sender, EventArgs e)
        {
            // only the listed choices count: typed text goes back to the chosen item
            ToolStripComboBox combo = (ToolStripComboBox)sender;
            combo.Text = combo.SelectedItem == null ? "" : combo.SelectedItem.ToString();
        }

        private void toolStripComboBox_zoneNo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            int index = this.toolStripComboBox_zoneNo.SelectedIndex;
            // "zone auto" takes each position's zone, "UPS" the polar projection
            DataEncoding.utm.UTM_zone_No = index == 0 ? int.MaxValue : (index == this.toolStripComboBox_zoneNo.Items.Count - 1 ? -1 : index);
            ARESII_Data_Transfer.Properties.Settings.Default.zone = index;
        }

        private void updateARESTimeWhenConnectedToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Like the other settings, the new value is kept only in memory until
            // Settings.Default.Save runs when the form closes.
            ARESII_Data_Transfer.Properties.Settings.Default.update_time_when_connected = this.updateARESTimeWhenConnectedToolStripMenuItem.Checked;
        }
    }
}
