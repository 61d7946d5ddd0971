/*
 * Runs whole measurements in Form4 against Instrument and checks what the saved .bin file holds.
 * The check converts the file to ASCII through Form1 and reads the rows after the "Measured data:"
 * line. At_Resistance_Test walks a new 2D measurement to page 5. Steps().When pairs a condition
 * with an action for the length of its using block, and the tests use it to press Prev once Next
 * reads Export, or STOP once a point is stored. The tests cover a full run with roll-along, the
 * stop button and battery readout, stopping mid-loop, deleting a point, the resistance line, a GPS
 * continual round and a VES position.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class MeasuringTests
    {
        /// <summary>
        /// Three rows use electrodes 1 to 5, with "-" for C2 in the pd row; the last row uses
        /// electrodes 10 to 14, beyond a 12-electrode cable.
        /// </summary>
        const string Method = "Arrays\t\t;method description\n0\t\t;list of infinite electrodes\n0\n0\n\n1 channel\n;C1\tC2\tP1\tP2\tarray\n" +
            "1\t4\t2\t3\twa\n1\t2\t3\t4\tdd\n2\t-\t3\t5\tpd\n10\t14\t11\t12\twa";


        static void Click(Form4 measurement, string button)
        {
            // Next, Prev, Skip and STOP all go through the one handler, told apart by the button
            // passed.
            Ui.Click(measurement, "button_next_prev_Click", button);
        }

        static int Page(Form4 measurement)
        {
            // The wizard page number, read from its private field.
            return Ui.Get<int>(measurement, "page_displayed");
        }

        /// <summary>
        /// A 2D measurement on the method walked to the resistance test page (5), electrode
        /// distance 2 m.
        /// </summary>
        static Form4 At_Resistance_Test(Form1 form, string folder)
        {
            Form4 measurement = MainWindow.Measurement(form, folder, "ARR.S2D", Method, "toolStripMenuItem_NewMeas_2D");
            // textBox8 sets the electrode distance of 2 m before the pages are walked.
            Ui.Get<TextBox>(measurement, "textBox8").Text = "2";
            for (int i = 0; i < 4; i++) Click(measurement, "button_next");
            // Checking page 5 here makes a change in the page flow fail in setup, not later in a
            // test.
            Assert.Equal(5, Page(measurement));
            return measurement;
        }

        static string[] Rows(Form1 form, string folder, string bin)
        {
            // Rows decodes the .bin file and writes its ASCII form;
            // Save_ASCII_File_from_memory_bitmap returns the text file's path, whose backslashes
            // become slashes before reading.
            var file = new DataEncoding(File.ReadAllBytes(Path.Combine(folder, bin)), "OUT");
            string text = form.Save_ASCII_File_from_memory_bitmap(folder, file, false, true);
            string[] lines = File.ReadAllLines(text.Replace('\\', '/'));
            // The marker line and the one after it are skipped; if the marker is missing, IndexOf
            // gives -1 and only the first line is skipped.
            return lines.Skip(Array.IndexOf(lines, "Measured data:") + 2).ToArray();
        }

        [Fact]
        public void A2DMeasurementStoresEveryPointWithTheHalfSpacesResistivity()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // 12 electrodes on the cable, fewer than the 14 the last method row needs.
                instrument.StandIn.CableCount = 12;
                Form4 measurement = At_Resistance_Test(form, folder.Path);
                // the zone graph: the 12 electrodes with two spacings (2 m) on each side
                var zone = Ui.Get<ZedGraph.ZedGraphControl>(measurement, "graph_zone").GraphPane.XAxis.Scale;
                Assert.Equal(new[] { -2.0, 30.0 }, new[] { zone.Min, zone.Max });
                // When Next reads Export, the action presses Prev; the run is then expected on
                // page 16.
                using (new Steps().When(() => Ui.Get<Button>(measurement, "button_next").Text == "Export", () => Click(measurement, "button_prev")))
                {
                    Click(measurement, "button_skip");
                }
                Assert.Equal(16, Page(measurement));
                // the line on electrodes 10-14 lies beyond the 12 electrodes of the cable: roll-along
                Assert.Equal("Roll-along", Ui.Get<Button>(measurement, "button_next").Text);
                string[] rows = Rows(form, folder.Path, "ARR_1.bin");
                // Column 6 holds the array code and column 11 the resistivity, which each row must
                // give as 100 to one decimal place.
                Assert.Equal(new[] { "wa", "dd", "pd" }, rows.Select(r => r.Split('\t')[6]));
                Assert.All(rows, r => Assert.Equal(100.0, double.Parse(r.Split('\t')[11], BinaryFiles.En), 1));
                // The zone graph's curve "measured" has one point for each of the three saved
                // rows.
                Assert.Equal(3, Ui.Get<ZedGraph.ZedGraphControl>(measurement, "graph_zone").GraphPane.CurveList["measured"].Points.Count);

                // Roll-along returns to page 1 with the cable's first electrode now at X 7.
                Click(measurement, "button_next");
                Assert.Equal(1, Page(measurement));
                Assert.Equal(7, Ui.Get<Form4.TmulticablePos>(measurement, "connectedMC").first_el_posX);

                // on the rolled cable the last line is measured, the lines left behind are not asked for
                for (int i = 0; i < 4; i++) Click(measurement, "button_next");
                using (new Steps().When(() => Ui.Get<Button>(measurement, "button_next").Text == "Export", () => Click(measurement, "button_prev")))
                {
                    Click(measurement, "button_skip");
                }
                Assert.Equal("Finish", Ui.Get<Button>(measurement, "button_next").Text);
                // Finish replaces Roll-along since no line is left, and the same file now has four
                // rows, the fourth being the 10-14 wa line.
                Assert.Equal(new[] { "wa", "dd", "pd", "wa" }, Rows(form, folder.Path, "ARR_1.bin").Select(r => r.Split('\t')[6]));
                measurement.Close();
            }
        }

        [Fact]
        public void TheStopButtonAndTheBatteryAreReadFromTheInstrument()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // With STOP held down, the skip click only shows "STOP button is locked!" and
                // stays on page 5.
                instrument.StandIn.StopPushed = true;
                Form4 measurement = At_Resistance_Test(form, folder.Path);
                using (new Steps().When(() => Ui.Get<Button>(measurement, "button_next").Text == "Export", () => Click(measurement, "button_prev")))
                {
                    Click(measurement, "button_skip");
                    Assert.Equal(new[] { "STOP button is locked!" }, dialogs.Texts);
                    Assert.Equal(5, Page(measurement));

                    // After release the second skip runs without a further message, so exactly one
                    // dialog text is recorded.
                    instrument.StandIn.StopPushed = false;
                    Click(measurement, "button_skip");
                }
                Assert.Single(dialogs.Texts);
                // The battery voltage read from the instrument is shown in label_stat3.
                Assert.Equal("Battery: 12.6 V", Ui.Get<Label>(measurement, "label_stat3").Text);
                measurement.Close();
            }
        }

        [Fact]
        public void StopEndsTheLoopWithThePointsSoFarSaved()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                Form4 measurement = At_Resistance_Test(form, folder.Path);
                // STOP is pressed once hist_data_offsets[0] is non-zero, when the first point is
                // stored; the loop ends on page 14 with that single row saved.
                using (new Steps().When(() => Ui.Get<uint[]>(measurement, "hist_data_offsets")[0] != 0, () => Click(measurement, "button_STOP")))
                {
                    Click(measurement, "button_skip");
                }
                Assert.Equal(14, Page(measurement));
                Assert.Single(Rows(form, folder.Path, "ARR_1.bin"));

                // Next resumes the loop, and Prev at Export brings it to page 16 with all four
                // rows saved.
                using (new Steps().When(() => Ui.Get<Button>(measurement, "button_next").Text == "Export", () => Click(measurement, "button_prev")))
                {
                    Click(measurement, "button_next");
                }
                Assert.Equal(16, Page(measurement));
                Assert.Equal(4, Rows(form, folder.Path, "ARR_1.bin").Length);
                // A Next on page 16 closes and disposes the wizard.
                Click(measurement, "button_next");
                Assert.True(measurement.IsDisposed);
            }
        }

        [Fact]
        public void DeletingAPointInDeleteModeDropsItsRow()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                Form4 measurement = At_Resistance_Test(form, folder.Path);
                // Here Export is answered with Skip instead of Prev, which leads to page 17.
                using (new Steps().When(() => Ui.Get<Button>(measurement, "button_next").Text == "Export", () => Click(measurement, "button_skip")))
                {
                    Click(measurement, "button_skip");
                }
                Assert.Equal(17, Page(measurement));
                // The last history point is selected; Prev on this page then asks to delete it.
                Ui.Click(measurement, "button_hist_select_last_Click", "button_hist_select_last");
                Click(measurement, "button_prev");
                Assert.Contains("Are you sure to delete data point ?", dialogs.Texts);
                // After saving, the newest row, the 10-14 wa line, is gone and the three other
                // rows stay.
                Assert.True((bool)Ui.Call(measurement, "Save_Data_File"));
                string[] rows = Rows(form, folder.Path, "ARR_1.bin");
                // the newest line (10-14 wa) is gone
                Assert.Equal(new[] { "wa", "dd", "pd" }, rows.Select(r => r.Split('\t')[6]));
                measurement.Close();
            }
        }

        [Fact]
        public void TheResistanceTestStoresAResistanceLine()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                // With 20 electrodes, page 6 lists resistances from 510 in steps of 10, so the
                // 20th electrode reads 510 + 19 × 10 = 700.
                instrument.StandIn.CableCount = 20;
                Form4 measurement = At_Resistance_Test(form, folder.Path);
                Click(measurement, "button_next");
                Assert.Equal(6, Page(measurement));
                Assert.StartsWith("1: 510 520 530", Ui.Get<Label>(measurement, "label1").Text);
                using (new Steps().When(() => Ui.Get<Button>(measurement, "button_next").Text == "Export", () => Click(measurement, "button_prev")))
                {
                    Click(measurement, "button_next");
                }
                var file = new DataEncoding(File.ReadAllBytes(Path.Combine(folder.Path, "ARR_1.bin")), "OUT");
                string[] lines = File.ReadAllLines(form.Save_ASCII_File_from_memory_bitmap(folder.Path, file, false, true).Replace('\\', '/'));
                // The ASCII file carries one line for the connected cable: 0+20 electrodes laid
                // from X 1, Y 0, followed by all 20 resistances.
                Assert.Contains(lines, l => l.StartsWith("Connected MC 0+20 electrodes, layed from electrode X 1, Y 0, ") && l.EndsWith("resistances[Ohm] of 20 el. from el.No 0:  510, 520, 530, 540, 550, 560, 570, 580, 590, 600, 610, 620, 630, 640, 650, 660, 670, 680, 690, 700"));
                measurement.Close();
            }
        }

        [Fact]
        public void AGpsContinualRoundStoresItsPointsWithTheirPositions()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                string gps = "Tow\t\t;method description\n0\t\t;list of infinite electrodes\n0\n0\n\n1 channel\n;C1\tC2\tP1\tP2\tarray\n0\t5\t10\t15\tdd\n0\t5\t15\t20\tdd";
                // A GPS method with two dd rows, opened from the GPS menu item.
                Form4 measurement = MainWindow.Measurement(form, folder.Path, "T.SGP", gps, "toolStripMenuItem_NewMeas_GPS");
                Click(measurement, "button_next");
                Assert.Equal(10, Page(measurement));
                // In the continual round a Next keeps page 10, and both method rows are saved.
                Click(measurement, "button_next");
                Assert.Equal(10, Page(measurement));
                string[] rows = Rows(form, folder.Path, "T_1.bin");
                Assert.Equal(2, rows.Length);
                // Column 14 holds the resistivity, 100 to one decimal place; column 16 and the
                // start of the first row carry the values stored with the position.
                Assert.All(rows, r => Assert.Equal(100.0, double.Parse(r.Split('\t')[14], BinaryFiles.En), 1));
                Assert.Equal("48.150010", rows[0].Split('\t')[16]);
                Assert.StartsWith("53", rows[0]);
                measurement.Close();
            }
        }

        [Fact]
        public void AVESPositionIsMeasuredAndSaved()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = MainWindow.Open(folder.Path))
            using (var dialogs = new Dialogs())
            {
                string ves = "Sounding\t\t;method description\n0\t\t;list of infinite electrodes\n0\n0\n\n1 channel\n;C1\tC2\tP1\tP2\tarray\tchannel\n-3\t3\t-1\t1\tws\t0\n-6\t6\t-1\t1\tws\t0";
                // The same VES layout as before, but without the r suffix.
                Form4 measurement = MainWindow.Measurement(form, folder.Path, "S.SVE", ves, "toolStripMenuItem_NewMeas_VES");
                Click(measurement, "button_next");
                // The station is set to 40 on the page after the first Next.
                Ui.Get<TextBox>(measurement, "textBox4a").Text = "40";
                Click(measurement, "button_next");
                Click(measurement, "button_next");
                Assert.Equal(10, Page(measurement));
                Click(measurement, "button_next");
                Assert.Equal(11, Page(measurement));
                Click(measurement, "button_next");
                // Pages 10 and 11 follow, and the next Next returns to page 9 with one row saved.
                Assert.Equal(9, Page(measurement));
                string[] rows = Rows(form, folder.Path, "S_1.bin");
                Assert.Single(rows);
                // The row starts with 0, station 40, the electrodes -3 3 -1 1, the names P1 and P2
                // and the code ws, and column 13 holds the resistivity of 100.
                Assert.StartsWith("0\t40\t-3\t3\t-1\t1\tP1\tP2\tws\t", rows[0]);
                Assert.Equal(100.0, double.Parse(rows[0].Split('\t')[13], BinaryFiles.En), 1);
                measurement.Close();
            }
        }
    }
}
