/*
 * Tests the radio connection mode of the main window. Each test sets the saved connection port to
 * "radio", opens the window on a temporary folder, and drives menu and button handlers through
 * Ui.Click. It then checks the message texts gathered by Dialogs, control state read with Ui.Get,
 * and the modem registers, write count and power level recorded on instrument.StandIn. Every test
 * disposes its form, folder, instrument and, where used, dialogs through nested using blocks, in
 * reverse order of creation.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class RadioTests
    {
        /// <summary>
        /// Sets the port setting before MainWindow.Open, so the window opens with "radio" already
        /// chosen. Properties.Settings.Default is static and process-wide, so every test sets it
        /// again here rather than relying on an earlier test.
        /// </summary>
        static Form1 Radio(Instrument instrument, TempFolder folder)
        {
            ARESII_Data_Transfer.Properties.Settings.Default.connection_port = "radio";
            return MainWindow.Open(folder.Path);
        }

        [Fact]
        public void ViewMyMacAddressShowsTheModemsAddress()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            using (var dialogs = new Dialogs())
            {
                Ui.Click(form, "viewMyMACAddressToolStripMenuItem_Click", "viewMyMACAddressToolStripMenuItem");
                // Exactly one message is expected, and querying the address leaves the port's
                // connected count at 0.
                Assert.Equal(new[] { "My MAC address is: 13A20040A1B2C3" }, dialogs.Texts);
                Assert.Equal(0, Ui.Get<DevicePort>(form, "io_port").connected);

                // the standalone version does not use the radio and leaves the window usable
                Ui.Get<DevicePort>(form, "io_port").StandAloneTestVersion = true;
                // This second click only checks that the menu strip is still enabled; no message
                // text is asserted for it.
                Ui.Click(form, "viewMyMACAddressToolStripMenuItem_Click", "viewMyMACAddressToolStripMenuItem");
                Assert.True(Ui.Get<MenuStrip>(form, "menuStrip1").Enabled);
            }
        }

        [Fact]
        public void TheDestinationAddressIsSetAndReadBack()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            using (var dialogs = new Dialogs())
            {
                string shown = null;
                // Dialogs.Other receives any non-message form the click opens. Here it records the
                // address the form shows first, types a lowercase 16-hex-digit address and presses
                // OK.
                dialogs.Other = f =>
                {
                    var box = Ui.Get<TextBox>(f, "textBox_mac");
                    shown = box.Text;
                    box.Text = "13a20040abcdef12";
                    Ui.Click(f, "button_OK_Click", "button_OK");
                };
                Ui.Click(form, "setARESMACAddressToolStripMenuItem_Click", "setARESMACAddressToolStripMenuItem");
                // Before any address has been set, the form shows "00000FFFF".
                Assert.Equal("00000FFFF", shown);
                // The address "13a20040abcdef12" is split into its upper eight hex digits for DH
                // and its lower eight for DL, stored upper-case. Exactly one write to the modem
                // follows.
                Assert.Equal("13A20040", instrument.StandIn.Modem["DH"]);
                Assert.Equal("ABCDEF12", instrument.StandIn.Modem["DL"]);
                Assert.Equal(1, instrument.StandIn.Writes);

                // The second opening closes the form without pressing OK. Its text is DH and DL
                // joined, "13A20040" + "ABCDEF12", so the earlier values were read back from the
                // modem.
                dialogs.Other = f => { shown = Ui.Get<TextBox>(f, "textBox_mac").Text; f.Close(); };
                Ui.Click(form, "setARESMACAddressToolStripMenuItem_Click", "setARESMACAddressToolStripMenuItem");
                Assert.Equal("13A20040ABCDEF12", shown);
            }
        }

        [Fact]
        public void ProgramNewXBeeWritesTheSettingsAndMyPowerLevel()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            using (var dialogs = new Dialogs())
            {
                // The "My" power item is chosen before programming, so the PL value checked below
                // reflects that choice.
                Ui.Click(form, "buttonXBee_Power_Click", "mWToolStripMenuItem_My3");
                Ui.Click(form, "button_program_xbee_Click", "button_program_xbee_new");
                Assert.Empty(dialogs.Texts);
                Assert.Contains("Programmed.", Ui.Get<ListView>(form, "listViewARES").Items.Cast<ListViewItem>().Select(i => i.Text));
                var modem = instrument.StandIn.Modem;
                // Each register name is paired with the expected value at the same position, for
                // example BD with "5" and PL with "2". Programming must produce no message and
                // exactly one write.
                Assert.Equal(new[] { "5", "2", "1", "1", "0", "1F7F", "1", "F", "2" }, new[] { "BD", "RO", "D7", "D6", "D8", "PR", "SM", "RR", "PL" }.Select(k => modem[k]));
                Assert.Equal(1, instrument.StandIn.Writes);
            }
        }

        [Fact]
        public void ResetXBeeAndTheInstrumentsPowerLevel()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            using (var dialogs = new Dialogs())
            {
                Ui.Click(form, "button_reset_xbee_Click", "button_reset_XBee");
                Assert.Equal(1, instrument.StandIn.Writes);
                // After a reset, the port's count of transmitted packets is back to 0.
                Assert.Equal(0, Ui.Get<DevicePort>(form, "io_port").xbee_tr_packets_from_reset);

                Ui.Click(form, "buttonXBee_Power_Click", "mWToolStripMenuItem_ARES4");
                // Choosing the ARES4 item sets the instrument's radio power to 3, checks that item
                // and shows no message.
                Assert.Equal(3, instrument.StandIn.AresRadioPower);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mWToolStripMenuItem_ARES4").Checked);
                Assert.Empty(dialogs.Texts);
            }
        }

        [Fact]
        public void TheCommunicationTestCountsTheAnswers()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            using (var dialogs = new Dialogs())
            {
                // The drop-down handler runs first, and the following assert checks that it left
                // the communication test item enabled.
                Ui.Click(form, "radioControlToolStripMenuItem_DropDownOpened", "radioControlToolStripMenuItem");
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "radioCommunicationTestToolStripMenuItem").Enabled);
                Ui.Click(form, "radioCommunicationTestToolStripMenuItem_Click", "radioCommunicationTestToolStripMenuItem");
                // All 10 test packets must come back for this exact message.
                Assert.Equal(new[] { "Radio communication test: 10 of 10 packets came back." }, dialogs.Texts);
            }
        }

        [Fact]
        public void ConsoleLinesReachTheLogFile()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            {
                string log = Path.Combine(folder.Path, "log.txt");
                // Ui.Set points the form's logFile field at a file in the temporary folder before
                // connecting, so received lines are written there.
                Ui.Set(form, "logFile", log);
                Ui.Click(form, "button_connect_Click", "connectToolStripMenuItem");
                var console = Ui.Get<ListView>(form, "listViewARES");
                Assert.Equal(View.List, console.View);
                // Waits 300 ms after connecting before the instrument sends a console line.
                System.Threading.Thread.Sleep(300);
                instrument.StandIn.Console_Line("T=23.5");
                // Polls up to 100 times at 20 ms each, about two seconds, and stops as soon as the
                // log exists. DoEvents pumps the message loop so work queued to the UI thread can
                // run.
                for (int i = 0; i < 100 && !File.Exists(log); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(new[] { "T=23.5" }, File.ReadAllLines(log));
                // The console row keeps the trailing carriage return, while the log file holds
                // just the line text.
                Assert.EndsWith(" received: T=23.5\r", console.Items[0].Text);
            }
        }

        [Fact]
        public void DownloadAndDeleteLeaveOutTheConsolesMessageRows()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            using (var dialogs = new Dialogs())
            {
                Ui.Click(form, "button_connect_Click", "connectToolStripMenuItem");
                Ui.Click(form, "viewMyMACAddressToolStripMenuItem_Click", "viewMyMACAddressToolStripMenuItem");
                var console = Ui.Get<ListView>(form, "listViewARES");
                Assert.Contains(console.Items.Cast<ListViewItem>(), row => row.Text.EndsWith("My MAC address is: 13A20040A1B2C3"));
                // Every row is selected, including the message row added by the MAC address query.
                foreach (ListViewItem row in console.Items) row.Selected = true;

                Ui.Get<ToolStripMenuItem>(form, "cntxAres_downloadThisFileToolStripMenuItem").PerformClick();
                Ui.Get<ToolStripMenuItem>(form, "cntxAres_deleteThisFileToolStripMenuItem1").PerformClick();
                // Across both clicks only one message appears, and the form is still open
                // afterwards.
                Assert.Equal(new[] { "Connect to the instrument's memory first." }, dialogs.Texts);
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void AModemThatDoesNotAnswerOkIsReported()
        {
            using (var instrument = new Instrument())
            using (var folder = new TempFolder())
            using (var form = Radio(instrument, folder))
            using (var dialogs = new Dialogs())
            {
                // RadioMute stops the modem from answering, so the address query reports the
                // "[mac2]" failure instead of an address.
                instrument.StandIn.RadioMute = true;
                Ui.Click(form, "viewMyMACAddressToolStripMenuItem_Click", "viewMyMACAddressToolStripMenuItem");
                Assert.Equal(new[] { "Communication failed [mac2]" }, dialogs.Texts);
            }
        }
    }
}
