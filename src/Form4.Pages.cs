/*
 * Drives the measurement form's page-by-page workflow and its small arrow, history and offset
 * buttons, and counts the measurements stored in the data file. The arrow handler changes one
 * piece of navigation or display state. It then calls Redraw_page for page-level values, or
 * Display_Meas_Results for view offsets. The next/prev handler first runs the action for the page
 * being left. It then moves page_displayed forward or back, skipping pages that do not apply to
 * the file's type codes, and runs the entry action of the page it lands on. Both handlers share
 * state through Form4 fields such as page_displayed, ves_method_line_number, datafile and the
 * offset fields. Get_Measurements_And_Points_Count walks the encoded records from the end of the
 * header to datafile.length.
 */
using System.Windows.Forms;
using System;
using System.Globalization;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.Media;

namespace ARESII_Data_Transfer
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// One handler serves many buttons. Each block compares sender with one button, and no two
        /// blocks test the same button, so a click runs exactly one block. Every click first clears
        /// form4_closing.
        /// </summary>
        private void Button_Arrows_And_Hist_Click(object sender, System.EventArgs e)
        {
            form4_closing = false;

            if (sender == button_X)
            {
                // Reverses the station direction. Button_left4, button_right4 and the page 11
                // advance all read this flag to decide whether step_s is added or subtracted.
                this.ves_station_increasing = !this.ves_station_increasing;
                Redraw_page();
                button_next.Focus();
            }

            if (sender == button_down)
            {
                // The current line is kept because the fill call takes the line number by ref and
                // returns false when it cannot fill from the next line. In that case the old line
                // is restored and filled again, so the electrode positions shown still match a
                // valid method line.
                int i = this.ves_method_line_number;
                this.ves_method_line_number++;
                if (!VES_Fill_El_Pos_By_Methodfile(this.methodfile, ref this.ves_method_line_number, this.datafile.measurement_mode_index_lim3))
                {
                    this.ves_method_line_number = i;
                    VES_Fill_El_Pos_By_Methodfile(this.methodfile, ref this.ves_method_line_number, this.datafile.measurement_mode_index_lim3);
                }
                Redraw_page();
                button_next.Focus();
            }

            if (sender == button_up)
            {
                if (this.ves_method_line_number != 0)
                {
                    this.ves_method_line_number--;
                }
                int j = this.ves_method_line_number;
                VES_Fill_El_Pos_By_Methodfile(this.methodfile, ref this.ves_method_line_number, this.datafile.measurement_mode_index_lim3);
                while (j != this.ves_method_line_number)
                {
                    if (j <= 0)
                    {
                        break;
                    }
                    j--;
                    this.ves_method_line_number = j;
                    VES_Fill_El_Pos_By_Methodfile(this.methodfile, ref this.ves_method_line_number, this.datafile.measurement_mode_index_lim3);
                }
                Redraw_page();
                button_next.Focus();
            }

            if (sender == button_left3)
            {
                try
                {
                    // The new value is built from the text box rather than from the stored
                    // profile0, so a hand-typed value becomes the base for the step. If
                    // double.Parse throws (empty or non-numeric text), profile0 keeps its old
                    // value. The text box is then rewritten with that old value, which discards
                    // the bad entry.
                    this.datafile.profile0 = double.Parse(this.textBox3a.Text) - this.datafile.step_p;
                }
                catch
                {
                }
                this.textBox3a.Text = this.datafile.profile0.ToString();
            }

            if (sender == button_right3)
            {
                try
                {
                    // Same as the left button but adds step_p. Example: text "10", step_p 2 gives
                    // 12.
                    this.datafile.profile0 = double.Parse(this.textBox3a.Text) + this.datafile.step_p;
                }
                catch
                {
                }
                this.textBox3a.Text = this.datafile.profile0.ToString();
            }

            if (sender == button_left4)
            {                
                try
                {
                    // The sign follows ves_station_increasing. When it is true, left subtracts
                    // step_s and right adds it. When it is false, both are reversed. Example: text
                    // "10", step_s 2, increasing: left gives 8 and right gives 12. When not
                    // increasing, left gives 12.
                    this.datafile.station0 = double.Parse(this.textBox4a.Text) + (this.ves_station_increasing ? -this.datafile.step_s : this.datafile.step_s);
                }
                catch
                {
                }
                this.textBox4a.Text = this.datafile.station0.ToString();
            }

            if (sender == button_right4)
            {                
                try
                {
                    // Mirror of button_left4. A failed parse again keeps the old station0 and
                    // rewrites the box with it.
                    this.datafile.station0 = double.Parse(this.textBox4a.Text) + (this.ves_station_increasing ? this.datafile.step_s : -this.datafile.step_s);
                }
                catch
                {
                }
                this.textBox4a.Text = this.datafile.station0.ToString();
            }

            if (sender == button_ip_right)
            {
                // The displayed IP window moves by two per click in either direction, and the
                // results view is rebuilt from the new value.
                this.displayed_ip_window += 2;
                Display_Meas_Results();
            }

            if (sender == button_ip_left)
            {
                this.displayed_ip_window -= 2;
                Display_Meas_Results();
            }

            if (sender == button_hist)
            {
                // The view is chosen from the button's own caption, compared in lower case:
                // "->history-graph" selects 0, "->history-text" selects 1, and any other caption
                // selects 2.
                if (button_hist.Text.ToLower() == "->history-graph")
                {
                    this.hist_displayed_graph = 0;
                }
                else if (button_hist.Text.ToLower() == "->history-text")
                {
                    this.hist_displayed_graph = 1;
                }
                else
                {
                    this.hist_displayed_graph = 2;
                }                
                Display_Meas_Results();
            }

            if (sender == button_layer_up)
            {
                // The layer offset moves by the stored distance to the nearest layer rather than
                // by a fixed step. Up subtracts it and down adds it.
                this.layer_spacing_offset -= this.nearest_layer_up_dist;                
                Display_Meas_Results();
            }

            if (sender == button_layer_down)
            {
                this.layer_spacing_offset += this.nearest_layer_down_dist;
                Display_Meas_Results();
            }

            if (sender == button_VES_left)
            {
                // The VES position offset moves the same way: left subtracts nearest_ves_left_dist
                // and right adds nearest_ves_right_dist.
                this.ves_position_offset -= this.nearest_ves_left_dist;                
                Display_Meas_Results();                
            }

            if (sender == button_VES_right)
            {
                this.ves_position_offset += this.nearest_ves_right_dist;
                Display_Meas_Results();
            }

            if (sender == button_hist_left)
            {
                // Pans the history graph by a quarter of its visible x range while keeping the
                // width. Example: Min 0 and Max 40 give daux 40, so the left button shifts the
                // range to 10..50 and the right button shifts it to −10..30. Both buttons
                // increment hist_graph_offset.
                double daux = graph_hist.GraphPane.XAxis.Scale.Max - graph_hist.GraphPane.XAxis.Scale.Min;
                graph_hist.GraphPane.XAxis.Scale.Max += daux / 4;
                graph_hist.GraphPane.XAxis.Scale.Min += daux / 4;
                this.hist_graph_offset++;
                Display_Meas_Results();
            }

            if (sender == button_hist_right)
            {
                double daux = graph_hist.GraphPane.XAxis.Scale.Max - graph_hist.GraphPane.XAxis.Scale.Min;
                graph_hist.GraphPane.XAxis.Scale.Max -= daux / 4;
                graph_hist.GraphPane.XAxis.Scale.Min -= daux / 4;
                this.hist_graph_offset++;
                Display_Meas_Results();
            }
        }

        /// <summary>
        /// Handles the STOP, next, skip and prev buttons. STOP only sends a command. Next and skip
        /// share the forward path: skip first runs its own per-page actions, next runs its own, and
        /// then both enter the forward loop. Prev has a separate backward path built the same way.
        /// The forward and backward skip rules must be changed together, or moving back would land
        /// on pages that moving forward never shows.
        /// </summary>
        private void button_next_prev_Click(object sender, System.EventArgs e)
        {
            byte[] tx_buffer;
            int i;
 
            form4_closing = false;

            // Only the prev button takes focus for itself; STOP and skip leave the focus on
            // button_next.
            if (sender == button_prev)
            {
                button_prev.Focus();
            }
            else
            {
                button_next.Focus();
            }

            if (sender == button_STOP)
            {
                // A 64-byte buffer is used, but only its first two bytes are sent. They go out 20
                // times in a row through Transmit_once, and no reply is read. STOP matches none of
                // the later branches, so nothing else happens on this click.
                tx_buffer = new byte[64];

                tx_buffer[0] = 27;
                tx_buffer[1] = 228;

                for (i = 0; i < 20; i++)
                {
                    this.io_port.Transmit_once(tx_buffer, 2);
                }
            }

            if ((sender == button_next) || (sender == button_skip))
            {
                if (sender == button_skip)
                {
                    // These page actions run only for skip. Pages 13, 14 and 15 have no skip
                    // action and go straight to the forward loop. The remaining cases either
                    // adjust state before the loop or return so that the loop never runs.
                    switch (this.page_displayed)
                    {
                        case 13:
                            break;

                        case 14:
                            break;

                        case 15:
                            break;

                        case 5:
                            // 65535 marks that no electrode test block is pending. Page 7 checks
                            // the matching el_test_beginning_old against this value. The page is
                            // then incremented here and again by the forward loop, so skipping
                            // from page 5 passes page 6 and lands on page 7 or beyond. If
                            // stop_pushed is set, the skip is undone and page 5 stays.
                            this.el_test_beginning = 65535;
                            Redraw_page();
                            this.page_displayed++;
                            if (this.stop_pushed == true)
                            {
                                MessageBox.Show("STOP button is locked!");
                                this.page_displayed--;
                                Redraw_page();
                                button_next.Focus();
                                return;
                            }
                            break;

                        case 10:
                            // For a type_GPS_MULTI_set file, skip on page 10 only redraws the page
                            // and stays on it.
                            if (datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set)
                            {
                                Redraw_page();
                                return;
                            }
                            break;

                        case 11:
                            // Skipping page 11 sets datafile.length back to the length saved in
                            // ves_old_datafile_length, so the bytes after it are no longer part of
                            // the file. The page is set to 9, and the loop then moves on from page
                            // 10 under its usual skip rules.
                            this.datafile.length = (int)this.ves_old_datafile_length;
                            this.page_displayed = 9;
                            break;

                        case 12:
                            // Skip on page 12 does not change the page. It sets editing_mode and
                            // clears any deletion selection. It then hides the result labels and
                            // navigation buttons and shows "Finishing measurement...". DoEvents
                            // lets the label paint before the handler returns. The page 12 entry
                            // in the forward loop stays on that page while editing_mode is set.
                            this.editing_mode = true;                            
                            point_to_be_deleted.any_is_selected = false;                            
                            label0.Visible = false;
                            label0a.Visible = false;
                            for (i = 0; i < 10; i++)
                            {
                                labels_val_rec_label[i].Visible = false;
                                labels_val_column_1[i].Visible = false;
                                labels_val_column_2[i].Visible = false;
                                labels_val_column_3[i].Visible = false;
                            }
                            label_Current_1ch.Visible = false;
                            label_AppRes_1ch.Visible = true;
                            label_Potent_1ch.Visible = false;
                            button_skip.Visible = false;
                            button_prev.Visible = false;
                            button_next.Visible = false;
                            button_hist.Visible = false;

                            label_AppRes_1ch.Text = "  Finishing measurement...";
                            System.Windows.Forms.Application.DoEvents();

                            return;

                        case 16:
                            // Skip on page 16 opens page 17 directly. It first marks the last
                            // measurement for deletion and resets the layer, VES and history
                            // offsets, so the results view starts unshifted. The loop is not used.
                            this.editing_mode = true;
                            Select_last_measurement_to_be_deleted();
                            this.layer_spacing_offset = 0;
                            this.ves_position_offset = 0;
                            this.hist_graph_offset = 0;
                            this.page_displayed = 17;                            
                            Redraw_page();
                            graph_hist.Focus();
                            return;
                    }
                }

                if (sender == button_next)
                {

                    switch (this.page_displayed)
                    {
                        case 11:
                            Save_Data_File();
                            this.ves_method_line_number++;
                            if (!VES_Fill_El_Pos_By_Methodfile(this.methodfile, ref this.ves_method_line_number, this.datafile.measurement_mode_index_lim3))
                            {
                                this.ves_method_line_number = 0;
                                VES_Fill_El_Pos_By_Methodfile(this.methodfile, ref this.ves_method_line_number, this.datafile.measurement_mode_index_lim3);
                                this.page_displayed = 8;
                                this.datafile.station0 += this.ves_station_increasing ? this.datafile.step_s : -this.datafile.step_s;
                                Redraw_page();
                                textBox5a.Focus();
                                return;
                            }
                            else
                            {
                                this.page_displayed = 9;
                                Redraw_page();
                                System.Windows.Forms.Application.DoEvents();
                                button_next.Focus();
                                return;
                            }

                        case 12:
                            // Pages 12 and 13 export only while button_next reads "Export". With
                            // any other caption, next falls through to the forward loop.
                            if (button_next.Text != "Export")
                            {
                                break;
                            }

                            // dataFileName must contain a backslash, or LastIndexOf returns −1 and
                            // Substring throws. The ASCII file is written into the data file's
                            // folder. The export target is the returned name up to its last dot,
                            // which must exist, followed by ".sdg" with format 2 for type_VES
                            // files, or ".dat" with format 0 for any other type. Example: a
                            // returned "D:\m\a.txt" becomes "D:\m\a.sdg" for a VES file.
                            string directory_name_aux = this.dataFileName.Substring(0, this.dataFileName.LastIndexOf('\\'));
                            string str_date_aux = ((Form1)this.Owner).Save_ASCII_File_from_memory_bitmap(directory_name_aux, this.datafile, false, true);
                            string exported_dat_filename = str_date_aux.Substring(0, str_date_aux.LastIndexOf('.'));
                            int format;
                            if (this.datafile.fileType_Code == (int)File_Type.type_VES)
                            {
                                exported_dat_filename += ".sdg";
                                format = 2;
                            }
                            else
                            {
                                exported_dat_filename += ".dat";
                                format = 0;
                            }
                            string[] exported_dat_filenames = { str_date_aux };
                            // The binary data file is saved before Form2 is created and its export
                            // runs, so that the export starts with the data already written.
                            Save_Data_File();
                            Form2 form2 = new Form2(exported_dat_filenames, exported_dat_filename, format, this.cultureInfo, true);
                            
                            form2.Owner = this;
                            form2.Export(false);
                            return;

                        case 13:
                            if (button_next.Text != "Export")
                            {
                                break;
                            }

                            // Same export as page 12, with its own local names.
                            string directory_name_aux2 = this.dataFileName.Substring(0, this.dataFileName.LastIndexOf('\\'));
                            string str_date_aux2 = ((Form1)this.Owner).Save_ASCII_File_from_memory_bitmap(directory_name_aux2, this.datafile, false, true);
                            string exported_dat_filename2 = str_date_aux2.Substring(0, str_date_aux2.LastIndexOf('.'));
                            int format2;
                            if (this.datafile.fileType_Code == (int)File_Type.type_VES)
                            {
                                exported_dat_filename2 += ".sdg";
                                format2 = 2;
                            }
                            else
                            {
                                exported_dat_filename2 += ".dat";
                                format2 = 0;
                            }
                            string[] exported_dat_filenames2 = { str_date_aux2 };
                            Save_Data_File();
                            Form2 form22 = new Form2(exported_dat_filenames2, exported_dat_filename2, format2, this.cultureInfo, true);

                            form22.Owner = this;
                            form22.Export(false);
                            return;

                        case 14:
                            // Each target is set one below the page wanted, because the loop
                            // increments page_displayed before checking it. type_VES files aim for
                            // page 11, type_GPS for page 13 and every other type for page 12. The
                            // loop's skip rules still apply to that page. All three cases set
                            // measurements_after_calibration to 255, and all except type_VES also
                            // clear measurement_to_be_stopped.
                            if (this.datafile.fileType_Code == (int)File_Type.type_VES)
                            {
                                this.page_displayed = 11;
                                this.measurements_after_calibration = 255;                                
                            }
                            else if (this.datafile.fileType_Code == (int)File_Type.type_GPS)
                            {
                                this.page_displayed = 13;
                                this.measurement_to_be_stopped = false;
                                this.measurements_after_calibration = 255;
                            }
                            else
                            {                                
                                this.page_displayed = 12;
                                this.measurement_to_be_stopped = false;
                                this.measurements_after_calibration = 255;
                            }
                            this.page_displayed--;
                            break;

                        case 16:
                            // The caption decides between ending the session and starting the next
                            // roll-along position. Finish clears Multicable_is_On and shows the
                            // status label, with DoEvents letting it paint. It then sends the
                            // two-byte command through Transmit_Receive_repeated, saves the data
                            // file and closes the form.
                            if (button_next.Text == "Finish")
                            {
                                byte[] tx_buffer_b = new byte[64];
                                int tx_byte_no_b;
                                label0.Text = "Disconnecting accessories...";
                                label0.Visible = true;
                                Multicable_is_On = false;
                                label0.Visible = true;
                                System.Windows.Forms.Application.DoEvents();
                                tx_buffer_b[0] = 18; //0x12
                                tx_buffer_b[1] = 0;
                                tx_byte_no_b = 2;
                                io_port.Transmit_Receive_repeated(ref tx_buffer_b, ref tx_byte_no_b, tx_buffer_b, 2, 2, 3250);
                                Save_Data_File();
                                Close_this_Form();                            
                            }
                            else
                            {
                                System.Windows.Forms.Application.DoEvents();
                                // Any other caption on page 16 restarts the sequence at page 1
                                // after MC_Roll_Increase_Pos. It sets rollalong_done and clears
                                // measurement_finished before redrawing.
                                this.page_displayed = 1;
                                MC_Roll_Increase_Pos();
                                rollalong_done = true;
                                this.measurement_finished = false;
                                Redraw_page();
                            }
                            return;

                        case 17:
                            // Next on page 17 leaves editing mode and sets page 11, so the loop
                            // continues from page 12.
                            this.page_displayed = 11;
                            this.editing_mode = false;
                            break;
                    }

                }//if (sender == button_next)

                // Forward loop. The page is incremented, and the skip checks run in ascending page
                // order. Each check can push the page one further, so one pass can skip a run of
                // pages. Example: for a type_VES file at page 1, the page goes 2→3→4→5→6→7. Page 7
                // has no check, so the pass stops there. The entry switch then prepares the page.
                // The loop repeats only when a case uses continue; every other path leaves through
                // the final break.
                for (; ; )
                {
                    this.page_displayed++;


                    if (this.page_displayed == 2)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code == (int)File_Type.type_GPS))
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 3)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code == (int)File_Type.type_GPS))
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 4)
                    {
                        // Pages 4, 5 and 6 are skipped for type_VES and type_GPS_MULTI_set files.
                        // Pages 2 and 3 are skipped for type_VES and type_GPS files.
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set))
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 5)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set))
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 6)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set))
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 8)
                    {
                        // Pages 8, 9 and 11 are shown only when fileType_Code is 2. Page 10 is
                        // shown when fileType_Code is 2 or fileType_Code_limited is 8. Page 13 is
                        // shown only when fileType_Code is 8.
                        if (this.datafile.fileType_Code != 2)
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 9)
                    {
                        if (this.datafile.fileType_Code != 2)
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 10)
                    {
                        if ((this.datafile.fileType_Code != 2) && (this.datafile.fileType_Code_limited != 8))
                        {
                            this.page_displayed += 1;
                        }
                    }                  

                    if (this.page_displayed == 11)
                    {
                        if (this.datafile.fileType_Code != 2)
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 12)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) ||
                            (this.datafile.fileType_Code == (int)File_Type.type_GPS))
                        {
                            this.page_displayed += 1;
                        }
                    }

                    if (this.page_displayed == 13)
                    {
                        if (this.datafile.fileType_Code != 8)
                        {
                            this.page_displayed += 1;
                        }
                    }    

                    switch (this.page_displayed)
                    {
                        case 1:
                            Redraw_page();
                            textBox5.Focus();
                            break;

                        case 2:
                            Redraw_page();
                            // Each later visible control overrides the earlier focus call, so
                            // focus goes to comboBox6 first, then textBox6, then textBox7, and to
                            // button_next only if none of those is visible.
                            if (button_next.Visible == true)
                            {
                                button_next.Focus();
                            }
                            if (textBox7.Visible == true)
                            {
                                textBox7.Focus();
                            }
                            if (textBox6.Visible == true)
                            {
                                textBox6.Focus();
                            }
                            if (comboBox6.Visible == true)
                            {
                                comboBox6.Focus();
                            }
                            break;

                        case 3:
                            Redraw_page();
                            button_next.Focus();
                            break;

                        case 4:
                            // The list is scrolled so its last eight dummy electrodes show. Focus
                            // goes to the box one row past the last listed electrode, with the row
                            // capped by Dummy_El_Count_Max. Example: 11 electrodes give beginning
                            // 3, j 11 and offset 8, so textBox9 gets focus. With 3 electrodes,
                            // textBox4 gets focus. With none, textBox1 gets focus.
                            this.el_list_beginning = 0;
                            if (this.datafile.Dummy_El_Count > 8)
                            {
                                this.el_list_beginning = this.datafile.Dummy_El_Count - 8;
                            }

                            Redraw_page();
                            int j = this.el_list_beginning + 8;
                            if (j > this.datafile.Dummy_El_Count)
                            {
                                j = this.datafile.Dummy_El_Count;
                            }

                            if (j > this.datafile.Dummy_El_Count_Max)
                            {
                                j = this.datafile.Dummy_El_Count_Max;
                            }

                            switch (j - this.el_list_beginning)
                            {
                                case 0:
                                    textBox1.Focus();
                                    break;

                                case 1:
                                    textBox2.Focus();
                                    break;

                                case 2:
                                    textBox3.Focus();
                                    break;

                                case 3:
                                    textBox4.Focus();
                                    break;

                                case 4:
                                    textBox5.Focus();
                                    break;

                                case 5:
                                    textBox6.Focus();
                                    break;

                                case 6:
                                    textBox7.Focus();
                                    break;

                                case 7:
                                    textBox8.Focus();
                                    break;

                                case 8:
                                    textBox9.Focus();
                                    break;
                            }
                            break;

                        case 5:
                            Redraw_page();
                            button_prev.Focus();
                            // Entering page 5 resets the electrode test. Listing and testing
                            // restart at electrode 0, no block is marked as done, and no electrode
                            // is queued for remeasurement.
                            this.el_list_beginning = 0;
                            this.el_test_beginning = 0;
                            this.el_test_beginning_old = 65535;
                            this.el_test_el_no_to_be_remeasured = -1;                            
                            // The zone graph covers the cable with a margin of two electrode
                            // spacings on each side. Example: first_el_posX 1, count 24, el_dist_x
                            // 5 gives Min = −5 and Max = −5 + 28 × 5 = 135.
                            graph_zone.GraphPane.XAxis.Scale.Min = (connectedMC.first_el_posX - 2) * this.datafile.el_dist_x;
                            graph_zone.GraphPane.XAxis.Scale.Max = graph_zone.GraphPane.XAxis.Scale.Min + (4 + connectedMC.count) * this.datafile.el_dist_x;
                            break;

                        case 6:
                            // Page 6 cannot be entered while stop_pushed is set. GetStatus is
                            // called first so the flag can be checked again. If it is still set,
                            // the page steps back to 5. If GetStatus fails, the error handler runs
                            // and the page is left unchanged.
                            if (this.stop_pushed == true)
                            {
                                if (!GetStatus())
                                {
                                    Error_Handler("The ARES II connection failed (#22)");
                                    return;
                                }

                                if (this.stop_pushed == true)
                                {
                                    MessageBox.Show("STOP button is locked!");
                                    this.page_displayed--;
                                    Redraw_page();
                                    button_next.Focus();
                                    return;
                                }
                            }
                            Redraw_page();
                            // If Redraw_page leaves button_next hidden, the page is set to 3 and
                            // the loop continues. It then re-enters at page 4 and passes through
                            // the skip checks again.
                            if (button_next.Visible == false)
                            {
                                this.page_displayed = 3;
                                continue;
                            }
                            break;

                        case 7:
                            // A value below 65535 means a test block has just been measured. Its
                            // resistances are recorded as one line covering at most 100 electrodes
                            // from el_test_beginning. Example: a 250-electrode cable with
                            // beginning 200 gives el_count 50.
                            if (this.el_test_beginning_old < 65535)
                            {
                                this.datafile.encoded_resistances.meas_set_No = 0;
                                this.datafile.encoded_resistances.mc_type = connectedMC.type;
                                this.datafile.encoded_resistances.mc_count = connectedMC.count;
                                this.datafile.encoded_resistances.mc_count_L = connectedMC.count_L;
                                this.datafile.encoded_resistances.mc_count_B1 = connectedMC.count_B1;
                                this.datafile.encoded_resistances.el_offset = this.el_test_beginning;
                                int el_count = 100;
                                if (this.el_test_beginning + el_count > connectedMC.count)
                                {
                                    el_count = connectedMC.count - this.el_test_beginning;
                                }
                                this.datafile.encoded_resistances.el_count = el_count;
                                this.datafile.encoded_resistances.first_el_posX = (int)connectedMC.first_el_posX;
                                this.datafile.encoded_resistances.first_el_posY = (int)connectedMC.first_el_posY;
                                this.datafile.encoded_resistances.first_el_posB = (int)connectedMC.first_el_posB;
                                this.datafile.encoded_resistances.first_el_posS = (int)connectedMC.first_el_posS;
                                this.datafile.encoded_resistances.laying_direction = connectedMC.laying_direction;
                                this.datafile.AddResistanceLine();
                                if (!Save_Data_File())
                                {
                                    return;
                                }
                                // Thirteen entries of ushort.MaxValue with thirteen zero states
                                // are passed to Switch_electrodes_for_res_test while the status
                                // reads "Disconnecting electrodes...". If saving or switching
                                // fails, the handler returns with the buttons still hidden.
                                ushort[] all_off = new ushort[]
                                {
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue,
                                    ushort.MaxValue
                                };
                                byte[] all_off_states = new byte[13];
                                this.button_next.Visible = false;
                                this.button_prev.Visible = false;
                                this.label0.Text = "Disconnecting electrodes...";
                                if (!this.Switch_electrodes_for_res_test(all_off, all_off_states))
                                {
                                    return;
                                }
                                // The test moves on by blocks of 100. While electrodes remain, the
                                // page is set back to 6 and its entry code runs again for the next
                                // block. Example: 250 electrodes are tested as blocks starting at
                                // 0, 100 and 200.
                                this.el_test_beginning += 100;
                                if (this.el_test_beginning < connectedMC.count)
                                {
                                    this.el_list_beginning = 0;
                                    this.page_displayed--;
                                    goto case 6;
                                }
                            }
                            // Page 7 is passed over when the file has no infinity electrodes.
                            if (datafile.inf_el_count == 0)
                            {
                                continue;
                            }
                            Redraw_page();
                            button_next.Focus();
                            break;

                        case 8:
                            // Moving forward onto page 8 starts with an empty note, while moving
                            // back onto it shows the stored note.
                            textBox3a.Text = datafile.profile0.ToString();
                            textBox4a.Text = datafile.station0.ToString();
                            textBox5a.Text = "";
                            Redraw_page();
                            textBox5a.Focus();
                            
                            break;

                        case 9:
                            this.ves_method_line_number = 0;
                            VES_Fill_El_Pos_By_Methodfile(this.methodfile, ref this.ves_method_line_number, this.datafile.measurement_mode_index_lim3);
                            Redraw_page();
                            button_next.Focus();
                            break;

                        case 10:
                            Redraw_page();
                            button_next.Focus();
                            break;

                        case 11:
                            Redraw_page();                            
                            break;

                        case 12:
                            Redraw_page();
                            // Page 12 stays on screen only in editing mode or while a stop is
                            // pending. Otherwise the page is set to 15 and the loop continues to
                            // page 16.
                            if ((this.editing_mode == true) || (this.measurement_to_be_stopped))
                            {
                                return;
                            }
                            this.page_displayed = 15;
                            continue;

                        case 13:
                            Redraw_page();
                            // Page 13 stays only while a stop is pending. Otherwise the page is
                            // set to 9, so the loop continues from page 10 under the usual skip
                            // rules.
                            if (this.measurement_to_be_stopped)
                            {
                                return;
                            }
                            this.page_displayed = 9;
                            continue;

                        case 16:
                            Redraw_page();
                            button_next.Focus();
                            break;

                        default:
                            Redraw_page();
                            button_next.Focus();
                            break;
                    }
                    break;


                }//while(true)

            }//if (sender == button_next)

