/*
 * Builds instrument data files in memory, saves them as text files in a temporary root folder, and
 * drives the main window's export menu items to check what is written for Res2DInv, Res3DInv,
 * IPI2Win, Surfer and time monitoring. Each case selects the saved files in the file list and
 * clicks an export item through the Export helpers. It then takes the filter dialog that opens and
 * calls its Export(true). A Dialogs instance answers the message boxes the export shows and
 * collects their texts. The assertions check those texts and the lines read back from the output
 * file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Writes the binary file's text into the folder, selects it and runs the export item; the
        /// filter dialog is returned open.
        /// </summary>
        static Form2 Export(Form1 form, string folder, DataEncoding file, string name, string item, params string[] more)
        {
            // The copy made from file.ToArray() under the given name sets the saved file's name,
            // so LINE gives LINE.2D for a type 0 file. The returned path has its backslashes
            // turned into slashes so that Path.GetFileName finds the name with either separator.
            string saved = form.Save_ASCII_File_from_memory_bitmap(folder, new DataEncoding(file.ToArray(), name), false, true);
            // The saved file's name comes first in the selection, followed by any further names.
            return Export(form, item, new[] { Path.GetFileName(saved.Replace('\\', '/')) }.Concat(more).ToArray());
        }

        /// <summary>
        /// Selects the named files in the root folder's list and clicks the export item. The newest
        /// Form2 among the open forms is taken as the dialog that the click opened.
        /// </summary>
        static Form2 Export(Form1 form, string item, params string[] names)
        {
            // Clearing the selection first makes assigning the root node a change of selection
            // even when the root was already selected, so the file list shows the files just
            // saved.
            Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = null;
            Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = MainWindow.Node(form);
            MainWindow.Files(form, names);
            Ui.Click(form, "Data_Export_Item_Click", item);
            return Application.OpenForms.OfType<Form2>().Last();
        }

        static string[] Output(string path)
        {
            return File.ReadAllLines(path);
        }

        [Fact]
        public void Res2DInvGetsTheWennerLinesThatPassTheFilters()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // Three Wenner lines over electrodes 1-4, 2-5 and 3-6 at 2 m spacing. The third
                // has 100 mV at 0.05 mA, so U/I is 2000 and 2 pi 2 2000 gives 25133 ohm-m; it is
                // not among the two exported points.
                var file = BinaryFiles.NewFile(0);
                BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f }, new[] { 50f });
                int again = BinaryFiles.AddLine(file, new[] { "2", "5", "3", "4" }, new[] { 10f }, new[] { 50f });
                BinaryFiles.AddLine(file, new[] { "3", "6", "4", "5" }, new[] { 100f }, new[] { 0.05f });
                // the second line measured again: the newer version replaces it
                file.ReadDataLine(again, BinaryFiles.En, false, false);
                // The copy starts at the current end of the data.
                int copy = file.length;
                file.AppendData(file.datafile, again, file.encoded_data.packet_size);
                // New readings for the copy: 80 mV at 50 mA gives 2 pi 2 80 / 50 = 20.106 ohm-m,
                // where the first version gives 2.513.
                BinaryFiles.Measure(file, copy, new[] { 80f }, new[] { 50f });
                // Bytes 4 to 7 of the original line take the copy's offset, which ties the two
                // lines together.
                BitConverter.GetBytes(copy).CopyTo(file.datafile, again + 4);
                // Keeps the low four bits of the copy's second byte and sets its high four bits to
                // 2.
                file.datafile[copy + 1] = (byte)((file.datafile[copy + 1] & 0x0F) | 0x20);

                Form2 export = Export(form, folder.Path, file, "LINE", "toolStripMenuExportRes2D");
                // Only the Wenner method is offered for these lines.
                Assert.Equal(new[] { "WA (wenner-alpha)" }, Ui.Get<ComboBox>(export, "comboBox_Method").Items.Cast<string>());
                export.Export(true);

                // The output takes the saved file's name with the .dat extension.
                string[] lines = Output(Path.Combine(folder.Path, "LINE.dat"));
                Assert.Equal("LINE / Hill, 04.05.2026 10:20:30", lines[0]);
                // In Res2DInv's layout these are the electrode spacing of 2 m, array type 1 for
                // Wenner and the count of 2 data points.
                Assert.Equal(new[] { "2", "1", "2" }, lines.Skip(1).Take(3));
                // x, a, apparent resistivity (2 pi a U / I, a = 2 m)
                Assert.Equal(new[] { "0", "0", "2\t2\t25.133", "4\t2\t20.106", "0", "0", "0", "0" }, lines.Skip(4));
                Assert.Contains("2 points exported", dialogs.Texts);
            }
        }

        [Fact]
        public void Res3DInvGetsTheGridPositions()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                var file = BinaryFiles.NewFile(1);
                // y puts the second electrode of the list, C2, at position 3, while C1, P1 and P2
                // lie on y = 0.
                BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f }, new[] { 50f }, y: new[] { "0", "3", "0", "0" });

                Form2 export = Export(form, folder.Path, file, "GRID", "toolStripMenuExportRes3D");
                export.Export(true);

                // With U/I = 2, the sum 1/C1P1 - 1/C2P1 - 1/C1P2 + 1/C2P2 = 1/2 - 1/7.211 - 1/4 +
                // 1/6.325 = 0.2694, and 2 pi 2 / 0.2694 gives 46.639 ohm-m.
                string[] lines = Output(Path.Combine(folder.Path, "GRID.dat"));
                // C1 (2, 0), C2 (8, 6), P1 (4, 0), P2 (6, 0): metres from electrode numbers times 2 m; the
                // resistivity from the distances in the plane
                Assert.Contains("2\t0\t8\t6\t4\t0\t6\t0\t46.639", lines);
            }
        }

        [Fact]
        public void Res3DInvJoinsTheFilesOfSeveralTimesAndPositions()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // three times of one grid: each time section keeps its own resistivity
                for (int t = 0; t < 3; t++)
                {
                    var file = BinaryFiles.NewFile(1);
                    // U of 100, 200 and 300 mV at 50 mA give 25.133, 50.265 and 75.398 ohm-m with
                    // a = 2 m.
                    BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f * (t + 1) }, new[] { 50f });
                    form.Save_ASCII_File_from_memory_bitmap(folder.Path, new DataEncoding(file.ToArray(), "T" + t), false, true);
                }
                // Files saved with type 1 get the .3D extension.
                Form2 export = Export(form, "toolStripMenuExportRes3D", "T0.3D", "T1.3D", "T2.3D");
                // With time monitoring on, the three files are joined into one output named after
                // the first file. Its data line carries the three resistivities in file order.
                Ui.Get<CheckBox>(export, "checkBox_Time_Monitoring").Checked = true;
                export.Export(true);
                Assert.Contains(Output(Path.Combine(folder.Path, "T0.dat")), l => l.EndsWith("\t25.133\t50.265\t75.398"));

                // two files of electrode positions: the grid has the lines of both
                for (int f = 0; f < 2; f++)
                {
                    // Type 8 with fileType_Code_limited set to 10, then rebuilt from its bytes as
                    // NewFile does, before any positions are appended.
                    var file = BinaryFiles.NewFile(8);
                    file.fileType_Code_limited = 10;
                    file = new DataEncoding(file.ToArray(), "TEST");
                    // Four positions per file: x = 0, 1, 2, 3 at y = 0 for POS0 and x = 0, 2, 4, 6
                    // at y = 5 for POS1. The grid lines are therefore the union x 0, 1, 2, 3, 4, 6
                    // and y 0, 5.
                    for (int x = 0; x < 4; x++) BinaryFiles.AddPosition(file, x * (f + 1), 5 * f, 0);
                    BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f }, new[] { 50f });
                    form.Save_ASCII_File_from_memory_bitmap(folder.Path, new DataEncoding(file.ToArray(), "POS" + f), false, true);
                }
                // Sorted by name, so POS0 comes first and names the output.
                export = Export(form, "toolStripMenuExportRes3D", Directory.GetFiles(folder.Path, "POS*").Select(Path.GetFileName).OrderBy(n => n).ToArray());
                export.Export(true);
                string[] lines = Output(Path.Combine(folder.Path, "POS0.dat"));
                // The three lines after the x header are the sorted x positions, the y header and
                // then the y positions.
                Assert.Equal(new[] { "0\t1\t2\t3\t4\t6", "y-location of grid-lines", "0\t5" }, lines.Skip(Array.IndexOf(lines, "x-location of grid-lines") + 1).Take(3));
            }
        }

        [Fact]
        public void IPI2WinGetsOneSoundingPerStation()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                var file = BinaryFiles.NewFile(2);
                foreach (var ab in new[] { 3f, 6f })
                {
                    // dy and dx are set before each line and give its profile and station. Both
                    // spreads share station 20 on profile 1.
                    file.encoded_data.dy = 1;
                    file.encoded_data.dx = 20;
                    // Array code 4, with current electrodes at -AB/2 and +AB/2 and potential
                    // electrodes at -1 and 1. With U/I = 2, K = pi (AB/2 squared - 1) / 2 gives
                    // 25.133 for AB/2 = 3 and 109.956 for AB/2 = 6.
                    BinaryFiles.AddLine(file, new[] { (-ab).ToString(), ab.ToString(), "-1", "1" }, new[] { 100f }, new[] { 50f }, array: 4);
                }
                // A line at station 40 starts a second sounding, written to VES_01.
                file.encoded_data.dx = 40;
                BinaryFiles.AddLine(file, new[] { "-3", "3", "-1", "1" }, new[] { 50f }, new[] { 50f }, array: 4);

                Form2 export = Export(form, folder.Path, file, "VES", "cntxData_iPI2WinToolStripMenuItem");
                export.Export(true);

                string[] first = Output(Path.Combine(folder.Path, "VES_00.sdg"));
                // After the first line come profile and station, the point count 2, the two pairs
                // of AB/2 and resistivity, and then a closing 0.0 pair.
                Assert.Equal(new[] { "1\t20", "2", "3\t25.133", "6\t109.956", "0.0\t0.0" }, first.Skip(1));
                Assert.Equal("1\t40", Output(Path.Combine(folder.Path, "VES_01.sdg"))[1]);
                Assert.Contains("3 points / 2 VES exported", dialogs.Texts);
            }
        }

        [Fact]
        public void SurferGetsThePotentialsOfAnSPFile()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // Type 4, with C1 and C2 given as "-" and only P1 and P2 placed. The one receiver
                // reads -12.5 mV at 0 mA.
                var file = BinaryFiles.NewFile(4);
                file.encoded_data.dy = 2;
                file.encoded_data.dx = 15;
                file.encoded_data.lat = "48.15";
                file.encoded_data.lon = "17.1";
                BinaryFiles.AddLine(file, new[] { "-", "-", "0", "1" }, new[] { -12.5f }, new[] { 0f });

                Form2 export = Export(form, folder.Path, file, "SELF", "toolStripMenuExportSurfer");
                export.Export(true);

                // One row follows the header: profile 2, station 15, the potential, a St.Dev of 0
                // and the coordinates set above. Altitude, time, satellites and dilution stay
                // empty.
                Assert.Equal(new[] { "Profile\tStation\tPotential\tSt.Dev\tLat\tLon\tAlt\tTime\tSatellites\tDillution", "2\t15\t-12.5\t0\t48.15\t17.1\t\t\t\t" },
                    Output(Path.Combine(folder.Path, "SELF.txt")));
            }
        }

        [Fact]
        public void SeveralFilesGiveTimeSectionsFromTheirDates()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                for (int hour = 0; hour < 2; hour++)
                {
                    var file = BinaryFiles.NewFile(0);
                    // The second file starts 90 minutes later. Encode_Header writes the new time
                    // into the bytes before the file is rebuilt from them.
                    file.start_time = file.start_time.AddMinutes(90 * hour);
                    file.Encode_Header();
                    file = new DataEncoding(file.ToArray(), "T" + hour);
                    // U of 100 and 101 mV at 50 mA give 25.133 and 2 pi 2 101 / 50 = 25.384 ohm-m.
                    BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f + hour }, new[] { 50f });
                    form.Save_ASCII_File_from_memory_bitmap(folder.Path, file, false, true);
                }
                Form2 export = Export(form, "toolStripMenuExportRes2D", "T0.2D", "T1.2D");
                Ui.Get<CheckBox>(export, "checkBox_Time_Monitoring").Checked = true;
                export.Export(true);

                string[] lines = Output(Path.Combine(folder.Path, "T0.dat"));
                int sections = Array.IndexOf(lines, "Time sequence data");
                // The two sections are 90 minutes apart and the unit is hours, so the interval is
                // 1.5.
                Assert.Equal(new[] { "Number of time sections", "2", "Time unit", "Hours", "1 time section interval", "1.5" }, lines.Skip(sections + 1).Take(6));
                Assert.Contains("2\t2\t25.133\t25.384", lines);
            }
        }

        [Fact]
        public void Res2DInvGetsTheChosenIPWindow()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // Three IP windows of 100 ms each, holding 5, 6 and 7 in the first receiver's row.
                var file = BinaryFiles.NewFile(0, ip_windows: 3);
                for (int w = 0; w < 3; w++) file.encoded_data.ip[0, w] = 5 + w;
                BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f }, new[] { 50f });

                Form2 export = Export(form, folder.Path, file, "IP", "toolStripMenuExportRes2D");
                var windows = Ui.Get<ComboBox>(export, "comboBox_IPwindow");
                // Skip(1) passes over the combo box's first item; the three windows follow it with
                // their lengths.
                Assert.Equal(new[] { "IP1 (100 ms)", "IP2 (100 ms)", "IP3 (100 ms)" }, windows.Items.Cast<string>().Skip(1).Take(3));
                // Index 2 is IP2, the window that holds 6.
                windows.SelectedIndex = 2;
                export.Export(true);

                string[] lines = Output(Path.Combine(folder.Path, "IP.dat"));
                Assert.Equal(new[] { "1", "Chargeability", "msec.", "100, 200" }, lines.Skip(5).Take(4));
                // IP2 of the file, 6 %, as Res2DInv takes it (x10)
                Assert.Contains("2\t2\t25.133\t60", lines);
            }
        }

        [Fact]
        public void ADestinationPickedWithSlashesIsWritten()
        {
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                var file = BinaryFiles.NewFile(0);
                BinaryFiles.AddLine(file, new[] { "1", "4", "2", "3" }, new[] { 100f }, new[] { 50f });
                Form2 export = Export(form, folder.Path, file, "LINE", "toolStripMenuExportRes2D");
                Directory.CreateDirectory(Path.Combine(folder.Path, "out"));
                string picked = folder.Path + "/out/picked.dat";
                // the dialog as a user fills it: the typed name, then Save
                dialogs.Other = f =>
                {
                    // The lambda reads picked each time a dialog shows, so a later assignment to
                    // picked is what the next dialog gets.
                    var controls = f.Controls.Cast<Control>();
                    // The file name box is the one unnamed combo box that accepts typing.
                    controls.OfType<ComboBox>().Single(c => c.Name == "" && c.DropDownStyle == ComboBoxStyle.DropDown).Text = picked;
                    controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                };
                // Opens the destination dialog, which Dialogs fills and closes on one of its timer
                // ticks.
                Ui.Click(export, "button_DestinationFile_Click", "button_DestinationFile");
                export.Export(true);
                Assert.Contains("2\t2\t25.133", Output(picked));

                // exported again: the file exists, and the "save as..." dialog gives another name
                picked = folder.Path + "/out/again.dat";
                // picked.dat now exists, so the save dialog opens again. Dialogs answers it as a
                // new form instance, this time with again.dat.
                export.Export(true);
                Assert.Contains("2\t2\t25.133", Output(picked));
            }
        }
    }
}
