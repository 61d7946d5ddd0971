/*
 * Runs the main window against a local StandIn server started by Instrument, whose data and method
 * memories are temporary folders. Each case writes files into those memories and connects through
 * button_connect_Click, with the data or methods button as sender. It then checks the instrument
 * list, downloads and conversions, drag and drop transfers, deletion, error and time-out messages
 * and firmware upload. Handlers are called through Ui, and Dialogs answers and records the message
 * boxes they show.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class InstrumentTests
    {
        /// <summary>
        /// A one-line gradient method file with tab-separated fields and semicolon comments.
        /// Downloaded back, it must give this same text with Environment.NewLine line ends.
        /// </summary>
        const string MethodText = "Gradient\t\t;method description\n0\t\t;list of infinite electrodes\n100\t\t;geometric factor limit\n1\t\t;shift in borehole 'b' permission\n\n1 channel\n;C1\tC2\tP1\tP2\tarray\n1\t4\t2\t3\twa";

        /// <summary>
        /// Puts two files into the data memory: P1 with one Wenner line, and Q1, a type 1 file with
        /// no data line whose locality is changed to Field.
        /// </summary>
        static void DataFiles(Instrument instrument)
        {
            var file = BinaryFiles.NewFile(0);
            BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f }, new[] { 50f });
            BinaryFiles.Save(file, instrument.Data.Path, "P1.bin");
            var cube = BinaryFiles.NewFile(1);
            cube.locality = "Field";
            // Encode_Header runs again so that the new locality is in the bytes Save writes.
            cube.Encode_Header();
            BinaryFiles.Save(cube, instrument.Data.Path, "Q1.bin");
        }

        static Form1 Connected(string folder, string button)
        {
            Form1 form = MainWindow.Open(folder);
            Ui.Click(form, "button_connect_Click", button);
            return form;
        }

        /// <summary>
        /// Selects the named files in the instrument list and deselects all the rest.
        /// </summary>
        static ListView Ares(Form1 form, params string[] selected)
        {
            var list = Ui.Get<ListView>(form, "listViewARES");
            foreach (ListViewItem item in list.Items) item.Selected = selected.Contains(item.Text);
            return list;
        }

        [Fact]
        public void ConnectListsTheFilesAndDisconnectRestoresTheWindow()
        {
            using (var instrument = new Instrument())
            using (var local = new TempFolder())
            using (var form = MainWindow.Open(local.Path))
            {
                DataFiles(instrument);
                // With both options on, connecting sets the instrument clock and disconnecting
                // switches the instrument off.
                Ui.Get<ToolStripMenuItem>(form, "updateARESTimeWhenConnectedToolStripMenuItem").Checked = true;
                Ui.Get<ToolStripMenuItem>(form, "switchARESOffAfterDisconnectToolStripMenuItem").Checked = true;

                Ui.Click(form, "button_connect_Click", "button_connect_data");

                // Each row holds the name, the type from the type code, locality, start time and
                // size in bytes. Q1, with no data line, is 724 bytes.
                Assert.Equal(new[] { "P1|2D|Hill|04.05.2026 10:20:30|" + new FileInfo(Path.Combine(instrument.Data.Path, "P1.bin")).Length, "Q1|3D|Field|04.05.2026 10:20:30|724" },
                    Ares(form).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                Assert.Equal("Connected, SN: AII-0042", Ui.Get<Label>(form, "label_SN").Text);
                Assert.True(Ui.Get<Button>(form, "button_Disconnect").Visible);
                // The clock was set to the current time within a minute either way.
                Assert.InRange(instrument.StandIn.Clock.Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

                // After two clicks on the size column, P1, the file with a data line, is first.
                Ui.Call(form, "listViewARES_ColumnClick", null, new ColumnClickEventArgs(4));
                Ui.Call(form, "listViewARES_ColumnClick", null, new ColumnClickEventArgs(4));
                Assert.Equal("P1", Ares(form).Items[0].Text);

                Ui.Click(form, "button_Disconnect_Click", "button_Disconnect");
                // Disconnecting switches the instrument off, hides the instrument list, shows the
                // connect button again and resets the port.
                Assert.True(instrument.StandIn.SwitchedOff);
                Assert.False(Ui.Get<ListView>(form, "listViewARES").Visible);
                Assert.True(Ui.Get<Button>(form, "button_connect_data").Visible);
                Assert.Equal("Device not connected", Ui.Get<Label>(form, "label_SN").Text);
                Assert.Equal(0, Ui.Get<DevicePort>(form, "io_port").connected);
            }
        }

        [Fact]
        public void DownloadedFilesGiveTheTextThatConvertingGives()
        {
            using (var instrument = new Instrument())
            using (var local = new TempFolder())
            {
                DataFiles(instrument);
                File.WriteAllText(Path.Combine(local.Path, "GRAD.SBB"), MethodText);
                // Methodfile.Encode turns the text method file into the binary form placed in the
                // method memory.
                File.WriteAllBytes(Path.Combine(instrument.Methods.Path, "GRAD.bin"), Methodfile.Encode(Path.Combine(local.Path, "GRAD.SBB"), BinaryFiles.En));
                Directory.CreateDirectory(Path.Combine(local.Path, "down"));
                Directory.CreateDirectory(Path.Combine(local.Path, "conv"));
                // Copies of every binary file go to conv, where they are converted locally and
                // compared with the downloads.
                foreach (string bin in Directory.GetFiles(instrument.Data.Path).Concat(Directory.GetFiles(instrument.Methods.Path)))
                {
                    File.Copy(bin, Path.Combine(local.Path, "conv", Path.GetFileName(bin)));
                }

                using (var form = Connected(local.Path, "button_connect_data"))
                {
                    Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = MainWindow.Node(form, "down");
                    // Downloading all files with down selected writes P1.2D and Q1.3D into it.
                    Ui.Click(form, "cntxAres_downloadThisFileToolStripMenuItem_Click", "downloadAllFilesToolStripMenuItem1");
                    Ui.Click(form, "button_Disconnect_Click", "button_Disconnect");
                    // Reconnecting with the methods button lists the method memory, where GRAD is
                    // found.
                    Ui.Click(form, "button_connect_Click", "button_connect_methods");
                    Ares(form, "GRAD");
                    Ui.Click(form, "cntxAres_downloadThisFileToolStripMenuItem_Click", "cntxAres_downloadThisFileToolStripMenuItem");
                    Assert.Equal(new[] { "GRAD.SBB", "P1.2D", "Q1.3D" }, MainWindow.Files(form).Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                    foreach (string bin in Directory.GetFiles(Path.Combine(local.Path, "conv")))
                    {
                        // Converts each copied binary file, writing its text next to it in conv.
                        Ui.Call(form, "Convert_Bin_File", bin);
                    }
                }
                foreach (string name in new[] { "GRAD.SBB", "P1.2D", "Q1.3D" })
                {
                    // For each file, the downloaded text and the locally converted text must be
                    // equal.
                    Assert.Equal(File.ReadAllText(Path.Combine(local.Path, "conv", name)), File.ReadAllText(Path.Combine(local.Path, "down", name)));
                }
                Assert.Equal(MethodText.Replace("\n", Environment.NewLine), File.ReadAllText(Path.Combine(local.Path, "down", "GRAD.SBB")));
            }
        }

        [Fact]
        public void DraggingFilesBetweenTheListsDownloadsAndUploads()
        {
            using (var instrument = new Instrument())
            using (var local = new TempFolder())
            {
                DataFiles(instrument);
                File.WriteAllText(Path.Combine(local.Path, "GRAD.SBB"), MethodText);
                using (var form = Connected(local.Path, "button_connect_methods"))
                {
                    MainWindow.Files(form, "GRAD.SBB");
                    // A ListView data object holding the local list, as a drag from that list
                    // carries it.
                    var onto_instrument = new DragEventArgs(new DataObject(typeof(ListView).FullName, Ui.Get<ListView>(form, "listViewFiles")), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                    Ui.Call(form, "listViewARES_DragEnter", null, onto_instrument);
                    // Files from the local list may be copied onto the instrument list.
                    Assert.Equal(DragDropEffects.Copy, onto_instrument.Effect);
                    Ui.Call(form, "listViewARES_DragDrop", null, onto_instrument);
                    Assert.True(File.Exists(Path.Combine(instrument.Methods.Path, "GRAD.bin")));
                    Assert.Equal(new[] { "GRAD" }, Ares(form).Items.Cast<ListViewItem>().Select(i => i.Text));

                    // Deleted locally, so the drag back must create it again from the instrument's
                    // copy.
                    File.Delete(Path.Combine(local.Path, "GRAD.SBB"));
                    Ares(form, "GRAD");
                    var onto_files = new DragEventArgs(new DataObject(typeof(ListView).FullName, Ui.Get<ListView>(form, "listViewARES")), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                    // Entering the local list with its own items is refused with None.
                    Ui.Call(form, "listViewFiles_DragEnter", null, onto_instrument);
                    Assert.Equal(DragDropEffects.None, onto_instrument.Effect);
                    // Dropping the instrument's selected GRAD onto the local list downloads it as
                    // GRAD.SBB.
                    Ui.Call(form, "listViewFiles_DragDrop", null, onto_files);
                }
                Assert.Equal(MethodText.Replace("\n", Environment.NewLine), File.ReadAllText(Path.Combine(local.Path, "GRAD.SBB")));
            }
        }

        [Fact]
        public void DeleteRemovesTheFileFromTheInstrument()
        {
            using (var instrument = new Instrument())
            using (var local = new TempFolder())
            using (var dialogs = new Dialogs { Answer = DialogResult.Yes })
            {
                DataFiles(instrument);
                using (var form = Connected(local.Path, "button_connect_data"))
                {
                    Ares(form, "Q1");
                    // Presses the Delete key on the selected Q1; Dialogs answers the confirmation
                    // with Yes.
                    Ui.Call(form, "listViewARES_KeyUp", null, new KeyEventArgs(Keys.Delete));
                    Assert.Equal(new[] { "P1.bin" }, Directory.GetFiles(instrument.Data.Path).Select(Path.GetFileName));
                    Assert.Equal(new[] { "P1" }, Ares(form).Items.Cast<ListViewItem>().Select(i => i.Text));
                }
            }
        }

        [Fact]
        public void AnErrorCodeOfTheInstrumentReachesTheUser()
        {
            using (var instrument = new Instrument())
            using (var local = new TempFolder())
            using (var dialogs = new Dialogs())
            {
                DataFiles(instrument);
                using (var form = Connected(local.Path, "button_connect_data"))
                {
                    // Removed from the memory after listing, so the download asks for a file the
                    // instrument no longer has.
                    File.Delete(Path.Combine(instrument.Data.Path, "Q1.bin"));
                    Ares(form, "Q1");
                    Ui.Click(form, "cntxAres_downloadThisFileToolStripMenuItem_Click", "cntxAres_downloadThisFileToolStripMenuItem");
                    Assert.Contains("The instrument answered with error 19 (ERR_FILE_NOT_EXIST).", dialogs.Texts);
                    // The failed download leaves the local folder empty.
                    Assert.Empty(Directory.GetFiles(local.Path));
                }
            }
        }

        [Fact]
        public void ASilentInstrumentTimesOut()
        {
            using (var instrument = new Instrument())
            using (var local = new TempFolder())
            using (var dialogs = new Dialogs())
            using (var form = MainWindow.Open(local.Path))
            {
                // With Silent set, the server gives no answers, so the connect attempt waits until
                // it times out.
                instrument.StandIn.Silent = true;
                Ui.Click(form, "button_connect_Click", "button_connect_data");
                // First the time-out message, then the hint about the connection port, in that
                // order.
                Assert.Equal(new[] { "The instrument does not answer.", "No connection to the instrument: check the connection port in Options." }, dialogs.Texts);
                Assert.Equal(0, Ui.Get<DevicePort>(form, "io_port").connected);
                Assert.False(Ui.Get<ListView>(form, "listViewARES").Visible);
            }
        }

        [Fact]
        public void FirmwareIsSentWhole()
        {
            using (var instrument = new Instrument())
            using (var local = new TempFolder())
            using (var dialogs = new Dialogs())
            using (var form = MainWindow.Open(local.Path))
            {
                string firmware = Path.Combine(local.Path, "fw.bin");
                // 10000 bytes of i * 7 cut to the low byte, a repeating pattern.
                File.WriteAllBytes(firmware, Enumerable.Range(0, 10000).Select(i => (byte)(i * 7)).ToArray());
                Ui.Call(form, "Upgrade_Firmware", firmware);
                Assert.Equal(new[] { "Firmware upgraded: 10000 bytes sent." }, dialogs.Texts);
                // The server received all 10000 bytes.
                Assert.Equal(10000, instrument.StandIn.FirmwareLength);
            }
        }
    }
}