//---------------------------------------------------------------------------------------------------

            if (sender == button_prev)
            {
                // Backward path. The first switch handles pages whose prev button has its own
                // action, and each of those returns. Any other page is decremented and checked
                // against the same skip rules in descending order. Its entry code then runs from
                // the second switch. A continue there goes back through the first switch, where
                // pages 6 and 7 have no case, so the page steps back again.
                for (; ; )
                {
                    switch (this.page_displayed)
                    {
                        case 16:
                            // Prev on page 16 asks before exiting. On OK it sends the same
                            // disconnect command as Finish, but it sets DialogResult to Cancel and
                            // does not save. On Cancel the page stays.
                            if (MessageBox.Show("Exit?", "Exit", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                            {
                                byte[] tx_buffer_b = new byte[64];
                                int tx_byte_no_b;
                                label0.Text = "Disconnecting accessories...";
                                label0.Visible = true;
                                Multicable_is_On = false;
                                label0.Visible = true;
                                System.Windows.Forms.Application.DoEvents();
                                tx_buffer_b[0] = 18; //0x12
                                tx_buffer_b[1] = 0;
                                tx_byte_no_b = 2;
                                io_port.Transmit_Receive_repeated(ref tx_buffer_b, ref tx_byte_no_b, tx_buffer_b, 2, 2, 3250);
                                this.DialogResult = DialogResult.Cancel;
                                Close_this_Form();
                            }
                            return;

                        case 11:
                            // Prev on page 11 restores the earlier data length like skip does, but
                            // it redraws page 9 directly instead of passing through the loop.
                            this.datafile.length = (int)this.ves_old_datafile_length;
                            this.page_displayed = 9;
                            Redraw_page();
                            System.Windows.Forms.Application.DoEvents();
                            button_next.Focus();
                            return;

                        case 12:
                            // Prev on pages 12 and 13 sets measurement_to_be_stopped, which the
                            // forward entries of those pages check. It then shows the same
                            // finishing screen as skip does on page 12.
                            this.measurement_to_be_stopped = true;
                            label0.Visible = false;
                            label0a.Visible = false;
                            int ii;
                            for (ii = 0; ii < 10; ii++)
                            {
                                labels_val_rec_label[ii].Visible = false;
                                labels_val_column_1[ii].Visible = false;
                                labels_val_column_2[ii].Visible = false;
                                labels_val_column_3[ii].Visible = false;
                            }
                            label_Current_1ch.Visible = false;
                            label_AppRes_1ch.Visible = true;
                            label_Potent_1ch.Visible = false;
                            button_skip.Visible = false;
                            button_prev.Visible = false;
                            button_next.Visible = false;
                            button_hist.Visible = false;

                            label_AppRes_1ch.Text = "  Finishing measurement...";
                            System.Windows.Forms.Application.DoEvents();                        
                            return;

                        case 13:
                            this.measurement_to_be_stopped = true;
                            label0.Visible = false;
                            label0a.Visible = false;
                            int row;
                            for (row = 0; row < 10; row++)
                            {
                                labels_val_rec_label[row].Visible = false;
                                labels_val_column_1[row].Visible = false;
                                labels_val_column_2[row].Visible = false;
                                labels_val_column_3[row].Visible = false;
                            }
                            label_Current_1ch.Visible = false;
                            label_AppRes_1ch.Visible = true;
                            label_Potent_1ch.Visible = false;
                            button_skip.Visible = false;
                            button_prev.Visible = false;
                            button_next.Visible = false;
                            button_hist.Visible = false;

                            label_AppRes_1ch.Text = "  Finishing measurement...";
                            System.Windows.Forms.Application.DoEvents();                        
                            return;

                        case 14:
                            // Page 14 asks with Yes/No rather than OK/Cancel. Declining redraws
                            // the page and focuses comboBox5.
                            if (MessageBox.Show("Exit?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                this.DialogResult = DialogResult.Cancel;
                                Close_this_Form();
                            }
                            else
                            {
                                System.Windows.Forms.Application.DoEvents();
                                Redraw_page();
                                comboBox5.Focus();
                            }
                            return;

                        case 17:
                            // On page 17, prev deletes the measured data and rebuilds the results
                            // view.
                            Delete_Measured_Data();
                            Display_Meas_Results();
                            return;
                    }

                    this.page_displayed--;

                    // The skip rules from the forward loop applied from the top page down, so a
                    // single backward step can pass over several hidden pages.
                    if (this.page_displayed == 13)
                    {
                        if (this.datafile.fileType_Code != 8)
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 12)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code == (int)File_Type.type_GPS))
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 11)
                    {
                        if (this.datafile.fileType_Code != 2)
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 10)
                    {
                        if ((this.datafile.fileType_Code != 2) && (this.datafile.fileType_Code_limited != 8))
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 9)
                    {
                        if (this.datafile.fileType_Code != 2)
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 8)
                    {
                        if (this.datafile.fileType_Code != 2)
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 6)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set))
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 5)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set))
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 4)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set))
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 3)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code == (int)File_Type.type_GPS))
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    if (this.page_displayed == 2)
                    {
                        if ((this.datafile.fileType_Code == (int)File_Type.type_VES) || (this.datafile.fileType_Code == (int)File_Type.type_GPS))
                        {
                            this.page_displayed -= 1;
                        }
                    }

                    switch (this.page_displayed)
                    {
                        // Going back past page 1 asks whether to exit. Declining restores page 1.
                        case 0:
                            Redraw_page();
                            if (MessageBox.Show("Exit?", "Exit", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                            {
                                this.DialogResult = DialogResult.Cancel;
                                Close_this_Form();
                                return;
                            }
                            System.Windows.Forms.Application.DoEvents();
                            this.page_displayed = 1;
                            Redraw_page();
                            return;

                        case 1:
                            Redraw_page();
                            return;

                        case 2:
                            Redraw_page();
                            if (button_prev.Visible == true)
                            {
                                button_prev.Focus();
                            }
                            if (comboBox6.Visible == true)
                            {
                                comboBox6.Focus();
                            }
                            if (textBox6.Visible == true)
                            {
                                textBox6.Focus();
                            }
                            if (textBox7.Visible == true)
                            {
                                textBox7.Focus();
                            }
                            if (textBox8.Visible == true)
                            {
                                textBox8.Focus();
                            }
                            return;

                        case 3:
                            Redraw_page();
                            button_prev.Focus();
                            return;

                        case 4:
                            // Same scrolling and focus rule as the forward entry of page 4.
                            if (this.datafile.Dummy_El_Count > 8)
                            {
                                this.el_list_beginning = this.datafile.Dummy_El_Count - 8;
                            }
                            else
                            {
                                this.el_list_beginning = 0;
                            }

                            Redraw_page();
                            int k = this.el_list_beginning + 8;
                            if (k > this.datafile.Dummy_El_Count)
                            {
                                k = this.datafile.Dummy_El_Count;
                            }

                            if (k > this.datafile.Dummy_El_Count_Max)
                            {
                                k = this.datafile.Dummy_El_Count_Max;
                            }

                            switch (k - this.el_list_beginning)
                            {
                                case 0:
                                    textBox1.Focus();
                                    break;

                                case 1:
                                    textBox2.Focus();
                                    break;

                                case 2:
                                    textBox3.Focus();
                                    break;

                                case 3:
                                    textBox4.Focus();
                                    break;

                                case 4:
                                    textBox5.Focus();
                                    break;

                                case 5:
                                    textBox6.Focus();
                                    break;

                                case 6:
                                    textBox7.Focus();
                                    break;

                                case 7:
                                    textBox8.Focus();
                                    break;

                                case 8:
                                    textBox9.Focus();
                                    break;
                            }
                            return;

                        case 5:
                            // Entering page 5 backward resets the test counters as the forward
                            // entry does, but it leaves the zone graph's scale unchanged.
                            Redraw_page();
                            button_prev.Focus();
                            this.el_list_beginning = 0;
                            this.el_test_beginning = 0;
                            this.el_test_beginning_old = 65535;
                            this.el_test_el_no_to_be_remeasured = -1;
                            return;

                        case 6:
                            // Page 6 has no backward entry, so the loop steps back again to page 5
                            // or an earlier page.
                            continue;

                        case 7:
                            if (datafile.inf_el_count == 0)
                            {
                                continue;
                            }
                            Redraw_page();
                            button_prev.Focus();
                            return;

                        case 8:
                            textBox3a.Text = datafile.profile0.ToString();
                            textBox4a.Text = datafile.station0.ToString();
                            textBox5a.Text = datafile.encoded_data.note;
                            Redraw_page();
                            textBox5a.Focus();
                            return;

                        case 9:
                            Redraw_page();
                            // The chain focuses the highest visible input box in the order listed.
                            // The button_next.Focus call that follows runs in every case, so the
                            // control left holding focus is button_next whenever it can take
                            // focus.
                            if (textBox3b.Visible == true)
                            {
                                textBox3b.Focus();
                            }
                            else if (textBox2b.Visible == true)
                            {
                                textBox2b.Focus();
                            }
                            else if (textBox1b.Visible == true)
                            {
                                textBox1b.Focus();
                            }
                            else if (textBox10.Visible == true)
                            {
                                textBox10.Focus();
                            }
                            else if (textBox9.Visible == true)
                            {
                                textBox9.Focus();
                            }
                            else if (textBox8.Visible == true)
                            {
                                textBox8.Focus();
                            }
                            else if (textBox7.Visible == true)
                            {
                                textBox7.Focus();
                            }
                            else if (textBox6.Visible == true)
                            {
                                textBox6.Focus();
                            }
                            else if (textBox5.Visible == true)
                            {
                                textBox5.Focus();
                            }
                            else if (textBox4.Visible == true)
                            {
                                textBox4.Focus();
                            }
                            else if (textBox3.Visible == true)
                            {
                                textBox3.Focus();
                            }
                            else if (textBox2.Visible == true)
                            {
                                textBox2.Focus();
                            }
                            else if (textBox1.Visible == true)
                            {
                                textBox1.Focus();
                            }
                            button_next.Focus();
                            return;

                        case 10:
                            Redraw_page();
                            return;

                        case 11:
                            Redraw_page();
                            return;

                        case 12:
                            Redraw_page();
                            return;

                        case 13:
                            Redraw_page();
                            return;

                        default:
                            Redraw_page();
                            button_prev.Focus();
                            return;
                    }
                }
            }
        }



