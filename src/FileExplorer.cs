using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// Fills the file list of the main window from the disk and gives the folder of a node of
    /// the folder tree.
    /// </summary>
    public class FileExplorer
    {
        // images of imageList1
        public const int IMAGE_FOLDER = 0, IMAGE_FILE = 2, IMAGE_BIN_FILE = 3;

        /// <summary>
        /// The folder of a node: the root node's Tag holds the root folder, each node below it
        /// adds its name.
        /// </summary>
        public string GetFullPath(TreeNode node)
        {
            if (node.Parent == null)
            {
                return (string)node.Tag;
            }
            return this.GetFullPath(node.Parent) + "\\" + node.Text;
        }

        /// <summary>
        /// Lists the files of the folder named nodeText (a folder of directory, directory
        /// itself, or the first one below it) in list, with their descriptions; the list gets
        /// data_menu as its context menu. imageIndex, ares_menu and ares_files are the node's
        /// image and the instrument's list, which this list of local files does not use.
        /// </summary>
        public void CreateFileTree(ListView list, string nodeText, int imageIndex, DirectoryInfo directory, ContextMenuStrip data_menu, ContextMenuStrip ares_menu, bool ares_files)
        {
            DirectoryInfo folder = directory.GetDirectories(nodeText).FirstOrDefault();
            if (folder == null && directory.Name != nodeText)
            {
                folder = directory.GetDirectories(nodeText, SearchOption.AllDirectories).FirstOrDefault();
            }
            list.BeginUpdate();
            list.Items.Clear();
            foreach (FileInfo file in (folder ?? directory).GetFiles())
            {
                string extension = file.Extension.TrimStart('.');
                ListViewItem item = new ListViewItem(file.Name, extension.ToLower() == "bin" ? IMAGE_BIN_FILE : IMAGE_FILE);
                item.SubItems.Add(Describe(extension));
                list.Items.Add(item);
            }
            list.ContextMenuStrip = data_menu;
            list.EndUpdate();
        }

        private static readonly string[] DataNames = { "2D", "3D", "VES", "RP", "SP", "borehole-borehole", "borehole-surface", "user defined", "GPS", "GPS with switchbox", "user defined 3D" };

        private static string Describe(string extension)
        {
            if (extension.ToLower() == "bin") return "binary file of the instrument";
            if (extension.ToLower() == Form7.FULL_WAVE_EXTENSION) return "full wave data";
            int data = Array.FindIndex(DataEncoding.Extensions, e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase));
            if (data >= 0) return DataNames[data] + " data";
            int method = Array.FindIndex(DataEncoding.MethodExtensions, e => e != "" && string.Equals(e, extension, StringComparison.OrdinalIgnoreCase));
            if (method >= 0) return ((Methodfile.File_Type)method).ToString().Replace("type_", "").Replace("_set", "") + " method";
            return "";
        }
    }
}
