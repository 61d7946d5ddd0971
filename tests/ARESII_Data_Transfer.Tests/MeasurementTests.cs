/*
 * Drives the measurement wizard (Form4), opened from the main window on a method file placed in a
 * temporary folder. Instrument's StandIn properties set what the device reports, such as the cable
 * count or a cable error. Next presses the wizard's Next button a given number of times, and
 * page_displayed tells which page is shown. The tests cover saving a 2D measurement with a dummy
 * electrode, the VES electrode page, leaving from the first page, an instrument error code
 * reaching the user, and continuing a saved measurement with its method file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class MeasurementTests
    {
        /// <summary>
        /// Two rows with array code wa on electrodes 1 to 5, after the header lines the method
        /// parser expects.
        /// </summary>
        const string Method2D = "Line\t\t;method description\n0\t\t;list of infinite electrodes\n0\n0\n\n1 channel\n;C1\tC2\tP1\tP2\tarray\n1\t4\t2\t3\twa\n2\t5\t3\t4\twa";
        /// <summary>
        /// The first row's P1 and P2 carry an r suffix (-1r, 1r); the VES test expects the boxes to
        /// show -1 and 1 and label3a to read "red".
        /// </summary>
        const string MethodVES = "Sounding\t\t;method description\n0\t\t;list of infinite electrodes\n0\n0\n\n1 channel\n;C1\tC2\tP1\tP2\tarray\tchannel\n-3\t3\t-1r\t1r\tws\t0\n-6\t6\t-1\t1\tws\t0";


        static void Next(Form4 measurement, int times = 1)
        {
            // Each pass clicks button_next through the shared handler button_next_prev_Click.
            for (int i = 0; i < times; i++) Ui.Click(measurement, "button_next_prev_Click", "button_next");
        }

        [Fact]
        public void ANew2DMeasurementWalksToTheDummyElectrodesWithTheCable()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            {
                // The cable count of 36 is read back on page 4 as connectedMC.count.
                instrument.StandIn.CableCount = 36;
                // MainWindow.Measurement writes the method file under the given name and opens the
                // wizard from the named menu item.
                Form4 measurement = MainWindow.Measurement(form, folder.Path, "LINE.S2D", Method2D, "toolStripMenuItem_NewMeas_2D");
                Assert.Equal("Measurement", Ui.Get<Label>(measurement, "label0").Text);
                Ui.Get<TextBox>(measurement, "textBox5").Text = "Quarry";
                Next(measurement, 3);

                Assert.Equal(4, Ui.Get<int>(measurement, "page_displayed"));
                Assert.Equal(36, Ui.Get<Form4.TmulticablePos>(measurement, "connectedMC").count);
                // textBox1 holds the dummy electrode name; "7" is later read back from the saved
                // file.
                Ui.Get<TextBox>(measurement, "textBox1").Text = "7";
                Next(measurement);
                Assert.Equal(5, Ui.Get<int>(measurement, "page_displayed"));
                // Save_Data_File returns true on success; the file is named after the method with
                // _1 and .bin, so LINE.S2D gives LINE_1.bin.
                Assert.True((bool)Ui.Call(measurement, "Save_Data_File"));
                measurement.Close();

                // The saved bytes are parsed back so the header can be checked: locality from
                // textBox5, the method name, one dummy electrode named 7 and file type code 0.
                var saved = new DataEncoding(File.ReadAllBytes(Path.Combine(folder.Path, "LINE_1.bin")), "LINE_1");
                Assert.Equal("Quarry", saved.locality);
                Assert.Equal("LINE.S2D", saved.methodName);
                Assert.Equal(1, saved.Dummy_El_Count);
                Assert.Equal("7", saved.Get_Dummy_El_Name(BinaryFiles.En, 0));
                Assert.Equal(0, saved.fileType_Code);
            }
        }

        [Fact]
        public void AVESMeasurementShowsTheElectrodesOfTheMethodLine()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            {
                // For VES a single Next reaches page 8, where textBox4a takes the station.
                Form4 measurement = MainWindow.Measurement(form, folder.Path, "SOUND.SVE", MethodVES, "toolStripMenuItem_NewMeas_VES");
                Next(measurement);
                Assert.Equal(8, Ui.Get<int>(measurement, "page_displayed"));
                Ui.Get<TextBox>(measurement, "textBox4a").Text = "25";
                Next(measurement);

                Assert.Equal(9, Ui.Get<int>(measurement, "page_displayed"));
                // Page 9 shows the first method row's electrodes without the r suffix, with
                // textBox4 visible and textBox5 hidden.
                Assert.Equal(new[] { "-3", "3", "-1", "1" }, new[] { "textBox1", "textBox2", "textBox3", "textBox4" }.Select(t => Ui.Get<TextBox>(measurement, t).Text));
                Assert.Equal("red", Ui.Get<Label>(measurement, "label3a").Text);
                Assert.True(Ui.Get<TextBox>(measurement, "textBox4").Visible);
                Assert.False(Ui.Get<TextBox>(measurement, "textBox5").Visible);
                // The datafile is parsed again from ToArray, so station0 is read as the bytes
                // carry it: 25 from textBox4a.
                Assert.Equal(25, new DataEncoding(Ui.Get<DataEncoding>(measurement, "datafile").ToArray(), "").station0);

                // button_down moves to the next method row, whose C1 is -6.
                Ui.Click(measurement, "Button_Arrows_And_Hist_Click", "button_down");
                Assert.Equal("-6", Ui.Get<TextBox>(measurement, "textBox1").Text);
                measurement.Close();
            }
        }

        [Fact]
        public void ExitFromTheFirstPageClosesWithoutSaving()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // This time the wizard is opened from the data context menu item.
                Form4 measurement = MainWindow.Measurement(form, folder.Path, "LINE.S2D", Method2D, "cntxData_New_Meas_2D");
                // Prev on the first page asks "Exit?"; DoEvents lets the close run, after which
                // the wizard is disposed, only the method file is in the folder and io_port is not
                // connected.
                Ui.Click(measurement, "button_next_prev_Click", "button_prev");
                Application.DoEvents();
                Assert.Contains("Exit?", dialogs.Texts);
                Assert.True(measurement.IsDisposed);
                Assert.Equal(new[] { "LINE.S2D" }, Directory.GetFiles(folder.Path).Select(Path.GetFileName));
                Assert.Equal(0, Ui.Get<DevicePort>(form, "io_port").connected);
            }
        }

        [Fact]
        public void AnInstrumentErrorCodeReachesTheUser()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // The cable error is set to 45, which the assertion expects as the message naming
                // ERR_NO_10CH_MC, with the wizard held on page 1.
                instrument.StandIn.CableError = 45;
                Form4 measurement = MainWindow.Measurement(form, folder.Path, "LINE.S2D", Method2D, "toolStripMenuItem_NewMeas_2D");
                Next(measurement);
                Assert.Contains("The instrument reports ERR_NO_10CH_MC.", dialogs.Texts);
                Assert.Equal(1, Ui.Get<int>(measurement, "page_displayed"));
                measurement.Close();
            }
        }

        [Fact]
        public void ContinueMeasurementOpensTheSavedFileWithItsMethod()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                Form4 first = MainWindow.Measurement(form, folder.Path, "LINE.S2D", Method2D, "toolStripMenuItem_NewMeas_2D");
                Ui.Get<TextBox>(first, "textBox5").Text = "Quarry";
                Next(first);
                // One Next and a save produce LINE_1.bin with locality Quarry; DoEvents lets the
                // close finish before the file list is used.
                Ui.Call(first, "Save_Data_File");
                first.Close();
                Application.DoEvents();

                MainWindow.Files(form, "LINE_1.bin");
                Ui.Click(form, "continueMeasurementToolStripMenuItem_Click", "continueMeasurementToolStripMenuItem");
                // Continue opens a new Form4, taken as the last open one; it reloads the locality
                // and the method's two data lines.
                Form4 again = Application.OpenForms.OfType<Form4>().Last();
                Assert.NotSame(first, again);
                Assert.Equal("Quarry", Ui.Get<TextBox>(again, "textBox5").Text);
                Assert.Equal(2, again.methodfile.datalines.Length);
                again.Close();

                // With the method file deleted, continue shows a message naming the missing file
                // instead of opening the wizard.
                File.Delete(Path.Combine(folder.Path, "LINE.S2D"));
                MainWindow.Files(form, "LINE_1.bin");
                Ui.Click(form, "continueMeasurementToolStripMenuItem_Click", "continueMeasurementToolStripMenuItem");
                Assert.Contains("The method file LINE.S2D of this measurement is not in its folder.", dialogs.Texts);
            }
        }
    }
}
