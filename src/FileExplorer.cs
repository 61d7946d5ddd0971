using System;
using System.IO;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// Fills the folder tree and the file list of the main window from the disk.
    /// </summary>
    public class FileExplorer
    {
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

        public void CreateFileTree(ListView list, string nodeText, int imageIndex, DirectoryInfo directory, ContextMenuStrip data_menu, ContextMenuStrip ares_menu, bool ares_files)
        {
            throw new NotImplementedException();
        }
    }
}
