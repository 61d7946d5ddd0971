/*
 * Writes a two-line Wenner method file and checks that the data file dialog gives no name when it
 * is confirmed empty. It then creates a full-wave measurement through the main window, with the
 * instrument served by Instrument, and exports the new WAVE.fwd through the full-wave export item.
 * The checks cover the text header, the electrode lines and the sampled voltages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class FullWaveTests
    {
        [Fact]
        public void AFullWaveMeasurementIsExportedWithItsSamples()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                File.WriteAllText(Path.Combine(folder.Path, "FW.S2D"), "Two\t\t;method description\n0\t\t;list of infinite electrodes\n0\n0\n\n1 channel\n;C1\tC2\tP1\tP2\tarray\n1\t4\t2\t3\twa\n2\t5\t3\t4\twa");
                Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = null;
                Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = MainWindow.Node(form);
                MainWindow.Files(form, "FW.S2D");
                // Form7 confirmed with no file name given leaves dataFileName null.
                using (var empty = new Form7(null) { methodFileName = Path.Combine(folder.Path, "FW.S2D"), filePath = folder.Path })
                {
                    empty.Show();
                    Ui.Click(empty, "button_OK_Click", "button_OK");
                    Assert.Null(empty.dataFileName);
                }
                // Fills the modal dialog that the menu item opens: file name, locality and a
                // sample rate of 10 Hz.
                dialogs.Other = f =>
                {
                    Ui.Get<TextBox>(f, "textBox_file").Text = "WAVE";
                    Ui.Get<TextBox>(f, "textBox_locality").Text = "Pit";
                    Ui.Get<TextBox>(f, "textBox_sample_rate").Text = "10";
                    Ui.Click(f, "button_OK_Click", "button_OK");
                };
                Ui.Click(form, "CreateNewFullWaveMeasurement", "toolStripMenuItem_NewMeas_FW");
                // The name prompt and then the start prompt are the only message boxes shown.
                Assert.Equal(new[] { "Enter the name of the data file.", "Start measurement now?" }, dialogs.Texts);
                Assert.True(File.Exists(Path.Combine(folder.Path, "WAVE.fwd")));

                MainWindow.Files(form, "WAVE.fwd");
                Ui.Click(form, "Data_Export_Item_Click", "cntxData_fullWaveToolStripMenuItem");
                Application.OpenForms.OfType<Form2>().Last().Export(true);

                string[] lines = File.ReadAllLines(Path.Combine(folder.Path, "WAVE.txt"));
                Assert.Equal("Device: AII-0042", lines[0]);
                Assert.Contains("Locality: Pit", lines);
                Assert.Contains("Method: FW.S2D", lines);
                Assert.Contains("Sample rate: 10 Hz", lines);
                Assert.Equal(new[] { "1\t4\t2\t3\t+\t50\t1000\t500", "2\t5\t3\t4\t+\t50\t1000\t500" }, lines.Where(l => l.Contains("\t+\t")));
                // 1.5 s at 10 Hz: Wenner a = 1 m over 100 ohm-m at 50 mA gives 795.775 mV while the current flows
                int u = Array.IndexOf(lines, "U samples[15][mV]:");
                // RemoveEmptyEntries drops empty fields, such as one left by a trailing tab, so
                // only the samples are counted.
                Assert.Equal(15, lines[u + 1].Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).Length);
                Assert.StartsWith("795.775\t", lines[u + 1]);
                Assert.StartsWith("50.000\t", lines[u + 3]);
                Assert.Contains("2 points exported.", dialogs.Texts);
            }
        }
    }
}
