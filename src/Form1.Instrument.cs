/*
 * Handles every exchange with the instrument over io_port: opening the port, sending commands,
 * listing, reading and deleting its files, uploading method files, upgrading firmware and
 * measuring full waves. Every exchange goes through Instrument_Command, which checks that the
 * reply echoes the command byte and carries a zero error code. Longer content goes out through
 * Send_In_Chunks, and files are read back piece by piece in Read_Ares_File. The connect buttons
 * open the port and set connected_memory before List_Ares_Files fills ares_files, which the
 * download and delete commands then read. Disconnecting resets that state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    public partial class Form1 : Form
    {
        // instrument commands: a command byte and its arguments; the reply echoes the command
        // byte at [0] and an Error_Code at [1], then its data
        private const byte CMD_IDENTIFY = 0x01, CMD_LIST_FILES = 0x02, CMD_READ_FILE = 0x03, CMD_DELETE_FILE = 0x04,
            CMD_WRITE_METHOD = 0x05, CMD_SET_CLOCK = 0x06, CMD_SWITCH_OFF = 0x07, CMD_FIRMWARE = 0x08, CMD_SET_RADIO_POWER = 0x09, CMD_FULL_WAVE = 0x16;
        /// <summary>
        /// The memory byte sent in the list, read and delete requests; connected_memory holds one
        /// of these two values, or -1.
        /// </summary>
        private const int MEMORY_DATA = 0, MEMORY_METHODS = 1;
        /// <summary>
        /// FILE_LIST_ITEM_LENGTH is the stride of one entry in the list reply; TRANSFER_CHUNK is
        /// the most bytes per piece, both when sending and when reading.
        /// </summary>
        private const int FILE_LIST_ITEM_LENGTH = 60, TRANSFER_CHUNK = 4096;

        // memory the window is connected to, -1 none
        private int connected_memory = -1;
        /// <summary>
        /// Filled by List_Ares_Files in the order the reply lists the files and cleared on
        /// disconnect; downloading all files works on a copy of it.
        /// </summary>
        private List<TFileListItem> ares_files = new List<TFileListItem>();
        /// <summary>
        /// Set from the identify reply and copied into the SN of full-wave data; it stays empty
        /// until an identify has succeeded.
        /// </summary>
        private string serial_number = "";

        /// <summary>
        /// Opens the port (the chosen connection port when port_name is empty); with identify,
        /// asks the instrument for its serial number and shows it, and closes the port again
        /// when it does not answer. io_port.connected tells whether it is open.
        /// </summary>
        private void Open_port_for_communication(bool identify, string port_name)
        {
            // An empty name falls back first to the saved connection port, then to the first port
            // listed.
            if (port_name == "")
            {
                port_name = ARESII_Data_Transfer.Properties.Settings.Default.connection_port;
                if (port_name == "")
                {
                    // When no port is listed, the name stays empty and the check below returns
                    // with the port closed.
                    port_name = DevicePort.Port_Names().FirstOrDefault() ?? "";
                }
            }
            // Failing to open shows no message; callers read io_port.connected instead.
            if (port_name == "" || !this.io_port.Open(port_name))
            {
                return;
            }
            if (identify)
            {
                // On failure, Instrument_Command has already told the user, so the port is simply
                // closed.
                byte[] reply = this.Instrument_Command(new byte[] { CMD_IDENTIFY });
                if (reply == null)
                {
                    this.io_port.Close();
                    return;
                }
                // Reply bytes from index 2 on are the serial number in ASCII, with trailing NULs
                // trimmed; for example, {01, 00, 'A', '1', 0, 0} gives "A1".
                this.serial_number = Encoding.ASCII.GetString(reply, 2, reply.Length - 2).TrimEnd('\0');
                this.label_SN.Text = "Connected, SN: " + this.serial_number;
            }
        }

        /// <summary>
        /// Opens the chosen port to the instrument; false, after telling the user, when it does
        /// not open.
        /// </summary>
        private bool Open_Instrument()
        {
            // Identifying means every instrument session refreshes serial_number and the label.
            this.Open_port_for_communication(true, "");
            // Zero covers both a port that did not open and one that was closed again because
            // identify got no reply.
            if (this.io_port.connected == 0)
            {
                MessageBox.Show("No connection to the instrument: check the connection port in Options.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends content to the instrument in pieces of the command: offset, total length, bytes.
        /// Returns the last reply, or null when a piece failed.
        /// </summary>
        private byte[] Send_In_Chunks(byte command, byte[] content)
        {
            // With empty content the loop never runs and null is returned, which
            // Upload_Method_Files reads as a failure and Upgrade_Firmware passes over without a
            // message.
            byte[] reply = null;
            for (int offset = 0; offset < content.Length; offset += TRANSFER_CHUNK)
            {
                int count = Math.Min(TRANSFER_CHUNK, content.Length - offset);
                // Each piece is laid out as the command byte, a 4-byte offset, a 4-byte total
                // length, then the data: nine header bytes. For 10000 bytes the pieces start at
                // offsets 0, 4096 and 8192 and carry 4096, 4096 and 1808 bytes.
                byte[] request = new byte[9 + count];
                request[0] = command;
                // BitConverter writes in the machine's byte order.
                BitConverter.GetBytes(offset).CopyTo(request, 1);
                BitConverter.GetBytes(content.Length).CopyTo(request, 5);
                Array.Copy(content, offset, request, 9, count);
                reply = this.Instrument_Command(request);
                // The first failing piece stops the transfer; earlier pieces have already been
                // sent.
                if (reply == null)
                {
                    return null;
                }
            }
            return reply;
        }

        /// <summary>
        /// Sends a command to the instrument and returns its reply, or null after telling the
        /// user that it did not answer or answered with an error.
        /// </summary>
        private byte[] Instrument_Command(byte[] request)
        {
            // One buffer of at least 64 bytes serves both for the request and for the reply.
            byte[] buffer = new byte[Math.Max(request.Length, 64)];
            Array.Copy(request, buffer, request.Length);
            int size = request.Length;
            // A reply whose first byte is not the command byte counts as no answer.
            if (!this.io_port.Transmit_Receive_repeated(ref buffer, ref size, buffer, request.Length, 2, 2000) || buffer[0] != request[0])
            {
                MessageBox.Show("The instrument does not answer.");
                return null;
            }
            // A nonzero second byte is an error code, shown both as a number and with its
            // Form4.Error_Code name.
            if (buffer[1] != 0)
            {
                MessageBox.Show("The instrument answered with error " + buffer[1] + " (" + (Form4.Error_Code)buffer[1] + ").");
                return null;
            }
            // After the call, size is the reply length, so callers get exactly [command, 0,
            // data…]; the data length is reply.Length - 2.
            byte[] reply = new byte[size];
            Array.Copy(buffer, reply, size);
            return reply;
        }

        private void button_connect_Click(object sender, EventArgs e)
        {
            // Only the menu item opens the radio console; any other sender connects to a memory of
            // the instrument.
            if (sender == this.connectToolStripMenuItem)
            {
                // the radio console: timer1 shows what comes over the radio link
                this.Open_port_for_communication(false, DevicePort.PORT_RADIO);
                if (this.io_port.connected == 0)
                {
                    MessageBox.Show("Radio modem opening failed.");
                    return;
                }
                this.button_connect_data.Visible = false;
                this.button_connect_methods.Visible = false;
                this.listViewARES.Items.Clear();
                this.listViewARES.View = View.List;
                this.listViewARES.Visible = true;
                // Console rows carry no Tag, so Selected_Ares_Files leaves them out.
                this.listViewARES.Items.Add(DateTime.Now.ToShortTimeString() + " received: ");
                this.button_Disconnect.Visible = true;
                this.label_SN.Text = "Radio console";
                // timer1 runs only in the console; disconnecting stops it.
                this.timer1.Start();
                return;
            }
            // Buttons stay disabled while connecting and are re-enabled on both the failure path
            // and the success path.
            this.Change_Button_Enable(false);
            if (!this.Open_Instrument())
            {
                this.Change_Button_Enable(true);
                return;
            }
            if (this.updateARESTimeWhenConnectedToolStripMenuItem.Checked)
            {
                DateTime now = DateTime.Now;
                // Sends hour, minute, second, day, month and year minus 2000 as one byte each, so
                // year 2000+n goes out as n. A failure here only shows a message, and the
                // connection goes on.
                this.Instrument_Command(new byte[] { CMD_SET_CLOCK, (byte)now.Hour, (byte)now.Minute, (byte)now.Second, (byte)now.Day, (byte)now.Month, (byte)(now.Year - 2000) });
            }
            // This must be set before List_Ares_Files, which sends it in its request; any sender
            // except the methods button selects data memory.
            this.connected_memory = sender == this.button_connect_methods ? MEMORY_METHODS : MEMORY_DATA;
            this.button_connect_data.Visible = false;
            this.button_connect_methods.Visible = false;
            this.listViewARES.View = View.Details;
            this.listViewARES.Visible = true;
            this.button_Disconnect.Visible = true;
            this.List_Ares_Files();
            this.Change_Button_Enable(true);
        }

        private void button_Disconnect_Click(object sender, EventArgs e)
        {
            // The switch-off is sent only during a memory session, so the radio console, where
            // connected_memory is -1, never sends it.
            if (this.io_port.connected != 0 && this.connected_memory >= 0 && this.switchARESOffAfterDisconnectToolStripMenuItem.Checked)
            {
                this.Instrument_Command(new byte[] { CMD_SWITCH_OFF });
            }
            this.timer1.Stop();
            this.io_port.Close();
            // Back to no memory, so the download and upload commands refuse until the next
            // connect.
            this.connected_memory = -1;
            this.ares_files.Clear();
            this.listViewARES.Items.Clear();
            this.listViewARES.Visible = false;
            this.button_Disconnect.Visible = false;
            this.button_connect_data.Visible = true;
            this.button_connect_methods.Visible = true;
            this.label_SN.Text = "Device not connected";
            this.label_status.Visible = false;
        }

        /// <summary>
        /// Lists the files of the connected memory in listViewARES.
        /// </summary>
        private void List_Ares_Files()
        {
            // Both lists are emptied before asking, so a failed reply leaves them empty.
            this.ares_files.Clear();
            this.listViewARES.Items.Clear();
            byte[] reply = this.Instrument_Command(new byte[] { CMD_LIST_FILES, (byte)this.connected_memory });
            if (reply == null)
            {
                return;
            }
            // reply[2] is the number of entries, and entries start at byte 3, 60 bytes apart. Each
            // entry holds a 16-byte name, then the type at 16, hour, minute and second at 17–19,
            // day, month and year at 20–22, a 32-byte locality at 23, a 4-byte length at 55 and
            // the file number at 59. For example, the second entry starts at byte 63.
            for (int i = 0, p = 3; i < reply[2]; i++, p += FILE_LIST_ITEM_LENGTH)
            {
                TFileListItem file = new TFileListItem();
                file.fileName = Encoding.ASCII.GetString(reply, p, 16).TrimEnd('\0');
                file.fileType = reply[p + 16];
                file.hours = reply[p + 17];
                file.minutes = reply[p + 18];
                file.seconds = reply[p + 19];
                file.date = reply[p + 20];
                file.month = reply[p + 21];
                file.year = reply[p + 22];
                file.locality = Encoding.ASCII.GetString(reply, p + 23, 32).TrimEnd('\0');
                file.fileLength = BitConverter.ToInt32(reply, p + 55);
                file.fileNo = reply[p + 59];
                this.ares_files.Add(file);

                // A type past the end of DataEncoding.Extensions is shown as "method".
                string type = file.fileType < DataEncoding.Extensions.Length ? DataEncoding.Extensions[file.fileType] : "method";
                // Shown as dd.mm.yyyy hh:mm:ss, with the stored year added to 2000.
                ListViewItem item = new ListViewItem(new string[] { file.fileName, type, file.locality,
                    file.date.ToString("00") + "." + file.month.ToString("00") + "." + (2000 + file.year) + " " + file.hours.ToString("00") + ":" + file.minutes.ToString("00") + ":" + file.seconds.ToString("00"),
                    file.fileLength.ToString() });
                // The Tag carries the entry that downloading, deleting and dragging use.
                item.Tag = file;
                this.listViewARES.Items.Add(item);
            }
        }

        /// <summary>
        /// The bytes of a file of the connected memory, or null.
        /// </summary>
        private byte[] Read_Ares_File(TFileListItem file)
        {
            // The buffer is sized from the length in the list; a zero length skips the loop and
            // returns an empty array.
            byte[] content = new byte[file.fileLength];
            for (int offset = 0; offset < file.fileLength; )
            {
                // The request is the command, the memory, the file number, a 4-byte offset and a
                // 2-byte count capped at TRANSFER_CHUNK.
                byte[] request = new byte[9];
                request[0] = CMD_READ_FILE;
                request[1] = (byte)this.connected_memory;
                request[2] = file.fileNo;
                BitConverter.GetBytes(offset).CopyTo(request, 3);
                BitConverter.GetBytes((ushort)Math.Min(TRANSFER_CHUNK, file.fileLength - offset)).CopyTo(request, 7);
                byte[] reply = this.Instrument_Command(request);
                // A reply with no data bytes is treated as a failure; without this check the
                // offset would never advance.
                if (reply == null || reply.Length == 2)
                {
                    return null;
                }
                Array.Copy(reply, 2, content, offset, reply.Length - 2);
                // The offset advances by the bytes actually received. For a length of 5000, the
                // requests are 4096 bytes at offset 0, then 904 bytes at offset 4096.
                offset += reply.Length - 2;
            }
            return content;
        }

        /// <summary>
        /// Downloads the files into the selected local folder as ASCII files.
        /// </summary>
        private void Download_Ares_Files(List<TFileListItem> files)
        {
            // Needs an open port and a memory session; the radio console has connected_memory -1.
            if (this.io_port.connected == 0 || this.connected_memory < 0)
            {
                MessageBox.Show("Connect to the instrument's memory first.");
                return;
            }
            // The target is the folder of the node selected in the folder tree.
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            this.Change_Button_Enable(false);
            this.label_status.Visible = true;
            for (int i = 0; i < files.Count; i++)
            {
                this.label_status.Text = "Transferred data: " + files[i].fileName + " (" + (i + 1) + "/" + files.Count + ")";
                // Lets the status label repaint between files.
                Application.DoEvents();
                byte[] content = this.Read_Ares_File(files[i]);
                if (content == null)
                {
                    // The first file that cannot be read stops the rest; files already saved stay
                    // on disk.
                    break;
                }
                // Parses the raw bytes, and its corrupted flag is handed to the save.
                DataEncoding data_file = new DataEncoding(content, files[i].fileName);
                this.Save_ASCII_File_from_memory_bitmap(folder, data_file, data_file.corrupted, false);
            }
            this.label_status.Text = "Transferred data: done";
            this.Refresh_File_List();
            this.Change_Button_Enable(true);
        }

        private void cntxAres_downloadThisFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Three menu items mean every listed file; any other sender means the selected rows.
            bool all = sender == this.downloadAllFilesToolStripMenuItem1 || sender == this.cntxData_downloadAllFilesToolStripMenuItem3 || sender == this.cntx_Folder_downloadAllFilesToolStripMenuItem2;
            this.Download_Ares_Files(all ? this.ares_files.ToList() : this.Selected_Ares_Files());
        }

        /// <summary>
        /// The files of the selected rows of the instrument's list; rows that hold a message
        /// (the radio console's) are left out.
        /// </summary>
        private List<TFileListItem> Selected_Ares_Files()
        {
            // OfType drops rows whose Tag is not a TFileListItem, such as the untagged console
            // rows.
            return this.listViewARES.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).OfType<TFileListItem>().ToList();
        }

        private void cntxAres_deleteFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<TFileListItem> files = this.Selected_Ares_Files();
            if (files.Count == 0 || this.io_port.connected == 0)
            {
                return;
            }
            if (MessageBox.Show("Delete the " + files.Count + " selected file(s) in the instrument?", "Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // the numbers of the files after a deleted one move down: the highest goes first
            foreach (TFileListItem file in files.OrderByDescending(f => f.fileNo))
            {
                // The first failed delete stops the loop, and the list is read again anyway so it
                // shows what is left.
                if (this.Instrument_Command(new byte[] { CMD_DELETE_FILE, (byte)this.connected_memory, file.fileNo }) == null)
                {
                    break;
                }
            }
            this.List_Ares_Files();
        }

        /// <summary>
        /// Encodes local method text files and writes them to the instrument's method memory.
        /// </summary>
        private void Upload_Method_Files(IEnumerable<string> paths)
        {
            if (this.io_port.connected == 0 || this.connected_memory < 0)
            {
                MessageBox.Show("Connect to the instrument's memory first.");
                return;
            }
            foreach (string path in paths)
            {
                byte[] content;
                try
                {
                    // Encode throws for files it cannot encode; such a file is skipped with a
                    // message and the others still go.
                    content = Methodfile.Encode(path, this.EnUsCulture);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The file " + Path.GetFileName(path) + " is not a method file that can be uploaded: " + ex.Message);
                    continue;
                }
                // A failed send ends the whole upload without listing again.
                if (this.Send_In_Chunks(CMD_WRITE_METHOD, content) == null)
                {
                    return;
                }
            }
            // The list is read again only when the window shows the method memory, the one the
            // upload changes.
            if (this.connected_memory == MEMORY_METHODS)
            {
                this.List_Ares_Files();
            }
        }

        private void cntxData_uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string folder = this.fileexplorer.GetFullPath(this.FolderTreeView.SelectedNode);
            // Each path is the selected tree folder plus the text of a selected row.
            this.Upload_Method_Files(this.listViewFiles.SelectedItems.Cast<ListViewItem>().Select(i => folder + "\\" + i.Text).ToList());
        }

        /// <summary>
        /// The drag data is the source ListView itself, stored under the type's full name, so
        /// Drop_Effect can compare it by reference.
        /// </summary>
        private void listViewFiles_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ((ListView)sender).DoDragDrop(new DataObject(typeof(ListView).FullName, sender), DragDropEffects.Copy);
        }

        /// <summary>
        /// Copy where the drag comes from the other list.
        /// </summary>
        private static DragDropEffects Drop_Effect(DragEventArgs e, ListView source)
        {
            // Copy only when the payload is exactly the given other list; drops within one list or
            // from outside get None.
            return e.Data.GetDataPresent(typeof(ListView).FullName) && e.Data.GetData(typeof(ListView).FullName) == source ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void listViewFiles_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = Drop_Effect(e, this.listViewARES);
        }

        private void listViewFiles_DragDrop(object sender, DragEventArgs e)
        {
            if (Drop_Effect(e, this.listViewARES) == DragDropEffects.Copy)
            {
                // Passes the single-file menu item as sender, so only the selection is downloaded,
                // not all files.
                this.cntxAres_downloadThisFileToolStripMenuItem_Click(this.cntxAres_downloadThisFileToolStripMenuItem, e);
            }
        }

        private void listViewARES_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = Drop_Effect(e, this.listViewFiles);
        }

        private void listViewARES_DragDrop(object sender, DragEventArgs e)
        {
            if (Drop_Effect(e, this.listViewFiles) == DragDropEffects.Copy)
            {
                // A drop on the instrument's list uploads the selected local files.
                this.cntxData_uploadToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Sorts listViewARES by a column, numbers by value; a second click turns the order.
        /// </summary>
        private class Ares_Column_Sorter : IComparer
        {
            public int column;
            public int order = 1;

            public int Compare(object x, object y)
            {
                string a = ((ListViewItem)x).SubItems[this.column].Text, b = ((ListViewItem)y).SubItems[this.column].Text;
                long na, nb;
                // Compares numbers when both texts parse as long, and text otherwise: "900" sorts
                // before "1000", while "900" against "abc" is compared as text.
                int result = long.TryParse(a, out na) && long.TryParse(b, out nb) ? na.CompareTo(nb) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
                return result * this.order;
            }
        }

        private void listViewARES_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Ares_Column_Sorter sorter = this.listViewARES.ListViewItemSorter as Ares_Column_Sorter ?? new Ares_Column_Sorter();
            // The same column with a sorter already set flips the order; a new column, or the
            // first click when no sorter is set, sorts ascending.
            sorter.order = sorter.column == e.Column && this.listViewARES.ListViewItemSorter != null ? -sorter.order : 1;
            sorter.column = e.Column;
            this.listViewARES.ListViewItemSorter = sorter;
            this.listViewARES.Sort();
        }

        private void listViewARES_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.cntxAres_deleteFilesToolStripMenuItem_Click(sender, e);
            }
        }

        private void contextMenuStripARESFile_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Download and delete are enabled only with an open port and at least one selected
            // row.
            bool selected = this.io_port.connected != 0 && this.listViewARES.SelectedItems.Count != 0;
            this.cntxAres_downloadThisFileToolStripMenuItem.Enabled = selected;
            this.cntxAres_deleteThisFileToolStripMenuItem1.Enabled = selected;
        }

        private void firmware_btn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "firmware|*.bin;*.hex|all files|*.*";
            dialog.Title = "Select the firmware file";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.Upgrade_Firmware(dialog.FileName);
        }

        /// <summary>
        /// Sends a firmware file to the instrument and reports whether it arrived whole.
        /// </summary>
        private void Upgrade_Firmware(string path)
        {
            // The file is read before connecting, so a file that cannot be read throws before the
            // port is touched.
            byte[] firmware = File.ReadAllBytes(path);
            this.Change_Button_Enable(false);
            if (!this.Open_Instrument())
            {
                this.Change_Button_Enable(true);
                return;
            }
            byte[] reply = this.Send_In_Chunks(CMD_FIRMWARE, firmware);
            // The port is closed after sending, whatever the result.
            this.io_port.Close();
            this.label_SN.Text = "Device not connected";
            if (reply != null)
            {
                // Bytes 2–5 of the last reply are compared with the byte sum of the file cut to 32
                // bits; for bytes 1, 2 and 250 that is 253. A reply shorter than 6 bytes counts as
                // not whole.
                bool whole = reply.Length >= 6 && BitConverter.ToUInt32(reply, 2) == (uint)firmware.Sum(b => (long)b);
                MessageBox.Show(whole ? "Firmware upgraded: " + firmware.Length + " bytes sent." : "Firmware upgrade failed: the instrument received other data.");
            }
            this.Change_Button_Enable(true);
        }

        /// <summary>
        /// Measures each line of the method with a full-wave pulse and writes the samples to the
        /// data file.
        /// </summary>
        private void Measure_Full_Wave(FWMeasuredData fwDat, FWDataHeader header, string data_file, string method_file)
        {
            // Fixed pulse and delay values, sent in every request and stored in every point.
            const int pulse = 1000, delay = 500;
            Methodfile methodfile;
            try
            {
                // The method file is encoded and then parsed back, which gives access to its
                // datalines and electrode positions.
                methodfile = new Methodfile(Methodfile.Encode(method_file, this.EnUsCulture), this.EnUsCulture);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The method file " + method_file + " cannot be read: " + ex.Message);
                return;
            }
            // The port is closed at the end only if it was opened here; a session that was already
            // open stays open.
            bool open_here = this.io_port.connected == 0;
            if (open_here && !this.Open_Instrument())
            {
                return;
            }
            fwDat.SN = this.serial_number;
            fwDat.datetime = DateTime.Now;
            fwDat.Header = header;
            var points = new List<FWMeasuredPoint>();
            // Only datalines of type 0 are measured.
            foreach (Methodfile.Dataline line in methodfile.datalines.Where(l => l.type == 0))
            {
                uint[] positions = methodfile.get_electrode_positions(Array.IndexOf(methodfile.datalines, line));
                // The 24-byte request is the command, 1 at byte 1, pulse at 2, delay at 4, sample
                // rate at 6, then four 4-byte electrode values at 8, 12, 16 and 20 for C1, C2, P1
                // and P2.
                byte[] request = new byte[24];
                request[0] = CMD_FULL_WAVE;
                request[1] = 1;
                BitConverter.GetBytes((ushort)pulse).CopyTo(request, 2);
                BitConverter.GetBytes((ushort)delay).CopyTo(request, 4);
                BitConverter.GetBytes(header.SampleRate).CopyTo(request, 6);
                ushort[] electrodes = new ushort[4];
                for (int k = 0; k < 4; k++)
                {
                    // electrode numbers; the instrument takes them a metre apart
                    bool used = positions[k] < Methodfile.POSITION_TO_ENTER - 1;
                    // Positions at or above POSITION_TO_ENTER - 1 count as unused: they are stored
                    // as electrode 0 and sent as int.MaxValue. A used position at 12 m is sent as
                    // 12000.
                    electrodes[k] = used ? (ushort)Methodfile.Position_Metres(positions[k]) : (ushort)0;
                    BitConverter.GetBytes(used ? electrodes[k] * 1000 : int.MaxValue).CopyTo(request, 8 + 4 * k);
                }
                this.label_status.Text = "Full wave: point " + (points.Count + 1);
                this.label_status.Visible = true;
                Application.DoEvents();
                // The first point that fails ends the loop; the points measured before it are
                // still saved.
                byte[] reply = this.Instrument_Command(request);
                if (reply == null)
                {
                    break;
                }
                // The reply holds UOut as a float at 2, the sample count at 6, then that many
                // voltage floats and that many current floats. With 3 samples, the voltages sit at
                // 8, 12 and 16 and the currents at 20, 24 and 28.
                int samples = BitConverter.ToUInt16(reply, 6);
                FWMeasuredPoint point = new FWMeasuredPoint();
                point.PosC1 = electrodes[0];
                point.PosC2 = electrodes[1];
                point.PosP1 = electrodes[2];
                point.PosP2 = electrodes[3];
                point.Polarity = 1;
                point.PulseLength = pulse;
                point.DelayLength = delay;
                point.Samples = (uint)samples;
                // The float is cast to ushort, so its fraction is dropped.
                point.UOut = (ushort)BitConverter.ToSingle(reply, 2);
                point.USample = Enumerable.Range(0, samples).Select(n => BitConverter.ToSingle(reply, 8 + 4 * n)).ToArray();
                point.ISample = Enumerable.Range(0, samples).Select(n => BitConverter.ToSingle(reply, 8 + 4 * (samples + n))).ToArray();
                point.PointMeasured = true;
                points.Add(point);
            }
            if (open_here)
            {
                this.io_port.Close();
                this.label_SN.Text = "Device not connected";
            }
            // The file is written even with no points, and File.Create replaces an existing file
            // of that name.
            fwDat.Data = points.ToArray();
            using (FileStream file = File.Create(data_file))
            {
                ProtoBuf.Serializer.Serialize(file, fwDat);
            }
            this.label_status.Text = "Full wave: " + points.Count + " points saved";
            this.Refresh_File_List();
        }

        private void settingsToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // The port menu is rebuilt each time it opens: the saved port is shown checked, and
            // clicking an item stores its text as the connection port.
            this.connectionPortToolStripMenuItem.DropDownItems.Clear();
            foreach (string name in DevicePort.Port_Names())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(name);
                item.Checked = name == ARESII_Data_Transfer.Properties.Settings.Default.connection_port;
                item.Click += (s, a) => ARESII_Data_Transfer.Properties.Settings.Default.connection_port = ((ToolStripMenuItem)s).Text;
                this.connectionPortToolStripMenuItem.DropDownItems.Add(item);
            }
        }
    }
}
