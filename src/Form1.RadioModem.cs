/*
 * Drives a serial-attached radio modem from menu items and buttons on the main form. The handlers
 * read the modem's own address, read and change its destination address, write a fixed set of
 * settings, and reset its counters. The address and programming handlers share one path: disable
 * the buttons, open the radio port if nothing is connected, and enter command mode with a timed
 * "+++". They then exchange carriage-return-terminated AT commands whose replies are checked byte
 * by byte, leave command mode, and re-enable the buttons. All handlers share io_port and its
 * connection state, so each closes the port at the end only if it opened it. A timer tick echoes
 * received bytes into the console list and appends finished lines to the chosen log file; the rest
 * covers the log file choice, a measurement dialog, exit and disposal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ARESII_Data_Transfer
{
    public partial class Form1 : Form
    {
        #region METODE
        /// <summary>
        /// get ARES's wireless modem MAC address
        /// </summary>
        private void viewMyMACAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each reply is read into this 64-byte buffer. The buffer is reused for every
            // exchange, so only the byte count of the latest ReceiveString call tells how much of
            // it is current.
            byte[] local_buff = new byte[64];
            // Buttons stay disabled for the whole exchange and every return path below re-enables
            // them, so any new exit must also call Change_Button_Enable(true).
            this.Change_Button_Enable(false);
            int byte_num = 0;
            // Set only when this handler opens the port itself. The successful path then closes
            // the port at the end, while a port that was already open is left open.
            bool open_again = false;
            if (io_port.StandAloneTestVersion == true) //standalone app, ignore below part of program for file manager including serial communication
            {
                this.Change_Button_Enable(true);
                return;
            }
            // connected == 0 means no port is open. The result of Open_port_for_communication is
            // not returned; it is read back from io_port.connected in the checks below.
            if (io_port.connected == 0)
            {
                open_again = true;
                this.Open_port_for_communication(false, DevicePort.PORT_RADIO);
            }
            // A port that is open but whose lowercased name does not contain the radio port name
            // belongs to another connection. The handler stops without sending anything and
            // without closing that port.
            if (io_port.connected != 0 && io_port.opened_port_name.ToLower().Contains(DevicePort.PORT_RADIO) != true)
            {
                System.Windows.Forms.MessageBox.Show("Disconnect ARES and set proper connection port!");
                this.Change_Button_Enable(true);
                return;
            }
            // Still zero after the attempt above means opening the radio port failed.
            if (io_port.connected == 0)
            {
                System.Windows.Forms.MessageBox.Show("Radio modem opening failed.");
                this.Change_Button_Enable(true);
                return;
            }
            // The quiet pause must come directly before the escape sequence; any transmission
            // placed between the sleep and "+++" would shorten it.
            System.Threading.Thread.Sleep(1700); //delay > 1second, from specification requirement
            // The three characters go out without a carriage return; the second argument of
            // TransmitString is the number of characters sent, here 3.
            if (io_port.TransmitString("+++", 3) != true)
            {
                // The escape sequence was not sent, so only the port is closed; the bracketed tag
                // in each message names the step that failed.
                System.Windows.Forms.MessageBox.Show("Communication failed [mac1]");
                io_port.Close();//after some point there is no need to close port on each return because all are critical
                this.Change_Button_Enable(true);
                return;
            }
            // A successful reply is exactly three bytes, "OK" plus its terminator. Any other
            // count, including nothing received, or any other first two characters aborts.
            if (io_port.ReceiveString(local_buff, 2000) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [mac2]");
                // ATCN is sent before closing in case the modem did switch to command mode; the
                // result of this send is not checked.
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // ATSH has no argument, so its reply is the value itself rather than "OK".
            if (io_port.TransmitString("ATSH\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [mac3]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // byte_num counts the reply including its terminator, so after subtracting one it is
            // the number of address characters. Nothing received gives -1 and fails the check
            // below.
            byte_num = io_port.ReceiveString(local_buff, 500);
            byte_num -= 1; //because we have end of string in received data
            // A reply of only the terminator gives byte_num 0 and fails as well, so an empty value
            // is never accepted.
            if (byte_num < 1)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [mac4]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // The first half is copied as received, without padding, so it may be shorter than 8
            // characters.
            String wireless_modem_mac = "";
            for (int i = 0; i < byte_num; i++)
                wireless_modem_mac += ((char)local_buff[i]).ToString();

            // ATSL reads the second half of the address and is answered the same way as ATSH.
            if (io_port.TransmitString("ATSL\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [mac5]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // This reply overwrites the buffer from index 0. The first half is already in the
            // string, so it is not lost.
            byte_num = io_port.ReceiveString(local_buff, 500);
            byte_num -= 1; //because we have end of string in received data
            if (byte_num < 1)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [mac6]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // Left-pads the second half to 8 characters. A reply "ABCD" gets four zeros first, so
            // a first half "1234" gives "12340000ABCD"; a reply of 8 or more characters gets no
            // padding.
            for (int i = byte_num; i < 8; i++)  //never less than 8
                wireless_modem_mac += "0";
            for (int i = 0; i < byte_num; i++)  //starts from index 0 and writes from 7th index
                wireless_modem_mac += ((char)local_buff[i]).ToString();

            // Leaves command mode; if this send fails the handler returns without closing the
            // port.
            if (io_port.TransmitString("ATCN\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [mac7]");
                this.Change_Button_Enable(true);
                return;
            }
            // Leaving command mode is also answered with "OK", and only after this check is the
            // assembled address shown.
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [mac8]");
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // The address goes to the console list when it is on screen, otherwise to a message
            // box; only the list entry gets the time prefix.
            if (listViewARES.Visible == true)
                this.listViewARES.Items.Add(System.DateTime.Now.ToShortTimeString()+"My MAC address is: " + wireless_modem_mac);
            else
                System.Windows.Forms.MessageBox.Show("My MAC address is: " + wireless_modem_mac);

            // Closes the port only if this handler opened it at the start.
            if (open_again == true)
            {
                io_port.Close();
            }
            this.Change_Button_Enable(true);
        }
        /// <summary>
        /// Set destination address for wireless modem
        /// </summary>
        private void setARESMACAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same prologue as the own-address query: the buffer, open_again and the port checks
            // behave identically.
            byte[] local_buff = new byte[64];
            this.Change_Button_Enable(false);
            int byte_num = 0;
            bool open_again = false;
            if (io_port.StandAloneTestVersion == true) //standalone app, ignore below part of program for file manager including serial communication
            {
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.connected == 0)
            {
                open_again = true;
                this.Open_port_for_communication(false, DevicePort.PORT_RADIO);
            }
            if (io_port.connected != 0 && io_port.opened_port_name.ToLower().Contains(DevicePort.PORT_RADIO) != true)
            {
                System.Windows.Forms.MessageBox.Show("Disconnect ARES and set proper connection port!");
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.connected == 0)
            {
                System.Windows.Forms.MessageBox.Show("Radio modem opening failed.");
                this.Change_Button_Enable(true);
                return;
            }
            // The first command-mode session only reads the current destination so the dialog can
            // show it.
            System.Threading.Thread.Sleep(1700); //delay > 1second, from specification requirement
            if (io_port.TransmitString("+++", 3) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest1]");
                io_port.Close();//after some point there is no need to close port on each return because all are critical
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 2000) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest2]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // ATDH returns the upper part of the destination, which is kept exactly as received.
            if (io_port.TransmitString("ATDH\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest3]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // Same count rule as the own-address query: one is subtracted for the terminator.
            byte_num = io_port.ReceiveString(local_buff, 500);
            byte_num -= 1; //because we have end of string in received data
            if (byte_num < 1)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest4]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            String local_modem_mac = "";
            for (int i = 0; i < byte_num; i++)  //starts from index 0 and writes from 7th index
                local_modem_mac += ((char)local_buff[i]).ToString();

            // ATDL returns the lower part, which is zero-padded to 8 characters below.
            if (io_port.TransmitString("ATDL\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest5]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            byte_num = io_port.ReceiveString(local_buff, 500);
            byte_num -= 1; //because we have end of string in received data
            if (byte_num < 1)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest6]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // With a lower reply "5", seven zeros are added before it, giving "00000005" after the
            // upper part.
            for (int i = byte_num; i < 8; i++)  //never less than 8
                local_modem_mac += "0";
            for (int i = 0; i < byte_num; i++)  //starts from index 0 and writes from 7th index
                local_modem_mac += ((char)local_buff[i]).ToString();

            // The first session is closed before the dialog opens, so the modem leaves command
            // mode while the user edits.
            if (io_port.TransmitString("ATCN\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest7]");
                this.Change_Button_Enable(true);
                return;
            }
            // Only after this "OK" is the modem known to be out of command mode before the dialog
            // is shown.
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [dest8]");
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }

            // Form5 receives the current address and, on OK, exposes the edited text through
            // mac_addr.
            Form5 frm5_dest = new Form5(local_modem_mac);
            // ShowDialog blocks until Form5 closes; its DialogResult is read afterwards.
            frm5_dest.ShowDialog();
            if (frm5_dest.DialogResult == DialogResult.OK)
            {
                // Only a changed address starts a second command-mode session. An equal address or
                // a cancelled dialog skips to the log line.
                if (frm5_dest.mac_addr != local_modem_mac)
                {
                    local_modem_mac = frm5_dest.mac_addr;
                    // Left-pads the entered text to 16 characters: "ABC" becomes
                    // "0000000000000ABC". Its first 8 characters, "00000000", go to ATDH and its
                    // last 8, "00000ABC", to ATDL.
                    local_modem_mac = "0000000000000000".Substring(0, 16 - local_modem_mac.Length) + local_modem_mac;
                    String msbs = local_modem_mac.Substring(0, 8);
                    String lsbs = local_modem_mac.Substring(8, 8);
                    // A new pause is needed because the modem left command mode after the
                    // read-back.
                    System.Threading.Thread.Sleep(1700); //delay > 1second, from specification requirement
                    io_port.Read_Timeout = 2000;
                    if (io_port.TransmitString("+++", 3) != true)
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest9]");
                        io_port.Close();//after some point there is no need to close port on each return because all are critical
                        this.Change_Button_Enable(true);
                        return;
                    }
                    // Every reply in this session is checked as in the first one: three bytes
                    // starting with "OK".
                    if (io_port.ReceiveString(local_buff, 2000) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest10]");
                        io_port.TransmitString("ATCN\r", 5);  //try with both
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                    // The length 14 is "ATDH " (5), plus 8 address characters, plus the carriage
                    // return (1). It relies on msbs being exactly 8 characters, which the padding
                    // above provides.
                    if (io_port.TransmitString("ATDH " + msbs + "\r", 14) != true)
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest11]");
                        io_port.TransmitString("ATCN\r", 5);  //try with both
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                    if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest12]");
                        io_port.TransmitString("ATCN\r", 5);  //try with both
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                    // Same 14-character layout for the lower half.
                    if (io_port.TransmitString("ATDL " + lsbs + "\r", 14) != true)
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest13]");
                        io_port.TransmitString("ATCN\r", 5);  //try with both
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                    if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest14]");
                        io_port.TransmitString("ATCN\r", 5);  //try with both
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                    // ATWR is sent only after both halves are accepted, so a failure on either
                    // half returns before it is sent. Its reply is checked like the set commands.
                    if (io_port.TransmitString("ATWR\r", 5) != true)
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest15]");
                        io_port.TransmitString("ATCN\r", 5);  //try with both
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                    if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest16]");
                        io_port.TransmitString("ATCN\r", 5);  //try with both
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                    if (io_port.TransmitString("ATCN\r", 5) != true)
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest17]");
                        this.Change_Button_Enable(true);
                        return;
                    }
                    if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
                    {
                        System.Windows.Forms.MessageBox.Show("Communication failed [dest18]");
                        io_port.Close();
                        this.Change_Button_Enable(true);
                        return;
                    }
                }
            }
            // Also reached after a cancel or an unchanged address, so the logged value is then the
            // address read from the modem. Unlike the own-address query, this always writes to the
            // list.
            this.listViewARES.Items.Add(System.DateTime.Now.ToShortTimeString() + "Destination address switched to: " + local_modem_mac);

            if (open_again == true)
            {
                io_port.Close();
            }
            this.Change_Button_Enable(true);
        }

        /// <summary>
        /// Polls the port on each tick and streams incoming bytes into the console list. Ordinary
        /// bytes extend the text of the last list item. Each '\n' ends that item, may append it to
        /// the log file, and starts a new " received: " item.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            byte[] local_buffer = new byte[100];
            int got_chars = 0;

            // Nothing is read while the console is hidden or shown in any view other than List.
            if (this.listViewARES.Visible == true && this.listViewARES.View == View.List) //do this only if ARES console is visible
            {
                // Accepts the radio port or any port whose name contains "com". Unlike the button
                // handlers, this compares the name without lowercasing it.
                if (io_port.opened_port_name == DevicePort.PORT_RADIO || io_port.opened_port_name.Contains("com"))
                {
                    // got_chars is the number of bytes placed at the start of local_buffer; 0 ends
                    // the tick with no change.
                    got_chars = io_port.Receive(local_buffer, 1); //try to receive something
                    if (got_chars != 0)
                    {
                        // Bytes are appended to whatever item is last at this point, which may be
                        // an entry added by one of the handlers rather than a received line.
                        ListViewItem lvi = this.listViewARES.Items[this.listViewARES.Items.Count - 1]; //last item in list view

                        for (int i = 0; i < got_chars; i++) //add each character to last item in list view
                        {
                            // '\n' itself is not stored; other control bytes such as '\r' are
                            // appended to the item text like printable ones.
                            if (local_buffer[i] == '\n') //end of line
                            {
                                // An empty logFile turns logging off. Any exception while opening
                                // or writing the file is caught and ignored, so the console keeps
                                // updating.
                                if (this.logFile != "")//if exists then write everything in the file which is connected to ARES console output
                                {
                                    try
                                    {
                                        // The file is opened in append mode with ASCII encoding
                                        // and disposed after each line, so every completed line
                                        // reopens it.
                                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(this.logFile, true, Encoding.ASCII))
                                        {
                                            String item_text = this.listViewARES.Items[this.listViewARES.Items.Count - 1].Text;
                                            // Only items with the " received: " marker are logged,
                                            // so entries such as address lines or "Programmed."
                                            // are left out.
                                            if (item_text.Contains(" received: "))
                                            {
                                                // The marker is 11 characters long. For "10:15
                                                // received: T=21", only the text after its last
                                                // occurrence, "T=21", is written as one line.
                                                item_text = item_text.Substring(item_text.LastIndexOf(" received: ") + 11); //check only text after comm
                                                sw.WriteLine(item_text);
                                            }
                                        }
                                    }
                                    catch (Exception e1) { }
                                }
                                // lvi is replaced here, so the following bytes in this same buffer
                                // go into the new item.
                                lvi = new ListViewItem(System.DateTime.Now.ToShortTimeString() + " received: ");
                                this.listViewARES.Items.Add(lvi);
                            }
                            else
                                lvi.Text += ((char)local_buffer[i]).ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Program xbee
        /// </summary>
        private void button_program_xbee_Click(object sender, EventArgs e)
        {
            // Writes a fixed set of settings one at a time. Each set command must be answered
            // "OK"; then the same command without an argument is sent and its reply compared with
            // the value just written. Every setting is verified this way before ATWR is sent.
            byte[] local_buff = new byte[64];
            this.Change_Button_Enable(false);
            bool open_again = false;
            if (io_port.StandAloneTestVersion == true) //standalone app, ignore below part of program for file manager including serial communication
            {
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.connected == 0) //if no port open and try to open
            {
                open_again = true;
                this.Open_port_for_communication(false, DevicePort.PORT_RADIO);
            }
            if (io_port.connected != 0 && io_port.opened_port_name.ToLower().Contains(DevicePort.PORT_RADIO) != true)
            {
                System.Windows.Forms.MessageBox.Show("Disconnect ARES and set proper connection port!");
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.connected == 0)
            {
                System.Windows.Forms.MessageBox.Show("Radio modem opening failed.");
                this.Change_Button_Enable(true);
                return;
            }

            // The port switches to 9600 only when the sender is button_program_xbee_new; any other
            // sender keeps the current rate.
            if (sender == this.button_program_xbee_new)
            {//for new xbees we increase baud rate to 9600
                io_port.SetBaudRate(9600);
            }

            System.Threading.Thread.Sleep(1700); //delay > 1second, from specification requirement
            io_port.Read_Timeout = 2000;
            if (io_port.TransmitString("+++", 3) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg0]");
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 2000) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg1]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // "ATBD 5" plus the carriage return is 7 characters; every one-digit set command below
            // uses the same length.
            if (io_port.TransmitString("ATBD 5\r", 7) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg2]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg3]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATBD\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg4]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // A read-back reply is the value plus a terminator, so a one-character value gives
            // exactly 2 bytes; here the value must be '5'.
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != '5'))//restricted to baudrate 57.6 kbps
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg5]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATRO 2\r", 7) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg6]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg7]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATRO\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg8]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // Same 2-byte read-back rule as for BD, now expecting '2'.
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != '2'))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg9]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATD7 1\r", 7) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg10]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg11]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATD7\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg12]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // Each D-command read-back checks only the single digit that was written just before.
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != '1'))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg13]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATD6 1\r", 7) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg14]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg15]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATD6\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg16]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != '1'))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg17]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATD8 0\r", 7) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg18]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg19]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATD8\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg20]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != '0'))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg21]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // PR takes a four-character value, so the send length is 10: "ATPR " (5) + 4 + "\r"
            // (1).
            if (io_port.TransmitString("ATPR 1F7F\r", 10) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg22]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg23]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATPR\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg24]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // Unlike the one-character checks, this accepts 4 or more bytes as long as the first
            // four match "1F7F".
            if (io_port.ReceiveString(local_buff, 500) < 4 || (local_buff[0] != '1'|| local_buff[1] != 'F' || local_buff[2] != '7' || local_buff[3] != 'F'))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg25]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATSM 1\r", 7) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg26]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg27]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATSM\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg28]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != '1'))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg29]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATRR F\r", 7) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg30]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg31]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATRR\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg32");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // The RR read-back must be the single character 'F' with its terminator.
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != 'F'))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg33]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            //power level may be selected with menu items
            int power_level = 0;
            // The checks run in order, so when several items are checked the last one wins (My5
            // over My4, and so on). With none checked the level stays 0; values run from 0 to 4,
            // always one digit.
            if (this.mWToolStripMenuItem_My1.Checked == true)
                power_level = 0;
            if (this.mWToolStripMenuItem_My2.Checked == true)
                power_level = 1;
            if (this.mWToolStripMenuItem_My3.Checked == true)
                power_level = 2;
            if (this.mWToolStripMenuItem_My4.Checked == true)
                power_level = 3;
            if (this.mWToolStripMenuItem_My5.Checked == true)
                power_level = 4;

            // One digit keeps the command at 7 characters: "ATPL " (5) + digit + "\r".
            if (io_port.TransmitString("ATPL " + power_level.ToString() + "\r", 7) != true) //power transmit level
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg34]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg35]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATPL\r", 5) != true)
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg36]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // Compares the first reply byte with the digit of power_level; for example, level 3
            // expects '3'.
            if (io_port.ReceiveString(local_buff, 500) != 2 || (local_buff[0] != power_level.ToString()[0]))
            {
                System.Windows.Forms.MessageBox.Show("Verification failed [prg37]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATWR\r", 5) != true) //write everything, important
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg38]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg39]");
                io_port.TransmitString("ATCN\r", 5);  //try with both
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.TransmitString("ATCN\r", 5) != true) //exit settings, important
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg40]");
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.ReceiveString(local_buff, 500) != 3 || (local_buff[0] != 'O' || local_buff[1] != 'K'))
            {
                System.Windows.Forms.MessageBox.Show("Communication failed [prg41]");
                io_port.Close();
                this.Change_Button_Enable(true);
                return;
            }
            // Added without the time prefix or the " received: " marker, so it is not copied to
            // the log file.
            this.listViewARES.Items.Add("Programmed.");
            // Only the successful path reaches this line. Earlier returns leave the port at the
            // rate it had, including 9600 after the switch above.
            io_port.SetBaudRate(38400); //always set this baud rate after programming xbee or resetting xbee statistic !!!, WARNING

            if (open_again == true)
            {
                io_port.Close();
            }
            this.Change_Button_Enable(true);
        }
        /// <summary>
        /// Reset xbee counters
        /// </summary>
        private void button_reset_xbee_Click(object sender, EventArgs e)
        {
            // Shares the prologue of the other handlers but sends no AT commands itself; io_port
            // performs the counter reset.
            byte[] local_buff = new byte[64];
            this.Change_Button_Enable(false);
            bool open_again = false;
            if (io_port.StandAloneTestVersion == true) //standalone app, ignore below part of program for file manager including serial communication
            {
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.connected == 0) //if no port open and try to open
            {
                open_again = true;
                this.Open_port_for_communication(false, DevicePort.PORT_RADIO);
            }
            if (io_port.connected != 0 && io_port.opened_port_name.ToLower().Contains(DevicePort.PORT_RADIO) != true)
            {
                System.Windows.Forms.MessageBox.Show("Disconnect ARES and set proper connection port!");
                this.Change_Button_Enable(true);
                return;
            }
            if (io_port.connected == 0)
            {
                System.Windows.Forms.MessageBox.Show("Radio modem opening failed.");
                this.Change_Button_Enable(true);
                return;
            }
            // The port switches to 9600 only when the sender is button_program_xbee_new; otherwise
            // the current rate is kept.
            if (sender == this.button_program_xbee_new)
            {//for new xbees we increase baud rate to 9600
                io_port.SetBaudRate(9600);
            }
            // The counter field is set before XBee_Reset_Duty_Cycle is called, so that call sees
            // 30000.
            io_port.xbee_tr_packets_from_reset = 30000;
            io_port.XBee_Reset_Duty_Cycle();
            if (open_again == true)
            {
                io_port.Close();
            }
            this.Change_Button_Enable(true);
        }
        /// <summary>
        /// Recomputed each time the menu opens, so the firmware upgrade entry is enabled only while
        /// no port is connected.
        /// </summary>
        private void firmwareUpgradeToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (io_port.connected != 0) //if a port is already open
            {//so we disable programming if port is open
                this.firmwareUpgradeToolStripMenuItem1.Enabled = false;
            }
            else
            {
                this.firmwareUpgradeToolStripMenuItem1.Enabled = true;
            }
        }
        /// <summary>
        /// Change log file where is written all things on control console
        /// </summary>
        private void logFileToolStripMenuItem_Click(object sender, EventArgs e)
        {//here may be way to multiply log files, but we use only one
            // Starts the dialog at the current log file when it has a folder part:
            // "D:\data\log.txt" gives FileName "log.txt" and InitialDirectory "D:\data". A value
            // without a backslash, including an empty one, falls back to folderString.
            SaveFileDialog my_dlg = new SaveFileDialog();
            if (logFile.LastIndexOf('\\') != -1)
            {
                my_dlg.FileName = logFile.Substring(logFile.LastIndexOf('\\') + 1);
                my_dlg.InitialDirectory = logFile.Substring(0, logFile.LastIndexOf('\\'));
            }
            else
                my_dlg.InitialDirectory = this.folderString;
            // AddExtension with DefaultExt adds ".txt" when the user types a name without an
            // extension.
            my_dlg.AddExtension = true;
            my_dlg.DefaultExt = "txt";
            my_dlg.Filter = "txt file|*.txt";//only this type of files are supported
            my_dlg.Title = "Select file to store log messages and data";
            my_dlg.OverwritePrompt = false; //WARNING use true
            DialogResult drslt = my_dlg.ShowDialog();
            // Only OK or Yes changes logFile. The new path is also assigned to the logfile
            // application setting, and timer1_Tick writes to it from the next completed line.
            if (drslt == DialogResult.Yes || drslt == DialogResult.OK)
            {
                this.logFile = my_dlg.FileName;
                ARESII_Data_Transfer.Properties.Settings.Default.logfile = this.logFile;
            }
        }
        /// <summary>
        /// Получение и изменение номера порта из главной формы
        /// </summary>
        public ToolStripMenuItem getConnectionPortToolStripMenuItem
        {
            // Returns the form's own menu item instance, so changes made through it by callers
            // appear in this form's menu.
            get { return this.connectionPortToolStripMenuItem; }
        }
        /// <summary>
        /// Exit program
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //see  http://blogs.msdn.com/b/oldnewthing/archive/2011/06/09/10174261.aspx
            Application.Exit();
        }

        /// <summary>
        /// Empty handler; raising it has no effect.
        /// </summary>
        private void folderDlg_HelpRequest(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler; raising it has no effect.
        /// </summary>
        private void cntxData_exportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler; raising it has no effect.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Collects measurement input in Form7, which gets io_port and this form as owner. It then
        /// refreshes the file list, asks for confirmation and runs Measure_Full_Wave with a new
        /// FWMeasuredData.
        /// </summary>
        private void CreateNewFullWaveMeasurement(object sender, EventArgs e)
        {
            FWMeasuredData fwDat = new FWMeasuredData();
            Form7 fWMeasInput = new Form7(io_port);
            fWMeasInput.Owner = this;
            // When exactly one file is selected, it is offered as the method file, built from the
            // selected folder path, a backslash and the item text. With zero or several selected,
            // methodFileName is not set here.
            if (this.listViewFiles.SelectedItems.Count == 1)
            {
                fWMeasInput.methodFileName = this.fileexplorer.GetFullPath(FolderTreeView.SelectedNode) + "\\" + this.listViewFiles.SelectedItems[0].Text;
            }
            fWMeasInput.filePath = fileexplorer.GetFullPath(FolderTreeView.SelectedNode);
            fWMeasInput.ShowDialog(this);
            // dataFileName, methodFileName and header are read after the dialog closes, so values
            // set inside Form7 are the ones used.
            if (fWMeasInput.DialogResult == DialogResult.OK)
            {
                this.Change_Button_Enable(false);
                // The file list is rebuilt before asking to start, so files created by the dialog
                // appear even if the user then declines.
                this.fileexplorer.CreateFileTree(this.listViewFiles, FolderTreeView.SelectedNode.Text, FolderTreeView.SelectedNode.ImageIndex,
                    new DirectoryInfo(this.folderString), this.contextMenuStripDataFile, this.contextMenuStripARESFile, false);
                String data_file = fWMeasInput.dataFileName;
                String method_file = fWMeasInput.methodFileName;
                DialogResult dr = MessageBox.Show("Start measurement now?", "Start measurement", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                // Cancel re-enables the buttons without measuring, and the chosen file names are
                // dropped.
                if (dr != DialogResult.OK)
                {
                    this.Change_Button_Enable(true);
                    return;
                }
                // Measure_Full_Wave runs while the buttons are disabled; they are re-enabled only
                // after it returns.
                this.Measure_Full_Wave(fwDat, fWMeasInput.header, data_file, method_file);
                this.Change_Button_Enable(true);
            }
        }

        /// <summary>
        /// Standard form disposal: components are disposed only when disposing is true, then the
        /// base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#endregion