//---------------------------------------------------------------------------------------------------

        public bool Get_Measurements_And_Points_Count(out uint measurements_total, out uint measurements_remain, 
            out uint points_total, out uint points_remain)
        {
            // Counts the measurement records from the end of the header up to datafile.length, and
            // decodes them with the en-US culture. Each completed record adds one to
            // measurements_total and its receivers_count to points_total. A record whose
            // receivers_measured differs from receivers_count also adds one to measurements_remain
            // and the missing receivers to points_remain. Example: 10 receivers with 7 measured
            // add 10 to points_total and 3 to points_remain. All outputs start at zero, and the
            // method returns true on every path.
            int serie = 0, length_of_line = 0, p = DataEncoding.HEADER_LENGTH; int serie_count;
            CultureInfo format = CultureInfo.CreateSpecificCulture("en-US");
            measurements_total = 0;
            measurements_remain = 0;
            points_total = 0;
            points_remain = 0;

            while (p < this.datafile.length) //data length
            {               
                // serie goes into the decoder as an index within the current record. It is 0 for the
                // record's first decode, and grows by one each time that decode reports the record
                // as remeasured.
                int decoded_length = datafile.DecodeNextDataLine(p, out serie_count, format, serie, true, true);

                // The length from the first decode (serie == 0) is the record's length on disk. Later
                // decodes of the same record return other values, so only this first one moves p
                // on to the next record.
                if (serie == 0)
                {
                    length_of_line = decoded_length;
                }
                // A zero length on the first decode means nothing more can be read, so counting
                // stops. A zero length on a later decode means the record's remeasured series is
                // used up, so p jumps by the first decode's length and the next record starts at
                // serie 0.
                if (decoded_length == 0)
                {
                    if (serie == 0)
                    {
                        break;
                    }
                    p += length_of_line;
                    serie = 0;
                }
                else
                {
                    // For a scheduled-start file, counting stops at the first record whose
                    // meas_set_No is not 0, so only the records before it are counted.
                    if ((datafile.scheduledStart) && (datafile.encoded_data.meas_set_No != 0)) //automatic measurement.
                    {
                        break;
                    }

                    // A remeasured decode is not counted. The next serie of the same record is
                    // decoded instead, and only the decode that is not remeasured adds to the
                    // totals.
                    if (datafile.encoded_data.remeasured == true)
                    {
                        serie++;
                    }
                    else
                    {
                        p += length_of_line; //aby som vedel skocit na dalsiu radu
                        serie = 0;
                        measurements_total++;
                        points_total += datafile.encoded_data.receivers_count;

                        if (datafile.encoded_data.receivers_measured != datafile.encoded_data.receivers_count)
                        {
                            measurements_remain++;
                            points_remain += datafile.encoded_data.receivers_count - datafile.encoded_data.receivers_measured;
                        }
                    }
                }//else                 
            }//while(p < datafile.length)            
            return true;
        }

    }//Form4 class

}//ARESII_Data_Transfer    
