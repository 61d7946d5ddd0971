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
        public string GetFullPath(TreeNode node)
        {
            throw new NotImplementedException();
        }

        public void CreateFileTree(ListView list, string nodeText, int imageIndex, DirectoryInfo directory, ContextMenuStrip data_menu, ContextMenuStrip ares_menu, bool ares_files)
        {
            throw new NotImplementedException();
        }
    }
}
