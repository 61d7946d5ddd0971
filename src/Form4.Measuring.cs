/*
 * Runs the measuring side of the form: resistance tests of electrode blocks and measurements of
 * method lines over the instrument link, with each result appended to the data file and the result
 * views redrawn. Each exchange builds a fixed-layout request, sends it through io_port, checks the
 * echoed command byte and the error byte, then reads values out of the reply at fixed offsets.
 * Lines_To_Measure compares method-line position codes with those that Measured_Lines collects
 * from the file, and Measuring_Page passes the lines it picks to Measure_Line. Each stored line is
 * pushed onto hist_data_offsets before Display_Meas_Results rebuilds the tables and graphs from
 * every data line. Many methods here decode records into the shared datafile.encoded_data, so its
 * content holds only until the next decode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace ARESII_Data_Transfer
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Command bytes of the two instrument requests; each reply must echo its command in byte 0
        /// or the exchange counts as a failed connection.
        /// </summary>
        private const byte CMD_RESISTANCE_TEST = 0x13, CMD_MEASURE = 0x15;
        /// <summary>
        /// X position in millimetres sent for unused electrode slots of a measure request.
        /// </summary>
        private const int FAR_AWAY = int.MaxValue;
        /// <summary>
        /// Used for every number written here, so text values always carry a '.' decimal point
        /// whatever the user's culture.
        /// </summary>
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        // resistances [ohm] of the 13 slots of the last resistance test command
        private float[] last_resistances = new float[13];

        /// <summary>
        /// Switches up to 13 electrodes of the cable (0xFFFF none) for the resistance test and
        /// reads their resistances into last_resistances.
        /// </summary>
        private bool Switch_electrodes_for_res_test(ushort[] electrodes, byte[] states)
        {
            // Request layout: byte 0 command, bytes 1..26 the 13 electrode numbers as 2-byte
            // values, bytes 27..39 the 13 states, 40 bytes sent in all; the same buffer receives
            // the reply.
            byte[] buffer = new byte[64];
            buffer[0] = CMD_RESISTANCE_TEST;
            for (int k = 0; k < 13; k++)
            {
                BitConverter.GetBytes(electrodes[k]).CopyTo(buffer, 1 + 2 * k);
                buffer[27 + k] = states[k];
            }
            int size = 40;
            // A reply that does not start with the resistance command is treated like a
            // transmission failure.
            if (!this.io_port.Transmit_Receive_repeated(ref buffer, ref size, buffer, 40, 2, 3250) || buffer[0] != CMD_RESISTANCE_TEST)
            {
                Error_Handler("The ARES II connection failed (#23)");
                return false;
            }
            // Byte 1 of the reply is the instrument's error code; Error_Check decides whether it
            // stops the test.
            if (Error_Check(buffer[1]))
            {
                return false;
            }
            // Reply bytes 2..53 hold one 4-byte float per slot, in the same slot order as the
            // request, so slot k's resistance belongs to electrodes[k].
            for (int k = 0; k < 13; k++)
            {
                this.last_resistances[k] = BitConverter.ToSingle(buffer, 2 + 4 * k);
            }
            return true;
        }

        /// <summary>
        /// Page 6: the resistances of the next block of up to 100 electrodes of the cable, for the
        /// resistance line that page 7 stores. Next is hidden when the test fails.
        /// </summary>
        private void Resistance_Test()
        {
            // At most 100 electrodes are tested per call, starting after el_test_beginning; e.g. a
            // 120-electrode cable with el_test_beginning 100 gives count 20. A count of zero or
            // less leaves an empty result array and sends nothing.
            int count = Math.Min(100, this.connectedMC.count - this.el_test_beginning);
            string[] resistances = new string[Math.Max(count, 0)];
            // Electrodes are switched in blocks of 13, the slot count of one request: count 20
            // gives a block at first 0 (electrodes 101-113) and one at first 13 (114-120).
            for (int first = 0; first < count; first += 13)
            {
                ushort[] electrodes = new ushort[13];
                byte[] states = new byte[13];
                for (int k = 0; k < 13; k++)
                {
                    // Slots past the end of the last block get electrode 0xFFFF and state 0; in
                    // the example above, slots 7 to 12 of the second block.
                    bool in_block = first + k < count;
                    // Electrode numbers sent are 1-based, hence the + 1.
                    electrodes[k] = in_block ? (ushort)(this.el_test_beginning + first + k + 1) : ushort.MaxValue;
                    states[k] = (byte)(in_block ? 1 : 0);
                }
                this.label0a.Text = "Electrodes " + (this.el_test_beginning + first + 1) + " - " + (this.el_test_beginning + Math.Min(first + 13, count));
                this.label0a.Visible = true;
                // Lets the label repaint before the blocking exchange.
                Application.DoEvents();
                // A failed block aborts the whole test: nothing is stored and Next is hidden, so
                // page 7 cannot take a partial resistance line.
                if (!this.Switch_electrodes_for_res_test(electrodes, states))
                {
                    this.button_next.Visible = false;
                    return;
                }
                for (int k = 0; k < 13 && first + k < count; k++)
                {
                    // A NaN resistance shows as "-"; others are rounded to whole ohms.
                    resistances[first + k] = float.IsNaN(this.last_resistances[k]) ? "-" : this.last_resistances[k].ToString("0", Invariant);
                }
            }
            this.datafile.encoded_resistances.str_resistance = resistances;
            // Records which block the stored resistances belong to.
            this.el_test_beginning_old = this.el_test_beginning;
            // ten electrodes a row
            for (int row = 0; row * 10 < count && row < 10; row++)
            {
                // Row labels are the 1-based number of the row's first electrode; with count 20,
                // rows 0 and 1 show electrodes 101-110 and 111-120.
                this.Show_Text(row, (this.el_test_beginning + row * 10 + 1) + ": " + string.Join(" ", resistances.Skip(row * 10).Take(10)));
            }
        }

        /// <summary>
        /// The electrode positions [mm] of a method line as the instrument is told them, and the
        /// position codes stored with the data: electrode numbers on the cable, or metres.
        /// </summary>
        private bool Line_Positions(int line, int[] x_mm, int[] y_mm, uint[] codes)
        {
            // One position code per slot, 13 slots; all three output arrays must hold 13 entries.
            uint[] method = this.methodfile.get_electrode_positions(line);
            // In UDS 3D and GPS multi sets positions are metres; in other layouts they are
            // electrode numbers along the cable.
            bool metres = this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_UDS_3D_set || this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set;
            long first = this.connectedMC.first_el_posX;
            // A false return leaves the arrays only partly filled, so callers must not use them
            // then.
            for (int k = 0; k < 13; k++)
            {
                // y is reset in every slot, so reused arrays carry no value from an earlier line.
                y_mm[k] = 0;
                if (method[k] == Methodfile.POSITION_UNUSED)
                {
                    // Unused slots are kept out of the checks below and sent as the far-away
                    // position.
                    x_mm[k] = FAR_AWAY;
                    codes[k] = Methodfile.POSITION_UNUSED;
                    continue;
                }
                // Positions entered by hand, and every position of a VES file, come from
                // ves_el_positions; the rest are converted from the method code. A NaN there
                // (still not entered, for example) rejects the line.
                double value = method[k] == Methodfile.POSITION_TO_ENTER || this.datafile.fileType_Code == (int)File_Type.type_VES ? this.ves_el_positions[k] : Methodfile.Position_Metres(method[k]);
                if (double.IsNaN(value))
                {
                    return false;
                }
                if (!metres)
                {
                    // electrode numbers of the profile: on the cable and not a dummy electrode
                    if (value < first || value > first + this.connectedMC.count - 1 || this.datafile.dummy_electrodes.Take(this.datafile.Dummy_El_Count).Contains((ushort)value))
                    {
                        return false;
                    }
                    // Every electrode of an [el] line gets the profile's y: first_el_posY times
                    // the y electrode distance, in millimetres.
                    y_mm[k] = (int)Math.Round(this.connectedMC.first_el_posY * this.datafile.el_dist_y * 1000);
                }
                // The stored code is parsed from the invariant text of the value, so it matches
                // codes parsed from text elsewhere.
                codes[k] = Methodfile.Parse_Position(value.ToString(Invariant), Invariant);
                // Metres become millimetres directly; electrode numbers are scaled by the x
                // electrode distance first, e.g. electrode 12 at 5 m spacing gives 60000 mm.
                x_mm[k] = (int)Math.Round(value * (metres ? 1000 : this.datafile.el_dist_x * 1000));
            }
            return true;
        }

        /// <summary>
        /// Array code of a method line: the array, and its receivers (receiver 0, or the channel,
        /// for a 1 channel line).
        /// </summary>
        private ushort Line_Array(int line)
        {
            // Bits 0x10 through 0x2000 (16 << r for r = 0..9) mark the receivers; the bits below
            // 16 are kept as the method gives them.
            int code = this.methodfile.get_data_line_array(line);
            // A code without any receiver bit is a 1-channel line and gets exactly one receiver
            // bit added.
            if ((code & 0x3FF0) == 0)
            {
                int channel = this.datafile.fileType_Code == (int)File_Type.type_VES ? this.methodfile_channel(line) : 0;
                // E.g. channel 2 of a VES line adds 16 << 2 = 64; other file types always use
                // receiver 0 (bit 16).
                code |= 16 << channel;
            }
            return (ushort)code;
        }

        private int methodfile_channel(int line)
        {
            // The channel is the sixth tab-separated cell of the method line's text; a missing or
            // non-numeric cell gives channel 0.
            string[] cells = this.methodfile.datalines[line].text.Split('\t');
            int channel;
            return cells.Length > 5 && int.TryParse(cells[5], out channel) ? channel : 0;
        }

        /// <summary>
        /// Offsets of the file's data lines (their first versions) in file order; encoded_data
        /// holds the line as each is yielded.
        /// </summary>
        private IEnumerable<int> Data_Lines()
        {
            int serie;
            // Walks the records from just after the header; the yielded offsets are file offsets
            // usable with ReadDataLine.
            for (int p = DataEncoding.HEADER_LENGTH; p < this.datafile.length; )
            {
                // The record's length is taken before yielding, so callers may decode other
                // records into encoded_data between steps without breaking the walk.
                int length = this.datafile.DecodeNextDataLine(p, out serie, this.cultureInfo, 0, false, true);
                // A zero length means no further decodable record, which ends the sequence early
                // even before datafile.length.
                if (length == 0)
                {
                    yield break;
                }
                // Records without receivers are stepped over and not yielded.
                if (this.datafile.encoded_data.receivers_count != 0)
                {
                    yield return p;
                }
                p += length;
            }
        }

        /// <summary>
        /// The position codes of the data lines already in the file.
        /// </summary>
        private HashSet<string> Measured_Lines()
        {
            // A set, so a line measured several times yields one key.
            var measured = new HashSet<string>();
            foreach (int line in this.Data_Lines())
            {
                // The key is the 13 position codes joined with commas, the same form
                // Lines_To_Measure builds from a method line's codes.
                measured.Add(string.Join(",", this.datafile.encoded_data.x_pos));
            }
            return measured;
        }

        /// <summary>
        /// Measures a method line and stores it; false when the measurement was stopped or
        /// failed.
        /// </summary>
        private bool Measure_Line(int line)
        {
            int[] x_mm = new int[13], y_mm = new int[13];
            uint[] codes = new uint[13];
            // A line whose positions cannot be sent at this cable position is skipped, and true is
            // returned so the caller's loop goes on to the next line.
            if (!this.Line_Positions(line, x_mm, y_mm, codes))
            {
                return true;
            }
            ushort array = this.Line_Array(line);
            // Request layout: 0 command, 1-2 array code, 3 stacking (at least 1), 4 IP window
            // count, 5-6 pulse length, 7-8 first IP window length, 9..60 the 13 x values and
            // 61..112 the 13 y values, 4 bytes each, in millimetres; 113 bytes in all.
            byte[] request = new byte[113];
            request[0] = CMD_MEASURE;
            BitConverter.GetBytes(array).CopyTo(request, 1);
            request[3] = (byte)Math.Max(this.datafile.stacking, 1);
            request[4] = (byte)this.datafile.ip_windows_count;
            BitConverter.GetBytes((ushort)this.datafile.pulse_length).CopyTo(request, 5);
            BitConverter.GetBytes((ushort)this.datafile.Get_IP_window_length(0)).CopyTo(request, 7);
            for (int k = 0; k < 13; k++)
            {
                BitConverter.GetBytes(x_mm[k]).CopyTo(request, 9 + 4 * k);
                BitConverter.GetBytes(y_mm[k]).CopyTo(request, 61 + 4 * k);
            }
            byte[] reply = new byte[64];
            int size = request.Length;
            // Unlike the resistance test, request and reply here are separate buffers.
            if (!this.io_port.Transmit_Receive_repeated(ref reply, ref size, request, request.Length, 2, 10000) || reply[0] != CMD_MEASURE)
            {
                Error_Handler("The ARES II connection failed (#24)");
                return false;
            }
            // A stop requested from the PC is not an error: it sets the stop flag that
            // Measuring_Page checks, and returns false so its loop ends.
            if (reply[1] == (byte)Error_Code.ERR_STOPPED_BY_PC)
            {
                this.measurement_to_be_stopped = true;
                return false;
            }
            if (Error_Check(reply[1]))
            {
                return false;
            }

            // The record header is filled in from the line's own data before the values are read,
            // since the record is encoded and appended before any values are stored.
            Tmeas_data d = this.datafile.encoded_data;
            d.meas_set_No = 0;
            d.array_code = array;
            codes.CopyTo(d.x_pos, 0);
            // Only UDS 2D sets store a y position, the profile's first_el_posY as a position code;
            // all others mark y unused.
            for (int k = 0; k < 13; k++) d.y_pos[k] = this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_UDS_2D_set ? Methodfile.Parse_Position(this.connectedMC.first_el_posY.ToString(), Invariant) : Methodfile.POSITION_UNUSED;
            d.dy = this.datafile.profile0;
            d.dx = this.datafile.station0;
            // Counts the receiver bits of the array code; each receiver has one block in the
            // reply.
            int receivers = Enumerable.Range(0, 10).Count(r => (array & (16 << r)) != 0);
            // Each receiver block is 17 bytes plus 4 per IP window, and latitude and longitude
            // follow the last block as 8-byte doubles; e.g. one receiver with 2 windows puts
            // latitude at 2 + 25 = 27 and longitude at 35.
            int p = 2 + receivers * (17 + 4 * this.datafile.ip_windows_count);
            double lat = BitConverter.ToDouble(reply, p), lon = BitConverter.ToDouble(reply, p + 8);
            // Coordinates are kept only for VES and GPS files and only when the instrument sent a
            // latitude; otherwise both stay empty.
            bool gps = !double.IsNaN(lat) && (this.datafile.fileType_Code == (int)File_Type.type_VES || this.datafile.fileType_Code == (int)File_Type.type_GPS);
            d.lat = gps ? lat.ToString("0.000000", Invariant) : "";
            d.lon = gps ? lon.ToString("0.000000", Invariant) : "";
            this.datafile.encoded_data = d;
            // The file's old length is where the new record starts, so it becomes the line's
            // offset for storing values and for the history.
            int offset = this.datafile.length;
            byte[] record = this.datafile.Encode_Data_Line();
            this.datafile.AppendData(record, 0, record.Length);
            p = 2;
            for (int order = 0; order < receivers; order++)
            {
                // The receiver index comes from the reply, so values land in the right receiver
                // slot whatever order the instrument sends the blocks in; order keeps that
                // sequence for storing.
                int r = reply[p];
                d.u[r] = BitConverter.ToSingle(reply, p + 1);
                d.i[r] = BitConverter.ToSingle(reply, p + 5);
                d.u_out[r] = BitConverter.ToSingle(reply, p + 9);
                d.u_error[r] = BitConverter.ToSingle(reply, p + 13);
                // Resistivity is left NaN and potential and IP errors zero here; none of them is
                // read from the reply.
                d.r[r] = float.NaN;
                d.u_pot[r] = 0;
                for (int w = 0; w < this.datafile.ip_windows_count; w++)
                {
                    d.ip[r, w] = BitConverter.ToSingle(reply, p + 17 + 4 * w);
                    d.ip_error[r, w] = 0;
                }
                p += 17 + 4 * this.datafile.ip_windows_count;
                // Stores one receiver's values into the record at offset, identified by its bit 16
                // << r.
                this.datafile.Store_MeasVal_To_DFlash_Or_Mem((uint)offset, (ushort)(16 << r), order, true, false);
            }
            // Shifts the history one place, dropping the oldest entry, and puts the new line's
            // offset first.
            Array.Copy(this.hist_data_offsets, 0, this.hist_data_offsets, 1, this.hist_data_offsets.Length - 1);
            this.hist_data_offsets[0] = (uint)offset;
            this.connectedMC.measurements_measured++;
            this.connectedMC.points_measured += receivers;
            this.Display_Meas_Results();
            return true;
        }

        /// <summary>
        /// Lines of the method for the file's measurement mode.
        /// </summary>
        private IEnumerable<int> Method_Lines()
        {
            // Only method lines whose type equals the file's measurement mode are measured.
            return Enumerable.Range(0, this.methodfile.datalines.Length).Where(l => this.methodfile.datalines[l].type == this.datafile.measurement_mode_index_lim3);
        }

        /// <summary>
        /// Method lines that the file still lacks: on the cable and not measured, or off it where
        /// a later cable position (each roll-along moves it by half its length) reaches them.
        /// </summary>
        private List<int> Lines_To_Measure()
        {
            // Lines that fit the current cable are checked against the file by their position-code
            // key.
            HashSet<string> measured = this.Measured_Lines();
            // A roll-along is taken as half the electrode count: 48 electrodes give a step of 24,
            // 49 also give 24.
            long first = this.connectedMC.first_el_posX, step = this.connectedMC.count / 2;
            var lines = new List<int>();
            foreach (int line in this.Method_Lines())
            {
                int[] x_mm = new int[13], y_mm = new int[13];
                uint[] codes = new uint[13];
                if (this.Line_Positions(line, x_mm, y_mm, codes))
                {
                    if (!measured.Contains(string.Join(",", codes))) lines.Add(line);
                    continue;
                }
                // Lines that fail Line_Positions (off the cable, on a dummy electrode or not yet
                // positioned) land here; their electrode positions are read from the method codes
                // below POSITION_UNUSED.
                double[] x = this.methodfile.get_electrode_positions(line).Where(c => c < Methodfile.POSITION_UNUSED).Select(Methodfile.Position_Metres).ToArray();
                // the last cable position that starts at or before the line's first electrode
                long rolls = step > 0 && x.Length != 0 ? (long)Math.Floor((x.Min() - first) / step) : 0;
                // The line is kept when a cable moved forward at least once reaches its highest
                // electrode: in the example, 1 + 24 + 48 - 1 = 72, so a line up to 72 is kept.
                // Lines starting before the next cable position are never kept.
                if (rolls >= 1 && x.Max() <= first + rolls * step + this.connectedMC.count - 1)
                {
                    lines.Add(line);
                }
            }
            return lines;
        }

        /// <summary>
        /// Pages 11, 12, 13 (measuring) and 17 (delete mode): the results views; the measuring
        /// pages measure.
        /// </summary>
        private void Measuring_Page()
        {
            this.panel_Val_and_Edit.Visible = true;
            this.panel_Info_and_Mpos.Visible = true;
            this.panel_Zone.Visible = true;
            this.panel_Layer.Visible = this.panel_VES.Visible = this.panel_Hist.Visible = true;
            // Prev or Edit while measuring hides the history's switch
            this.button_hist.Visible = true;
            this.label0a.Visible = true;
            // A maximum not above the minimum means the layer graph's x scale is still unset.
            if (this.graph_layer.GraphPane.XAxis.Scale.Max <= this.graph_layer.GraphPane.XAxis.Scale.Min)
            {
                // the profile length is known once page 1 is left
                this.graph_layer.GraphPane.XAxis.Scale.Max = this.datafile.length_x;
            }
            if (this.page_displayed == 17)
            {
                this.label0.Text = "Delete mode: click a point";
                this.button_prev.Text = "Delete";
                // Delete mode only shows the results, with the selected point's receivers marked,
                // and measures nothing.
                this.Display_Meas_Results(this.point_to_be_deleted.array);
                return;
            }
            this.button_prev.Text = "< Prev";
            this.button_STOP.Visible = true;
            this.button_skip.Text = "Edit";
            // Edit is offered only on page 12.
            this.button_skip.Visible = this.page_displayed == 12;
            this.measurement_to_be_stopped = false;
            // After more than 100 measurements the ADC is recalibrated first; a failed calibration
            // leads to page 14 without measuring.
            if (this.measurements_after_calibration > 100 && !this.ADC_Calibration())
            {
                this.page_displayed = 14;
                Redraw_page();
                return;
            }
            // Reached whether or not calibration ran, so the count restarts on every entry to a
            // measuring page.
            this.measurements_after_calibration = 0;

            if (this.page_displayed == 11)
            {
                this.label0.Text = "Measuring the sounding position";
                // The file length before the sounding is kept, so a failed sounding can be cut off
                // the file below, and Prev can measure it again.
                this.ves_old_datafile_length = (uint)this.datafile.length;
                if (!this.Measure_Line(this.ves_method_line_number))
                {
                    // Truncating to the saved length removes whatever record the failed
                    // measurement appended.
                    this.datafile.length = (int)this.ves_old_datafile_length;
                    this.page_displayed = 14;
                    Redraw_page();
                    return;
                }
                this.label0.Text = "Measured: Next stores it, Prev measures it again";
                this.button_STOP.Visible = false;
                return;
            }

            this.label0.Text = "Measuring";
            // Page 13 measures every line of the measurement mode again; pages 11's sibling page
            // 12 measures only what the file still lacks.
            List<int> lines = this.page_displayed == 13 ? this.Method_Lines().ToList() : this.Lines_To_Measure();
            foreach (int line in lines)
            {
                this.label0a.Text = "Line " + (line + 1) + " of " + this.methodfile.datalines.Length;
                // A failed or PC-stopped measurement ends the run; the lines measured so far stay
                // in the file.
                if (!this.Measure_Line(line))
                {
                    break;
                }
                this.measurements_after_calibration++;
                // Lets Stop, Edit and closing the form act between lines; without it the flags
                // checked next could not change during the run.
                Application.DoEvents();
                if (this.measurement_to_be_stopped || this.editing_mode || this.form4_closing || this.IsDisposed)
                {
                    break;
                }
            }
            // A form disposed during DoEvents must not be touched further.
            if (this.IsDisposed)
            {
                return;
            }
            // Saved on every way out of the loop, so stopped, edited and finished runs all keep
            // their data.
            this.Save_Data_File();
            if (this.editing_mode)
            {
                this.page_displayed = 17;
                Redraw_page();
                return;
            }
            if (this.measurement_to_be_stopped)
            {
                this.page_displayed = 14;
                Redraw_page();
                return;
            }
            // Page 13 stays as it is after its run, without the finished state.
            if (this.page_displayed == 13)
            {
                return;
            }

            // all measured: the results stay for Export until Prev ends the measurement or Edit
            // opens delete mode
            this.measurement_finished = true;
            // Recounted after the run; lines that become measurable only after a roll-along are
            // still counted.
            this.connectedMC.points_to_be_measured = this.Lines_To_Measure().Count;
            this.label0.Text = "Measurement finished: Next exports, Prev ends";
            this.label0.Visible = true;
            this.button_STOP.Visible = false;
            this.button_next.Text = "Export";
            // Keeps the results on screen, polling about every 20 ms, until Prev (stop), Edit or
            // closing the form ends the wait.
            while (!this.measurement_to_be_stopped && !this.editing_mode && !this.form4_closing && !this.IsDisposed)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            if (this.IsDisposed || this.form4_closing)
            {
                return;
            }
            // Set so the measurement counts as ended; editing goes to delete mode (17), otherwise
            // to page 16.
            this.measurement_to_be_stopped = true;
            this.page_displayed = this.editing_mode ? 17 : 16;
            Redraw_page();
        }

        /// <summary>
        /// The data record at offset (or the first after it): offset moves to it, next_offset
        /// after it, and measured_arrays has the bits (16 &lt;&lt; r) of its receivers measured with
        /// an order below max_order.
        /// </summary>
        private void FindMeasPoints(ref uint offset, out uint next_offset, int max_order, out ushort measured_arrays)
        {
            int serie;
            measured_arrays = 0;
            for (int p = (int)offset; p < this.datafile.length; )
            {
                // A positive length means a data record starts at p; the search then ends there.
                int length = this.datafile.ReadDataLine(p, this.cultureInfo, false, true);
                if (length > 0)
                {
                    offset = (uint)p;
                    next_offset = (uint)(p + length);
                    // E.g. receivers 0 and 2 in the array with orders 0 and 1, and max_order 1,
                    // give measured_arrays 16 (receiver 0 only).
                    for (int r = 0; r < 10; r++)
                    {
                        if ((this.datafile.encoded_data.array_code & (16 << r)) != 0 && this.datafile.encoded_data.measured_order[r] < max_order)
                        {
                            measured_arrays |= (ushort)(16 << r);
                        }
                    }
                    return;
                }
                // Non-data records are stepped over by their decoded length; a zero length ends
                // the search.
                length = this.datafile.DecodeNextDataLine(p, out serie, this.cultureInfo, 0, false, true);
                if (length == 0)
                {
                    break;
                }
                p += length;
            }
            // With no record found, both offsets equal the file length and measured_arrays stays
            // 0.
            offset = (uint)this.datafile.length;
            next_offset = offset;
        }

        private void Display_Meas_Results()
        {
            // Array 0 marks no receiver.
            this.Display_Meas_Results(0);
        }

        /// <summary>
        /// A measured point as the views show it.
        /// </summary>
        private struct Shown_Point
        {
            /// <summary>
            /// Offset of the newest version of the record; with receiver it identifies the point in
            /// graph tags.
            /// </summary>
            public int offset;
            public int receiver;
            /// <summary>
            /// Mean of the point's electrode positions in metres.
            /// </summary>
            public double position;
            /// <summary>
            /// Distance between its outermost electrodes in metres.
            /// </summary>
            public double spacing;
            public double resistivity;
        }

        /// <summary>
        /// The results: the values and IP of the newest (or, in delete mode, the selected) line,
        /// the history, and the layer, VES and zone graphs; array marks the selected receiver.
        /// </summary>
        private void Display_Meas_Results(ushort array)
        {
            // every point of the file, newest versions
            var points = new List<Shown_Point>();
            foreach (int line in this.Data_Lines())
            {
                // Values come from the newest version of each line, so remeasured or edited lines
                // show once, with their latest values.
                int newest = this.datafile.Newest_Version(line);
                this.datafile.ReadDataLine(newest, this.cultureInfo, false, false);
                Tmeas_data d = this.datafile.encoded_data;
                for (int r = 0; r < 10; r++)
                {
                    if (!d.used_receivers[r]) continue;
                    // A receiver's electrodes are the first two slots plus slots r + 2 and r + 3,
                    // unused ones dropped; e.g. 0, 30, 10 and 20 m give position 15 m and spacing
                    // 30 m.
                    double[] x = new[] { d.x_pos[0], d.x_pos[1], d.x_pos[r + 2], d.x_pos[r + 3] }.Where(c => c != Methodfile.POSITION_UNUSED).Select(c => this.Metres(c)).ToArray();
                    points.Add(new Shown_Point { offset = newest, receiver = r, position = x.Average(), spacing = x.Max() - x.Min(), resistivity = d.r[r] });
                }
            }

            // the line shown in the tables
            uint shown = this.editing_mode && this.point_to_be_deleted.any_is_selected ? (uint)this.point_to_be_deleted.datafile_offset : this.hist_data_offsets[0];
            Label[][] columns = { this.labels_val_rec_label, this.labels_val_column_1, this.labels_val_column_2, this.labels_val_column_3 };
            // All table labels are hidden and IP texts cleared first, so rows of a line with fewer
            // receivers do not keep old values.
            foreach (Label[] column in columns) foreach (Label label in column) label.Visible = false;
            foreach (Label label in this.labels_ip_column_all.Concat(this.labels_ipd_column_all).Concat(this.labels_ip_rec_labels)) label.Text = "";
            if (shown != 0 && this.datafile.ReadDataLine((int)shown, this.cultureInfo, false, true) > 0)
            {
                Tmeas_data d = this.datafile.encoded_data;
                this.label0a.Text = d.array + ": " + string.Join(" ", Enumerable.Range(0, 13).Where(k => d.x_pos[k] != Methodfile.POSITION_UNUSED).Select(k => d.el_names[k] + " " + d.x_str[k]));
                int windows = this.datafile.ip_windows_count;
                // The first shown IP window is clamped to the existing windows and rounded down to
                // an even index, so windows are shown in pairs: with 5 windows, index 3 becomes 2
                // and index 4 stays 4.
                this.displayed_ip_window = Math.Max(0, Math.Min(this.displayed_ip_window, windows - 1)) / 2 * 2;
                this.label_ip0.Text = windows == 0 ? "No IP windows" : "IP" + (this.displayed_ip_window + 1) + (this.displayed_ip_window + 1 < windows ? ", IP" + (this.displayed_ip_window + 2) : "") + " [%] / dev";
                // Rows are packed: only receivers in the array get a row, so row can differ from
                // r.
                int row = 0;
                for (int r = 0; r < 10; r++)
                {
                    if ((d.array_code & (16 << r)) == 0) continue;
                    // A deleted receiver keeps its row but shows "deleted" and no values.
                    bool deleted = d.measured_order[r] == DataEncoding.ORDER_DELETED;
                    this.Place(this.labels_val_rec_label[row], row, 8);
                    this.labels_val_rec_label[row].Text = "R" + (r + 1);
                    this.labels_val_rec_label[row].ForeColor = (array & (16 << r)) != 0 ? Color.Red : Color.Black;
                    this.Set_Value(this.labels_val_column_1[row], row, 45, deleted ? "deleted" : d.u[r].ToString("0.000", Invariant) + " mV");
                    this.Set_Value(this.labels_val_column_2[row], row, 128, deleted ? "" : d.i[r].ToString("0.000", Invariant) + " mA");
                    this.Set_Value(this.labels_val_column_3[row], row, 210, deleted ? "" : d.r[r].ToString("0.0", Invariant) + " Ohmm " + d.u_error[r].ToString("0.0", Invariant) + "%");
                    // The receiver label is set for both IP columns; the second column's labels
                    // sit 10 places later.
                    this.labels_ip_rec_labels[row].Text = this.labels_ip_rec_labels[row + 10].Text = "R" + (r + 1);
                    for (int c = 0; c < 2; c++)
                    {
                        int w = this.displayed_ip_window + c;
                        if (w >= windows) continue;
                        this.labels_ip_column_all[row + 10 * c].Text = d.ip[r, w].ToString("0.00", Invariant);
                        this.labels_ipd_column_all[row + 10 * c].Text = d.ip_error[r, w].ToString("0.0", Invariant);
                    }
                    row++;
                }
                // The single-channel labels show the first receiver of the array, or receiver 0
                // when the code has no receiver bit.
                int first = Enumerable.Range(0, 10).FirstOrDefault(r => (d.array_code & (16 << r)) != 0);
                this.label_Current_1ch.Text = "I = " + d.i[first].ToString("0.000", Invariant) + " mA";
                this.label_Potent_1ch.Text = "U = " + d.u[first].ToString("0.000", Invariant) + " mV";
                this.label_AppRes_1ch.Text = "Apparent resistivity = " + d.r[first].ToString("0.00", Invariant) + " Ohmm";
                this.label_Dev_1ch.Text = "Deviation = " + d.u_error[first].ToString("0.0", Invariant) + " %";
                this.label_Uout_1ch.Text = "Uout = " + d.u_out[first].ToString("0.0", Invariant) + " V";
                this.label_SP_1ch.Text = "EP = " + d.u_pot[first] + " mV";
                for (int k = 0; k < 13; k++) this.labels_pos[k].Text = d.x_pos[k] == Methodfile.POSITION_UNUSED ? "" : d.el_names[k] + ": " + d.x_str[k];
            }
            foreach (Label label in new[] { this.label_Current_1ch, this.label_Potent_1ch, this.label_AppRes_1ch, this.label_Dev_1ch, this.label_Uout_1ch, this.label_SP_1ch }) label.Visible = true;
            uint total, remain, measured_points, points_remain;
            this.Get_Measurements_And_Points_Count(out total, out remain, out measured_points, out points_remain);
            this.labels_stat[0].Text = "Lines: " + total;
            this.labels_stat[1].Text = "Points: " + measured_points;
            this.labels_stat[2].Text = "Battery: " + (this.batt_status_offpulse / 1000.0).ToString("0.0", Invariant) + " V";

            // history: the newest lines, newest first
            var history = this.hist_data_offsets.TakeWhile(o => o != 0).Take(10).ToList();
            this.graph_hist.Visible = this.hist_displayed_graph != 1;
            this.panel_hist_bottom.Visible = this.hist_displayed_graph == 1;
            this.button_hist.Text = this.hist_displayed_graph == 1 ? "->History-graph" : "->History-text";
            this.graph_hist.GraphPane.CurveList.Clear();
            for (int k = 0; k < 10; k++)
            {
                this.labels_hist_rec_labels[k].Text = this.labels_hist_column_1[k].Text = this.labels_hist_column_2[k].Text = this.labels_hist_column_3[k].Text = this.labels_hist_column_4[k].Text = "";
            }
            for (int k = 0; k < history.Count; k++)
            {
                // History offsets are mapped to their newest version so they match the points'
                // offsets.
                foreach (Shown_Point point in points.Where(pt => pt.offset == this.datafile.Newest_Version((int)history[k])))
                {
                    // History entry k is drawn at x = k * 10, newest at the left; one curve per
                    // receiver.
                    this.Curve(this.graph_hist, point.receiver.ToString(), Mark_colors[point.receiver]).AddPoint(new PointPair(k * 10, point.resistivity, point.offset));
                    // The text view shows only the first receiver point of each history line.
                    if (this.labels_hist_rec_labels[k].Text == "")
                    {
                        this.labels_hist_rec_labels[k].Text = "R" + (point.receiver + 1);
                        this.labels_hist_column_1[k].Text = point.position.ToString("0.0", Invariant) + " m";
                        this.labels_hist_column_2[k].Text = point.spacing.ToString("0.0", Invariant) + " m";
                        this.labels_hist_column_3[k].Text = point.resistivity.ToString("0.0", Invariant);
                    }
                }
            }

            // layer: the points of one spacing along the profile; VES: the spacings of one position
            var spacings = points.Select(pt => Math.Round(pt.spacing * 1000)).Distinct().OrderBy(v => v).ToList();
            var positions = points.Select(pt => Math.Round(pt.position * 1000)).Distinct().OrderBy(v => v).ToList();
            // layer_spacing_offset and ves_position_offset are millimetre offsets from the
            // smallest spacing and position; the neighbour distances found go to the fields used
            // for stepping up, down, left and right.
            double layer = this.Nearest(spacings, this.layer_spacing_offset, out this.nearest_layer_up_dist, out this.nearest_layer_down_dist);
            double sounding = this.Nearest(positions, this.ves_position_offset, out this.nearest_ves_left_dist, out this.nearest_ves_right_dist);
            this.label_layer0.Text = "Spacing " + (layer / 1000).ToString("0.0", Invariant) + " m";
            this.label_ves0.Text = "Position " + (sounding / 1000).ToString("0.0", Invariant) + " m";
            this.graph_layer.GraphPane.CurveList.Clear();
            this.graph_ves.GraphPane.CurveList.Clear();
            this.graph_zone.GraphPane.CurveList.Clear();
            LineItem zone = this.Curve(this.graph_zone, "measured", Color.Blue);
            zone.Line.IsVisible = false;
            foreach (Shown_Point point in points)
            {
                // With no points both chosen values are NaN, which equals nothing, so the layer
                // and VES graphs stay empty.
                if (Math.Round(point.spacing * 1000) == layer)
                {
                    this.Curve(this.graph_layer, point.receiver.ToString(), Mark_colors[point.receiver]).AddPoint(new PointPair(point.position, point.resistivity, point.offset));
                }
                if (Math.Round(point.position * 1000) == sounding)
                {
                    this.Curve(this.graph_ves, point.receiver.ToString(), Mark_colors[point.receiver]).AddPoint(new PointPair(point.resistivity, point.spacing, point.offset));
                }
                // The zone graph plots spacing / 5 against position; the tag packs the receiver
                // above bit 30 of the record offset so a click can find both.
                zone.AddPoint(new PointPair(point.position, point.spacing / 5, point.offset + ((long)point.receiver << 30)));
                // In delete mode the selected record's marked receivers are plotted again in red
                // on a separate curve.
                if (array != 0 && point.offset == this.point_to_be_deleted.datafile_offset && (array & (16 << point.receiver)) != 0)
                {
                    LineItem edit = this.Curve(this.graph_zone, "Edit", Color.Red);
                    edit.Line.IsVisible = false;
                    edit.AddPoint(new PointPair(point.position, point.spacing / 5, point.offset + ((long)point.receiver << 30)));
                }
            }
            if (points.Count != 0)
            {
                // The last point of the newest version of the last data line sets the scroll
                // position of the zone and layer graphs.
                Shown_Point newest = points.Last();
                Graph_rescale(this.graph_zone, newest.position, double.NaN);
                Graph_rescale(this.graph_layer, newest.position, double.NaN);
            }
            foreach (ZedGraphControl graph in new[] { this.graph_hist, this.graph_layer, this.graph_ves, this.graph_zone })
            {
                graph.AxisChange();
                graph.Invalidate();
            }
        }

        private void Set_Value(Label label, int row, int x, string text)
        {
            label.Text = text;
            // A fixed width before placing keeps every value column the same size.
            label.Width = 80;
            this.Place(label, row, x);
        }

        /// <summary>
        /// Metres of a stored position code ([el] layouts: electrode number times its distance).
        /// </summary>
        private double Metres(uint code)
        {
            bool metres = this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_UDS_3D_set || this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set;
            // E.g. code for 12 with 5 m electrode spacing gives 60 m in an [el] layout, and 12 m
            // in a metre layout.
            return Methodfile.Position_Metres(code) * (metres ? 1.0 : this.datafile.el_dist_x);
        }

        /// <summary>
        /// The value of the sorted list nearest to its first plus offset, and the distances to
        /// its neighbours (0 at the ends).
        /// </summary>
        private double Nearest(List<double> values, int offset, out int to_lower, out int to_higher)
        {
            to_lower = to_higher = 0;
            if (values.Count == 0)
            {
                return double.NaN;
            }
            // Strict comparison keeps the first of two equally near values. E.g. values 5000,
            // 10000 and 20000 with offset 6000 target 11000, pick 10000, and give to_lower 5000
            // and to_higher 10000.
            int index = 0;
            for (int k = 0; k < values.Count; k++)
            {
                if (Math.Abs(values[k] - (values[0] + offset)) < Math.Abs(values[index] - (values[0] + offset))) index = k;
            }
            if (index > 0) to_lower = (int)(values[index] - values[index - 1]);
            if (index < values.Count - 1) to_higher = (int)(values[index + 1] - values[index]);
            return values[index];
        }

        /// <summary>
        /// The graph's curve of the label, made when missing.
        /// </summary>
        private LineItem Curve(ZedGraphControl graph, string label, Color colour)
        {
            // Curves are found by label; the callers label them by receiver index, so each graph
            // holds one curve per receiver.
            LineItem curve = graph.GraphPane.CurveList[label] as LineItem;
            if (curve == null)
            {
                // A new curve starts empty with filled circle symbols in the given colour; an
                // existing curve keeps its original colour.
                curve = graph.GraphPane.AddCurve(label, new PointPairList(), colour, SymbolType.Circle);
                curve.Symbol.Fill = new Fill(colour);
            }
            return curve;
        }
    }
}
