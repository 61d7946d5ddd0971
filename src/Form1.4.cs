using System;
using System.Globalization;
using System.IO;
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
            type_GPS_MULTI_set = 8,
            type_GPS_SINGLE_set = 10
        }

        private DevicePort io_port;
        private FileExplorer fileexplorer;
        private CultureInfo EnUsCulture = CultureInfo.CreateSpecificCulture("en-US");
        private string logFile = "";
        private string folderString = "";

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.logFile = ARESII_Data_Transfer.Properties.Settings.Default.logfile;
            this.folderString = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\ARESII_Data";
            Directory.CreateDirectory(this.folderString);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            ARESII_Data_Transfer.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Enables or disables the window's buttons and menus while an operation runs.
        /// </summary>
        private void Change_Button_Enable(bool enable)
        {
            this.menuStrip1.Enabled = enable;
            this.panel1.Enabled = enable;
            this.panel2.Enabled = enable;
            this.splitContainer2.Enabled = enable;
        }

        private void Open_port_for_communication(bool data_memory, string port_name)
        {
            throw new NotImplementedException();
        }

        private void Data_Export_Item_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void FileToolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void FileTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void FolderTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void FolderTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void FolderTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void FoldertreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void RenameFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void RenameFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void buttonXBee_Power_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_Disconnect_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void button_connect_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void cntxAres_deleteFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void cntxAres_downloadThisFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void cntxData_convertBINFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewFiles.SelectedItems.Count == 0)
            {
                return;
            }
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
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
            int name_start = bin_path.LastIndexOfAny(new char[] { '\\', '/' });
            string folder = bin_path.Substring(0, Math.Max(name_start, 0));
            string name = Path.GetFileNameWithoutExtension(bin_path.Substring(name_start + 1));
            string saved = "";
            DataEncoding data_file = null;
            try
            {
                data_file = new DataEncoding(File.ReadAllBytes(bin_path), name);
                saved = this.Save_ASCII_File_from_memory_bitmap(folder, data_file, data_file.corrupted, false);
            }
            catch (Exception)
            {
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
            return saved;
        }

        private void cntxData_editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void cntxData_uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void contextMenuStripARESFile_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void contextMenuStripDataFile_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void continueMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        private void createNewMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void deleteThisFileToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void deleteThisFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void editFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void firmware_btn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewARES_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewARES_DragDrop(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewARES_DragEnter(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewARES_KeyUp(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewFiles_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewFiles_DragDrop(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewFiles_DragEnter(object sender, DragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewFiles_ItemDrag(object sender, ItemDragEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewFiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewFiles_KeyUp(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void listViewFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void openFolderInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void radioCommunicationTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void radioControlToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void settingsToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void switchARESOffAfterDisconnectToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void toolStripComboBox_ellipsoid_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void toolStripComboBox_ellipsoid_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void toolStripComboBox_ellipsoid_TextUpdate_1(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void toolStripComboBox_zoneNo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void updateARESTimeWhenConnectedToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
    }
}
