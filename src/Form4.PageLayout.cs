/*
 * Runs a measurement as a series of pages on one form. Redraw_page hides every control, then
 * shows, positions and fills only the prompts, inputs and choices of page page_displayed from
 * datafile, connectedMC or the VES fields. Before it draws a different page, it passes the page
 * last drawn to Store_Page_Inputs, which parses the shared text boxes back into datafile or
 * connectedMC and re-encodes the header. Pages 2, 5 and 10 query the instrument through io_port,
 * and Error_Check and Error_Handler set measurement_to_be_stopped and tell the user when something
 * fails. Helpers for the roll-along step and for saving the data file complete the set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace ARESII_Data_Transfer
{
    public partial class Form4 : Form
    {
        // instrument commands of the measuring interface (see the instrument stand-in's table)
        private const byte CMD_STATUS = 0x10, CMD_IDENTIFY_CABLE = 0x11;
        /// <summary>
        /// Items for the pulse-length choice; Store_Page_Inputs parses the selected one with
        /// int.Parse, so each entry must be a whole number.
        /// </summary>
        private static readonly string[] PulseLengths = { "250", "500", "1000", "2000", "4000" };
        /// <summary>
        /// Page 1 indexes this array with datafile.measurement_mode_index_lim3, and page 1's store
        /// writes back the combo index, so the order of entries is the meaning of that stored
        /// index, which must be 0 to 2.
        /// </summary>
        private static readonly string[] MeasurementModes = { "1 channel", "10 channels", "5 channels" };
        /// <summary>
        /// Length given to each active IP window; leaving page 1 sets the first ip_windows_count
        /// windows to it and the rest of the ten to 0.
        /// </summary>
        private const int IP_WINDOW_LENGTH = 100;

        // the page whose inputs are on the form; its values are stored when another page is drawn
        private int page_drawn = 0;

        /// <summary>
        /// page_drawn starts at 0, so if page_displayed is already e.g. 3 here, Redraw_page first
        /// calls Store_Page_Inputs(0), which has no case and stores nothing.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            Redraw_page();
        }

        /// <summary>
        /// Stores what was typed on the page that is left, then draws page_displayed: its heading
        /// in label0 and its inputs.
        /// </summary>
        private void Redraw_page()
        {
            // Redrawing the same page skips storing, so boxes that Show_Input fills from datafile
            // get their stored value back; page 8 passes each box its own Text and keeps what was
            // typed.
            if (this.page_drawn != this.page_displayed)
            {
                this.Store_Page_Inputs(this.page_drawn);
            }
            this.page_drawn = this.page_displayed;
            // Each case below shows only what it places, so nothing from the previous page stays
            // on screen.
            foreach (Control control in this.Controls)
            {
                control.Visible = false;
            }
            this.label0.Visible = true;
            this.button_prev.Visible = true;
            this.button_next.Visible = true;
            // Page 16 renames these two buttons, so every draw resets them first.
            this.button_next.Text = "Next >";
            this.button_skip.Text = "Skip";
            // Row index of the next prompt; Prompt holds ten labels, so a page may use rows 0 to
            // 9.
            int row = 0;
            switch (this.page_displayed)
            {
                case 0:
                    this.label0.Text = "Exit the measurement?";
                    break;

                case 1:
                    this.label0.Text = "Measurement";
                    this.Show_Input(row++, "Locality", this.textBox5, this.datafile.locality);
                    this.Show_Input(row++, "Operator", this.textBox6, this.datafile.operator_string);
                    this.Show_Input(row++, "Note", this.textBox7, this.datafile.note);
                    this.Show_Input(row++, "Electrode distance [m]", this.textBox8, this.datafile.el_dist_x.ToString(this.cultureInfo));
                    this.Show_Choice(row++, "Pulse length [ms]", this.comboBox5, PulseLengths, this.datafile.pulse_length.ToString());
                    // A stored stacking of 0 is shown as "1", and the value stored when the page
                    // is left is the combo's selection, so it becomes 1.
                    this.Show_Choice(row++, "Stacking", this.comboBox7, Enumerable.Range(1, 10).Select(i => i.ToString()).ToArray(), Math.Max(this.datafile.stacking, 1).ToString());
                    // Offers 0 to 10 windows, matching the ten windows the store loop sets.
                    this.Show_Choice(row++, "IP windows (" + IP_WINDOW_LENGTH + " ms)", this.comboBox8, Enumerable.Range(0, 11).Select(i => i.ToString()).ToArray(), this.datafile.ip_windows_count.ToString());
                    this.Show_Choice(row++, "Measurement mode", this.comboBox9, MeasurementModes, MeasurementModes[this.datafile.measurement_mode_index_lim3]);
                    // the records' layout follows these two: fixed once data is stored
                    this.comboBox8.Enabled = this.comboBox9.Enabled = this.datafile.length <= DataEncoding.HEADER_LENGTH;
                    break;

                case 2:
                    this.label0.Text = "Connected cable";
                    // On failure go back to page 1; page_drawn is set to 0 so the nested call
                    // stores nothing, because storing page 2 would read textBox6 to textBox8,
                    // which still hold page 1's operator, note and distance, into the cable
                    // position.
                    if (!this.Identify_Cable())
                    {
                        this.page_displayed = 1;
                        this.page_drawn = 0;
                        Redraw_page();
                        // The nested call has drawn page 1 completely, so the rest of this draw
                        // must not run.
                        return;
                    }
                    this.Show_Text(row++, "Type " + this.connectedMC.type + ", " + this.connectedMC.count + " electrodes (" + this.connectedMC.count_L + " on L side)");
                    this.Show_Input(row++, "First electrode X [el]", this.textBox6, this.connectedMC.first_el_posX.ToString());
                    this.Show_Input(row++, "First electrode Y [el]", this.textBox7, this.connectedMC.first_el_posY.ToString());
                    this.Show_Input(row++, "Laying direction (0-135)", this.textBox8, this.connectedMC.laying_direction.ToString());
                    break;

                case 3:
                    {
                        this.label0.Text = "Cable position";
                        uint total, remain, points, points_remain;
                        // Only total and points are shown; the remaining counts are unused here.
                        this.Get_Measurements_And_Points_Count(out total, out remain, out points, out points_remain);
                        this.Show_Text(row++, this.connectedMC.count + " electrodes from X " + this.connectedMC.first_el_posX + ", Y " + this.connectedMC.first_el_posY);
                        this.Show_Text(row++, "Measured: " + total + " lines, " + points + " points");
                        this.Show_Text(row++, "Method: " + this.methodfile.datalines.Length + " lines");
                        break;
                    }

                case 4:
                    {
                        this.label0.Text = "Dummy electrodes (not connected)";
                        TextBox[] boxes = { this.textBox1, this.textBox2, this.textBox3, this.textBox4, this.textBox5, this.textBox6, this.textBox7, this.textBox8, this.textBox9 };
                        // Number of stored dummy electrodes from el_list_beginning on, at most 8;
                        // for example, with 3 stored and beginning 0, shown is 3.
                        int shown = Math.Min(this.datafile.Dummy_El_Count - this.el_list_beginning, 8);
                        // k runs to shown inclusive, so one more empty box follows the listed ones
                        // for a new entry (with 3 stored: boxes 1 to 3 filled, box 4 empty),
                        // unless Dummy_El_Count_Max is reached; at most 9 boxes, matching the
                        // array.
                        for (int k = 0; k <= shown && this.el_list_beginning + k < this.datafile.Dummy_El_Count_Max; k++)
                        {
                            string value = k < shown ? this.datafile.Get_Dummy_El_Name(this.cultureInfo, this.el_list_beginning + k) : "";
                            this.Show_Input(row++, "Electrode No.", boxes[k], value);
                        }
                        break;
                    }

                case 5:
                    this.label0.Text = "Resistance test of the electrodes";
                    // the STOP button and the battery, before the resistance test and the measuring
                    this.GetStatus();
                    this.Show_Text(row++, "Next: test the electrodes, Skip: go on without it");
                    this.button_skip.Visible = true;
                    break;

                case 6:
                    this.label0.Text = "Resistance test";
                    // 65535 in el_test_beginning marks the test as skipped, and the page then
                    // shows that instead of running Resistance_Test.
                    if (this.el_test_beginning == 65535)
                    {
                        this.Show_Text(row++, "Skipped");
                    }
                    else
                    {
                        this.Resistance_Test();
                    }
                    break;

                case 7:
                    this.label0.Text = "Infinite electrodes";
                    // The page has inputs for two electrodes: index 0 uses textBox1 and 2, any
                    // later index uses textBox3 and 4.
                    for (int k = 0; k < this.datafile.inf_el_count; k++)
                    {
                        this.Show_Input(row++, this.datafile.inf_el[k].name + " X [m]", k == 0 ? this.textBox1 : this.textBox3, this.datafile.inf_el[k].x.ToString(this.cultureInfo));
                        this.Show_Input(row++, this.datafile.inf_el[k].name + " Y [m]", k == 0 ? this.textBox2 : this.textBox4, this.datafile.inf_el[k].y.ToString(this.cultureInfo));
                    }
                    break;

                case 8:
                    this.label0.Text = "Sounding";
                    // Each box is given its own text, so what was typed stays across redraws; the
                    // two arrow buttons share the row, and row advances only with the second.
                    this.Show_Input(row, "Profile [m]", this.textBox3a, this.textBox3a.Text);
                    this.Place(this.button_left3, row, 255);
                    this.Place(this.button_right3, row++, 292);
                    this.Show_Input(row, "Station [m]", this.textBox4a, this.textBox4a.Text);
                    this.Place(this.button_left4, row, 255);
                    this.Place(this.button_right4, row++, 292);
                    this.Show_Input(row++, "Note", this.textBox5a, this.textBox5a.Text);
                    this.Show_Text(row, "Stations " + (this.ves_station_increasing ? "increasing" : "decreasing"));
                    this.Place(this.button_X, row++, 255);
                    break;

                case 9:
                    this.label0.Text = "Electrodes of method line " + (this.ves_method_line_number + 1);
                    // Thirteen electrode slots, indexed like DataEncoding.ElectrodeNames; only
                    // used ones get a row, and a NaN position shows as an empty box.
                    for (int k = 0; k < 13; k++)
                    {
                        if (!this.ves_el_used[k])
                        {
                            continue;
                        }
                        this.labeles_name_ves_el_pos[k].Text = DataEncoding.ElectrodeNames[k];
                        this.labeles_colour_ves_el_pos[k].Text = this.ves_el_colours[k];
                        this.textboxes_ves_el_pos[k].Text = double.IsNaN(this.ves_el_positions[k]) ? "" : this.ves_el_positions[k].ToString(this.cultureInfo);
                        // Rows here are 19 pixels apart instead of Place's 25, so all 13 slots fit
                        // below the heading.
                        int y = 56 + 19 * row++;
                        this.labeles_name_ves_el_pos[k].Location = new System.Drawing.Point(8, y);
                        this.textboxes_ves_el_pos[k].Location = new System.Drawing.Point(50, y);
                        this.labeles_colour_ves_el_pos[k].Location = new System.Drawing.Point(145, y);
                        this.labeles_name_ves_el_pos[k].Visible = this.textboxes_ves_el_pos[k].Visible = this.labeles_colour_ves_el_pos[k].Visible = true;
                    }
                    // Place rows 8 and 9 put the arrows at y 256 and 281 at x 255, to the right of
                    // the electrode column.
                    this.Place(this.button_up, 8, 255);
                    this.Place(this.button_down, 9, 255);
                    break;

                case 10:
                    this.label0.Text = "Ready to measure";
                    this.GetStatus();
                    // The GPS notice and Skip only appear when the data file type is the GPS multi
                    // set.
                    this.label_gps_missing.Visible = this.button_skip.Visible = this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set;
                    break;

                case 11:
                case 12:
                case 13:
                case 17:
                    // These measuring states share one drawing routine.
                    this.Measuring_Page();
                    break;

                case 14:
                    this.label0.Text = "Measurement stopped";
                    this.Show_Text(row++, "Next: go on measuring, Prev: exit");
                    break;

                case 16:
                    {
                        uint total, remain, points, points_remain;
                        this.Get_Measurements_And_Points_Count(out total, out remain, out points, out points_remain);
                        this.label0.Text = "Measurement finished";
                        this.Show_Text(row++, total + " lines, " + points + " points measured");
                        // Roll-along is offered while connectedMC still has points to measure,
                        // otherwise Finish.
                        this.button_next.Text = this.connectedMC.points_to_be_measured > 0 ? "Roll-along" : "Finish";
                        this.button_skip.Text = "Delete data";
                        // Delete data is offered only once at least one point has been measured.
                        this.button_skip.Visible = points != 0;
                        break;
                    }
            }
        }

        private void Place(Control control, int row, int x)
        {
            // Row 0 sits at y 56 and each row adds 25, so row 9 is at y 281.
            control.Location = new System.Drawing.Point(x, 56 + 25 * row);
            control.Visible = true;
        }

        private Label Prompt(int row)
        {
            Label[] prompts = { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6, this.label7, this.label8, this.label9, this.label10 };
            // row must be 0 to 9; any other value makes the array index throw.
            return prompts[row];
        }

        private void Show_Text(int row, string text)
        {
            Label prompt = this.Prompt(row);
            prompt.Text = text;
            // A plain text line takes the full width, since no input sits beside it.
            prompt.Width = 320;
            this.Place(prompt, row, 8);
        }

        private void Show_Input(int row, string text, Control input, string value)
        {
            Label prompt = this.Prompt(row);
            prompt.Text = text;
            // The prompt is narrowed to 150 so the input placed at x 160 does not overlap it.
            prompt.Width = 150;
            this.Place(prompt, row, 8);
            input.Text = value;
            this.Place(input, row, 160);
        }

        private void Show_Choice(int row, string text, ComboBox choice, string[] items, string value)
        {
            choice.Items.Clear();
            choice.Items.AddRange(items);
            // A value not in the list falls back to the first item; for example, a stored pulse
            // length of 300 shows "250" and is stored as 250 when the page is left.
            choice.SelectedItem = items.Contains(value) ? value : items[0];
            // Shown text comes from the selection, not from value, so the box never shows an item
            // the list lacks.
            this.Show_Input(row, text, choice, choice.SelectedItem.ToString());
        }

        /// <summary>
        /// What the user typed on a page goes to datafile or connectedMC.
        /// </summary>
        private void Store_Page_Inputs(int page)
        {
            double number;
            long whole;
            switch (page)
            {
                case 1:
                    this.datafile.locality = this.textBox5.Text;
                    this.datafile.operator_string = this.textBox6.Text;
                    this.datafile.note = this.textBox7.Text;
                    // Text that does not parse in cultureInfo leaves the old value, as in every
                    // TryParse below.
                    if (double.TryParse(this.textBox8.Text, NumberStyles.Float, this.cultureInfo, out number)) this.datafile.el_dist_x = number;
                    // length_x is derived only while it is 0, after el_dist_x was parsed above, so
                    // it uses the new distance.
                    if (this.datafile.length_x == 0)
                    {
                        // the profile the method's electrodes span
                        this.datafile.length_x = Enumerable.Range(0, this.methodfile.datalines.Length).SelectMany(l => this.methodfile.get_electrode_positions(l))
                            .Where(c => c < Methodfile.POSITION_TO_ENTER - 1).Select(Methodfile.Position_Metres).DefaultIfEmpty(0).Max() * this.datafile.el_dist_x;
                    }
                    // Show_Choice always leaves a selection, so SelectedItem is set when this
                    // runs.
                    this.datafile.pulse_length = int.Parse((string)this.comboBox5.SelectedItem);
                    this.datafile.stacking = int.Parse((string)this.comboBox7.SelectedItem);
                    // Same test that disables the two combos: once records follow the header,
                    // window count and mode keep their stored values.
                    if (this.datafile.length <= DataEncoding.HEADER_LENGTH)
                    {
                        this.datafile.ip_windows_count = this.comboBox8.SelectedIndex;
                        for (int w = 0; w < 10; w++) this.datafile.Set_IP_window_length(w, w < this.datafile.ip_windows_count ? IP_WINDOW_LENGTH : 0);
                        this.datafile.measurement_mode_index_lim3 = this.comboBox9.SelectedIndex;
                        this.datafile.measurement_mode = MeasurementModes[this.comboBox9.SelectedIndex];
                    }
                    // Called after all fields above are set, so the header holds the values just
                    // stored.
                    this.datafile.Encode_Header();
                    break;

                case 2:
                    if (long.TryParse(this.textBox6.Text, out whole)) this.connectedMC.first_el_posX = whole;
                    if (long.TryParse(this.textBox7.Text, out whole)) this.connectedMC.first_el_posY = whole;
                    // A laying direction outside 0 to 135 is ignored and the old one kept.
                    if (long.TryParse(this.textBox8.Text, out whole) && whole >= 0 && whole <= 135) this.connectedMC.laying_direction = (byte)whole;
                    break;

                case 4:
                    {
                        TextBox[] boxes = { this.textBox1, this.textBox2, this.textBox3, this.textBox4, this.textBox5, this.textBox6, this.textBox7, this.textBox8, this.textBox9 };
                        // Keeps the entries before the shown window, then appends each visible box
                        // that parses as a ushort; an emptied or invalid box drops that electrode,
                        // so with 5 stored and box 2 cleared, 4 remain.
                        var electrodes = this.datafile.dummy_electrodes.Take(Math.Min(this.el_list_beginning, this.datafile.Dummy_El_Count)).ToList();
                        foreach (TextBox box in boxes.Where(b => b.Visible))
                        {
                            ushort electrode;
                            // Entries past Dummy_El_Count_Max are dropped.
                            if (ushort.TryParse(box.Text, out electrode) && electrodes.Count < this.datafile.Dummy_El_Count_Max)
                            {
                                electrodes.Add(electrode);
                            }
                        }
                        this.datafile.dummy_count = electrodes.Count;
                        // Clearing first leaves zeros after the new entries, so no stale entries
                        // stay past dummy_count.
                        Array.Clear(this.datafile.dummy_electrodes, 0, this.datafile.dummy_electrodes.Length);
                        electrodes.CopyTo(this.datafile.dummy_electrodes);
                        this.datafile.Encode_Header();
                        break;
                    }

                case 7:
                    for (int k = 0; k < this.datafile.inf_el_count; k++)
                    {
                        if (double.TryParse((k == 0 ? this.textBox1 : this.textBox3).Text, NumberStyles.Float, this.cultureInfo, out number)) this.datafile.inf_el[k].x = number;
                        if (double.TryParse((k == 0 ? this.textBox2 : this.textBox4).Text, NumberStyles.Float, this.cultureInfo, out number)) this.datafile.inf_el[k].y = number;
                    }
                    this.datafile.Encode_Header();
                    break;

                case 8:
                    if (double.TryParse(this.textBox3a.Text, NumberStyles.Float, this.cultureInfo, out number)) this.datafile.profile0 = number;
                    if (double.TryParse(this.textBox4a.Text, NumberStyles.Float, this.cultureInfo, out number)) this.datafile.station0 = number;
                    // The note of this page goes to encoded_data.note, not to datafile.note of
                    // page 1.
                    this.datafile.encoded_data.note = this.textBox5a.Text;
                    this.datafile.Encode_Header();
                    break;

                case 9:
                    // Only used slots are read, and the positions stay in ves_el_positions without
                    // a header re-encode.
                    for (int k = 0; k < 13; k++)
                    {
                        if (this.ves_el_used[k] && double.TryParse(this.textboxes_ves_el_pos[k].Text, NumberStyles.Float, this.cultureInfo, out number))
                        {
                            this.ves_el_positions[k] = number;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads the connected cable from the instrument into connectedMC.
        /// </summary>
        private bool Identify_Cable()
        {
            byte[] buffer = new byte[64];
            // The request is the single command byte; the answer must echo it in byte 0, carry the
            // error code in byte 1 and the cable fields from byte 2.
            buffer[0] = CMD_IDENTIFY_CABLE;
            int size = 1;
            // A failed exchange or a wrong echo is reported and stops the measurement through
            // Error_Handler.
            if (!this.io_port.Transmit_Receive_repeated(ref buffer, ref size, buffer, 1, 2, 2250) || buffer[0] != CMD_IDENTIFY_CABLE)
            {
                Error_Handler("The ARES II connection failed (#21)");
                return false;
            }
            if (Error_Check(buffer[1]))
            {
                return false;
            }
            this.connectedMC.type = buffer[2];
            // Three 16-bit counts at offsets 3, 5 and 7, read with BitConverter.
            this.connectedMC.count = BitConverter.ToUInt16(buffer, 3);
            this.connectedMC.count_L = BitConverter.ToUInt16(buffer, 5);
            this.connectedMC.count_B1 = BitConverter.ToUInt16(buffer, 7);
            // Only the first identification sets the start position to X 1, Y 0; later ones keep
            // the position set by the user or by roll-along.
            if (this.first_cable_identification)
            {
                this.connectedMC.first_el_posX = 1;
                this.connectedMC.first_el_posY = 0;
                this.first_cable_identification = false;
            }
            this.Multicable_is_On = true;
            return true;
        }

        private void Close_this_Form()
        {
            this.form4_closing = true;
            this.Close();
        }

        private void Error_Handler(string message)
        {
            // The stop flag is set before the modal message box, so it is already set while the
            // box is open.
            this.measurement_to_be_stopped = true;
            MessageBox.Show(message, "Error");
        }

        /// <summary>
        /// True, after telling the user, when the instrument answered with an error code.
        /// </summary>
        private bool Error_Check(byte error_code)
        {
            if (error_code == (byte)Error_Code.ERR_NONE)
            {
                return false;
            }
            // Codes that Error_Code does not define are shown as their number.
            string name = Enum.IsDefined(typeof(Error_Code), error_code) ? ((Error_Code)error_code).ToString() : "error " + error_code;
            Error_Handler("The instrument reports " + name + ".");
            return true;
        }

        /// <summary>
        /// Asks the instrument for its state: the STOP button and the battery.
        /// </summary>
        private bool GetStatus()
        {
            byte[] buffer = new byte[64];
            buffer[0] = CMD_STATUS;
            int size = 1;
            if (!this.io_port.Transmit_Receive_repeated(ref buffer, ref size, buffer, 1, 2, 2250) || buffer[0] != CMD_STATUS)
            {
                // Unlike Identify_Cable, a failed exchange here returns false without a message or
                // stop flag.
                return false;
            }
            if (Error_Check(buffer[1]))
            {
                return false;
            }
            // Byte 2 non-zero means STOP was pushed; the two battery readings are 16-bit values at
            // offsets 3 and 5.
            this.stop_pushed = buffer[2] != 0;
            this.batt_status_offpulse = BitConverter.ToUInt16(buffer, 3);
            this.batt_status_pulse = BitConverter.ToUInt16(buffer, 5);
            return true;
        }

        /// <summary>
        /// Roll-along: the cable moves on by half its length.
        /// </summary>
        private void MC_Roll_Increase_Pos()
        {
            // Integer half of the cable's electrode count: with 24 or 25 electrodes the first
            // electrode moves on by 12.
            this.connectedMC.first_el_posX += this.connectedMC.count / 2;
        }

        /// <summary>
        /// Writes the data file; false, after telling the user, when it cannot be written.
        /// </summary>
        private bool Save_Data_File()
        {
            try
            {
                // The whole datafile, header and records, replaces any file already at
                // dataFileName.
                File.WriteAllBytes(this.dataFileName, this.datafile.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot save the data file " + this.dataFileName + ": " + ex.Message);
                return false;
            }
        }
    }
}
