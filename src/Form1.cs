/*
 * Writes one decoded instrument record (DataEncoding) out as text. File-type codes below 70
 * produce a tab-separated ASCII report for each measurement set; other codes produce a method file
 * rebuilt through Methodfile. The report writes header fields, type-specific parameters,
 * resistance tables and data rows. Each line comes through DecodeNextPositionLine,
 * DecodeNextResistanceLine or DecodeNextDataLine, which leave their result in fields of data_file
 * that are read straight after the call. One running index into the raw data carries from set to
 * set, so sets are written strictly in order. Existing files are renamed through a save dialog
 * unless overwriting is allowed.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;

using FTD2XX_NET;

using ZedGraph;




using ProtoBuf;

namespace ARESII_Data_Transfer
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Saves a measured data file, given its decoded form (class DataEncoding), to a folder.
        /// </summary>
        /// <param name="path">Path of the folder with other data files (pictures and old data files).</param>
        /// <param name="data_file">Memory bitmap.</param>
        /// <param name="corrupted">Corrupted raw data?</param>
        /// <param name="overwrite">Do not ask and overwrite existing file.</param>
        /// <returns>A full path, including the name of the saved file, or an empty string when nothing was saved.</returns>
        public string Save_ASCII_File_from_memory_bitmap(string path, DataEncoding data_file, bool corrupted, bool overwrite)
        {
            // Stays empty until a StreamWriter is opened, so an empty return means nothing was
            // created. That covers input shorter than the header and a cancelled save dialog. Once
            // set, it holds the path most recently opened for writing.
            string filename_saved = "";
            // Declared outside the try block so the catch handler can name the file that failed.
            // It holds the base name plus the set suffix of the set being written at that moment.
            string filename = "";

            // Input shorter than DataEncoding.HEADER_LENGTH skips both branches entirely. No
            // dialog or message is shown, and the method returns an empty string.
            if (data_file.length >= DataEncoding.HEADER_LENGTH)
            {
                // The code decides between the two output formats. Codes below 70 take the
                // measured-data report path; every code of 70 or more takes the method-file branch
                // at the end of the method.
                if (data_file.fileType_Code_limited < 70)
                {
                    filename  = "";
                    try
                    {
                        // start_index starts just past the header and is shared by all sets. Only
                        // the position-line loop and the data-line loop advance it. The data loop
                        // stops without advancing when it meets a line from the next set, so the
                        // next pass begins exactly on that line. The outer loop also stops early
                        // once start_index has passed data_file.length.
                        for (int meas_set = 0, start_index = DataEncoding.HEADER_LENGTH; meas_set < data_file.measurements_count && start_index <= data_file.length; meas_set++)
                        {
                            // length, first and xold are declared inside the set loop. The
                            // cumulative track distance for GPS rows therefore restarts at zero
                            // for every set and never carries over from the previous file.
                            double length = 0;
                            bool first = false;
                            double[] xold = new double[2];

                            // Reset to the base name at the start of every set. Without this
                            // reset, the set suffixes would pile up, for example "_0_1_2".
                            filename = data_file.fileName;
                            if (data_file.scheduledStart)
                            {
                                string number_format = "";
                                // The digit count depends on the total number of sets, so every
                                // suffix in one series has the same width. A count of 10 gives
                                // indices 0..9 and one digit. A count of 11 already needs "00",
                                // because its highest index is 10.
                                if (data_file.measurements_count <= 10)
                                {
                                    number_format = "0";
                                }
                                else if (data_file.measurements_count <= 100)
                                {
                                    number_format = "00";
                                }
                                else if (data_file.measurements_count <= 1000)
                                {
                                    number_format = "000";
                                }
                                else
                                {
                                    number_format = "0000";
                                }

                                // For example, base name "P1" with 25 scheduled sets yields P1_00
                                // up to P1_24. Without a scheduled start, no suffix is added and
                                // only a single file name is produced.
                                filename += "_" + meas_set.ToString(number_format);
                            }

                            string file_name = "";
                            // A corrupted record gets "_CORRUPTED" inserted before the extension.
                            // The file then sits next to a normal save of the same data rather
                            // than replacing it.
                            if (corrupted)
                            {
                                file_name = path + "\\" + filename + "_CORRUPTED." + data_file.fileType_NameExtension;
                            }
                            else
                            {
                                file_name = path + "\\" + filename + "." + data_file.fileType_NameExtension;
                            }
                            // The dialog appears only when the target exists and overwrite is
                            // false. With overwrite true, StreamWriter below truncates the
                            // existing file without asking.
                            if (File.Exists(file_name) && overwrite == false)
                            {
                                string Ext = data_file.fileType_NameExtension;
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                // The name suggested in the dialog is built from the base name and
                                // extension only. It does not contain the "_CORRUPTED" part used
                                // in file_name above.
                                saveFileDialog1.FileName = filename + "." + data_file.fileType_NameExtension;
                                saveFileDialog1.InitialDirectory = (path);
                                saveFileDialog1.AddExtension = true;
                                saveFileDialog1.DefaultExt = (Ext);
                                saveFileDialog1.Filter = Ext + " file|*." + Ext;
                                saveFileDialog1.Title = "The file " + filename + "." + data_file.fileType_NameExtension + " already exists, save as...";
                                // OverwritePrompt makes the dialog ask again if the user picks
                                // another name that already exists. A second, silent overwrite
                                // cannot happen through this dialog.
                                saveFileDialog1.OverwritePrompt = true;
                                var result = saveFileDialog1.ShowDialog();
                                // Both OK and Yes are accepted as confirmation. Any other result,
                                // such as Cancel, is treated as abandoning the whole save.
                                if (result == DialogResult.OK || result == DialogResult.Yes)
                                {
                                    file_name = saveFileDialog1.FileName;
                                }
                                else
                                {
                                    // Returning here ends the whole method, so later sets of a
                                    // scheduled series are not written. The paths of sets already
                                    // written earlier in this loop are not returned either.
                                    return "";
                                }
                            }

                            // A name without any backslash is treated as relative to the target
                            // folder. The path is prefixed, so the file is written into the folder
                            // and not into the process working directory.
                            if (file_name.Contains("\\") == false)
                            {
                                file_name = path + "\\" + file_name;
                            }

                            // The file is opened with ASCII encoding and append set to false, so
                            // any previous content is truncated. The using block closes the file
                            // even when a write throws, and the catch below then shows the error
                            // message.
                            using (StreamWriter sw_ascii = new StreamWriter(file_name, false, System.Text.Encoding.ASCII))
                            {
                                // Recorded as soon as the file is open, before any line is
                                // written. A later exception therefore still leaves this path as
                                // the method's return value.
                                filename_saved = file_name;

                                // The Device line is omitted entirely when device_ID is empty.
                                // Every other header line in this block is always written.
                                if (data_file.device_ID != "") sw_ascii.WriteLine("Device: " + data_file.device_ID);
                                // Time and date are looked up per set index. For a scheduled
                                // series, each file receives the start of its own measurement
                                // rather than the start of the whole series.
                                sw_ascii.WriteLine("Time: " + data_file.Get_Time_Of_Scheduled_Meas(meas_set));
                                sw_ascii.WriteLine("Date: " + data_file.Get_Date_Of_Scheduled_Meas(meas_set));
                                sw_ascii.WriteLine("Locality: " + data_file.locality);
                                sw_ascii.WriteLine("Operator: " + data_file.operator_string);
                                sw_ascii.WriteLine("Note: " + data_file.note);
                                if (data_file.fileType_Code_limited == (int)(Form1.File_Type.type_GPS_MULTI_set))
                                {
                                    sw_ascii.WriteLine("Mode: " + data_file.gps_mode);
                                }
                                // The 3D circle type prints the array name instead of a method
                                // name. VES prints neither of these lines.
                                if (data_file.fileType_Code_limited == (int)(Form1.File_Type.type_UDS_3D_circle_set))
                                {
                                    sw_ascii.WriteLine("Array: " + data_file.arrayName);
                                }
                                else if (data_file.fileType_Code_limited != (int)(Form1.File_Type.type_VES_set)) // VES has more arrays in one measurement
                                {
                                    sw_ascii.WriteLine("Method: " + data_file.methodName);
                                }

                                // Defaults to "Delayed start" and switches to "Manual start" only
                                // when scheduledStart is false. The line is then written only for
                                // types outside the four excluded in the next condition.
                                string string_ManualStart = "Delayed start";
                                if (!data_file.scheduledStart)
                                {
                                    string_ManualStart = "Manual start";
                                }
                                if (data_file.fileType_Code_limited != (int)(Form1.File_Type.type_UDS_3D_set) && data_file.fileType_Code_limited != (int)(Form1.File_Type.type_UDS_3D_circle_set) && data_file.fileType_Code_limited != (int)(Form1.File_Type.type_VES_set) && data_file.fileType_Code_limited != (int)(Form1.File_Type.type_GPS_MULTI_set))
                                {
                                    sw_ascii.WriteLine("Start of measurement: " + string_ManualStart);
                                }

                                if (data_file.scheduledStart)
                                {
                                    // The interval is meaningful only for scheduled series, so
                                    // manual-start files never contain this line. The value is
                                    // written as stored, followed by its format hint.
                                    sw_ascii.WriteLine("Measuring interval: " + data_file.meas_interval + "\t(dd/hh:mm)");
                                }

                                // Switches on the raw numeric code. The trailing comments give the
                                // File_Type member each label stands for. There is no case 9, so
                                // any code without a case here writes no type-specific lines.
                                switch (data_file.fileType_Code_limited)
                                {
                                    // Every length here is formatted with EnUsCulture, not the
                                    // current culture. The decimal separator of these header
                                    // values therefore does not depend on the machine's regional
                                    // settings.
                                    case 0: // type_UDS_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("X-loc: " + data_file.xLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Y-loc: " + data_file.yLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Direction: " + data_file.direction);
                                        sw_ascii.WriteLine("Electrode distance: " + data_file.el_dist_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Profile length: " + data_file.length_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-min: " + data_file.s_min_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-max: " + data_file.s_max_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Edge: " + data_file.edge);
                                        break;
                                    // The 2D layout writes X and Y variants of each spacing and
                                    // limit. Its "Measurement density" line reuses the same edge
                                    // field that the 1D types print as "Edge".
                                    case 1: // type_UDS_2D_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("X-loc: " + data_file.xLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Y-loc: " + data_file.yLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Electrode distance X: " + data_file.el_dist_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Electrode distance Y: " + data_file.el_dist_y.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Profile width (X): " + data_file.length_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Profile length (Y): " + data_file.length_y.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-min (X): " + data_file.s_min_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-max (X): " + data_file.s_max_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-min (Y): " + data_file.s_min_y.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-max (Y): " + data_file.s_max_y.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Measurement density: " + data_file.edge);
                                        break;
                                    // 3D sets only record the profile and the two step sizes. No
                                    // location, direction or electrode-spacing lines are written
                                    // for this type.
                                    case 2: // type_UDS_3D_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("P-step: " + data_file.step_p.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-step: " + data_file.step_s.ToString(EnUsCulture) + " m");
                                        break;
                                    case 3: // type_UDS_3D_circle_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("P-step: " + data_file.step_p.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-step: " + data_file.step_s.ToString(EnUsCulture) + " m");
                                        // The receiver list is skipped in "1 channel" mode. In all
                                        // other modes the zero-based indices are written back to
                                        // back, followed by the electrode pairs they measure.
                                        if (data_file.measurement_mode != "1 channel")
                                        {
                                            sw_ascii.Write("Used receivers: ");
                                            string string_to_print = "";
                                            for (int i = 0; i < data_file.used_receivers_count; i++)
                                            {
                                                sw_ascii.Write(data_file.used_receivers[i].ToString());
                                                // Receiver r measures between P(r+1) and P(r+2). For
                                                // example, used receivers {0, 2} give the line "Used
                                                // receivers: 02 (P1-P2) (P3-P4)".
                                                string_to_print = string_to_print + " (P" + (data_file.used_receivers[i] + 1) + "-P" + (data_file.used_receivers[i] + 2) + ")";
                                            }
                                            sw_ascii.WriteLine(string_to_print);
                                        }
                                        // NaN marks a coefficient that is not set, and such a
                                        // coefficient gets no line at all. The same check applies
                                        // to coefficient_na below.
                                        if (!Double.IsNaN(data_file.coefficient_a))
                                        {
                                            sw_ascii.WriteLine("Coefficient a: " + data_file.coefficient_a.ToString(EnUsCulture) + " m");
                                        }
                                        if (!Double.IsNaN(data_file.coefficient_na))
                                        {
                                            sw_ascii.WriteLine("Coefficient na: " + data_file.coefficient_na.ToString(EnUsCulture) + " m");
                                        }
                                        // One line is written per used electrode, with its name
                                        // and then x and y separated by a tab, both in
                                        // EnUsCulture.
                                        for (int i = 0; i < data_file.used_el_count; i++)
                                        {
                                            sw_ascii.WriteLine("Position of " + data_file.used_el[i].name + ": " + data_file.used_el[i].x.ToString(EnUsCulture) + "\t" + data_file.used_el[i].y.ToString(EnUsCulture));
                                        }
                                        break;
                                    case 4: // type_VES_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("P-step: " + data_file.step_p.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-step: " + data_file.step_s.ToString(EnUsCulture) + " m");
                                        break;
                                    // Borehole-borehole sets print bb_dist_s_spac as the distance
                                    // between the boreholes. The borehole-surface case below
                                    // prints the same field as the surface electrode spacing.
                                    case 5: // type_BB_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("X-loc: " + data_file.xLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Y-loc: " + data_file.yLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Direction: " + data_file.direction);
                                        sw_ascii.WriteLine("Borehole cable spacing: " + data_file.borehole_cable_spacing.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Boreholes distance: " + data_file.bb_dist_s_spac.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Boreholes depth: " + data_file.borehole_depth.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Borehole electrode distance: " + data_file.borehole_electrode_distance.ToString(EnUsCulture) + " m");
                                        break;
                                    case 6: // type_BS_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("X-loc: " + data_file.xLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Y-loc: " + data_file.yLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Direction: " + data_file.direction);
                                        sw_ascii.WriteLine("Borehole cable spacing: " + data_file.borehole_cable_spacing.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Surface electrode spacing: " + data_file.bb_dist_s_spac.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Boreholes depth: " + data_file.borehole_depth.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Surface length: " + data_file.surface_length.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Borehole electrode distance: " + data_file.borehole_electrode_distance.ToString(EnUsCulture) + " m");
                                        // The reverse flag decides which end of the cable is
                                        // described as its beginning: the surface end for reverse,
                                        // the borehole end for normal.
                                        if (data_file.reverse_cable_orientation == true)
                                        {
                                            sw_ascii.WriteLine("Cable orientation: reverse (beginning on surface)");
                                        }
                                        else
                                        {
                                            sw_ascii.WriteLine("Cable orientation: normal (beginning in borehole)");
                                        }
                                        break;
                                    case 7: // type_INLINE_ROUND_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("X-loc: " + data_file.xLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Y-loc: " + data_file.yLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Direction: " + data_file.direction);
                                        sw_ascii.WriteLine("Electrode distance: " + data_file.el_dist_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Profile length: " + data_file.length_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-min: " + data_file.s_min_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("S-max: " + data_file.s_max_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Edge: " + data_file.edge);
                                        break;
                                    case 8: // type_GPS_MULTI_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        // time_source is a plain flag: true prints GPS as the time
                                        // source, false prints ARES.
                                        if (data_file.time_source)
                                        {
                                            sw_ascii.WriteLine("Time source: GPS");
                                        }
                                        else
                                        {
                                            sw_ascii.WriteLine("Time source: ARES");
                                        }
                                        // The same first_el_distance value is written under two
                                        // labels. It is called "First electrode distance" when the
                                        // cable is reversed and "Last electrode distance"
                                        // otherwise.
                                        if (data_file.reverse_cable_orientation == true)
                                        {
                                            sw_ascii.WriteLine("First electrode distance: " + data_file.first_el_distance.ToString(EnUsCulture) + " m");
                                        }
                                        else
                                        {
                                            sw_ascii.WriteLine("Last electrode distance: " + data_file.first_el_distance.ToString(EnUsCulture) + " m");
                                        }
                                        sw_ascii.WriteLine("Electrode spacing: " + data_file.el_dist_x.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Multielectrode cable length: " + data_file.length_x.ToString(EnUsCulture) + " m");
                                        if (data_file.reverse_cable_orientation == true)
                                        {
                                            sw_ascii.WriteLine("Cable orientation: reverse (beginning on the near side)");
                                        }
                                        else
                                        {
                                            sw_ascii.WriteLine("Cable orientation: normal (beginning on the far side)");
                                        }
                                        break;
                                    // GPS single sets only add location fields here. Their
                                    // electrode coordinates are written further down, from the
                                    // position block of the raw data.
                                    case 10: // type_GPS_SINGLE_set
                                        sw_ascii.WriteLine("Profile: " + data_file.profileNo);
                                        sw_ascii.WriteLine("X-loc: " + data_file.xLoc.ToString(EnUsCulture) + " m");
                                        sw_ascii.WriteLine("Y-loc: " + data_file.yLoc.ToString(EnUsCulture) + " m");
                                        break;
                                }

                                // pulse_length is formatted without EnUsCulture, unlike the
                                // lengths above. The unit "ms" is appended as fixed text.
                                sw_ascii.WriteLine("Pulse length: " + data_file.pulse_length.ToString() + " ms");
                                sw_ascii.WriteLine("Measurement mode: " + data_file.measurement_mode);
                                // With three windows, for example, this writes "IP windows:"
                                // followed by each window length after a tab, then " ms". A count
                                // of zero leaves the line out completely.
                                if (data_file.ip_windows_count != 0)
                                {
                                    sw_ascii.Write("IP windows:");
                                    for (int i = 0; i < data_file.ip_windows_count; i++)
                                    {
                                        sw_ascii.Write("\t" + data_file.Get_IP_window_length(i).ToString(EnUsCulture));
                                    }
                                    if (data_file.ip_windows_count > 0) sw_ascii.Write(" ms");
                                    sw_ascii.WriteLine();
                                }
                                // Positions of infinite electrodes are listed only when the
                                // geometric factor is "exact". The loop writes one line per
                                // infinite electrode, with x and y in metres.
                                if (data_file.geometric_factor == "exact")
                                {
                                    for (int i = 0; i < data_file.inf_el_count; i++)
                                    {
                                        sw_ascii.WriteLine("Position of infinite " + data_file.inf_el[i].name + ": " + data_file.inf_el[i].x.ToString(EnUsCulture) + " m\t" + data_file.inf_el[i].y.ToString(EnUsCulture) + " m");
                                    }
                                }
                                // A stored filtering value of 16 is printed as 16.66 Hz. Any other
                                // value is printed as stored.
                                if (data_file.filtering == 16)
                                {
                                    sw_ascii.WriteLine("Filtering: 16.66 Hz");
                                }
                                else
                                {
                                    sw_ascii.WriteLine("Filtering: " + data_file.filtering + " Hz");
                                }
                                // The geometric factor line depends on the infinite-electrode
                                // count, not on the factor string. Files without infinite
                                // electrodes have no such line.
                                if (data_file.inf_el_count != 0)
                                {
                                    sw_ascii.WriteLine("Geometric factor: " + data_file.geometric_factor);
                                }
                                // VES files skip power, optimisation and stacking settings. All
                                // other types print these four lines.
                                if (data_file.fileType_Code_limited != (int)(File_Type.type_VES_set))
                                {
                                    sw_ascii.WriteLine("Output power: " + data_file.output_power + " W");
                                    sw_ascii.WriteLine("Minimal potential: " + data_file.potential_optimization + " mV");
                                    sw_ascii.WriteLine("Maximal error: " + data_file.error_optimization + " %");
                                    sw_ascii.WriteLine("Stacking: " + data_file.stacking);
                                }

                                // The dummy-electrode line is written for the six 1D and 2D style
                                // types. The 3D, circle, VES and GPS multi types never get it.
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_2D_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_BB_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_BS_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_INLINE_ROUND_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_GPS_SINGLE_set)
                                {
                                    // Print dummy electrodes
                                    sw_ascii.Write("Dummy electrodes: ");
                                    int count = data_file.Dummy_El_Count;
                                    // Names are joined with ", " and no separator follows the last
                                    // one. With a count of zero the line holds only the "Dummy
                                    // electrodes: " label.
                                    for (int i = 0; i < count; i++)
                                    {
                                        sw_ascii.Write(data_file.Get_Dummy_El_Name(EnUsCulture, i));
                                        if (i < count - 1) sw_ascii.Write(", ");
                                    }
                                    sw_ascii.WriteLine();
                                }

                                // The position block lies at start_index before the resistance and
                                // data lines. It is consumed here, and start_index moves past it
                                // so the later scans begin after it.
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_GPS_SINGLE_set) // use electrodes positions
                                {
                                    sw_ascii.WriteLine();
                                    sw_ascii.WriteLine("Electrodes positions:");
                                    sw_ascii.WriteLine("x\ty\tz");
                                    // Each successful decode leaves the coordinates in elposx,
                                    // elposy and elposz. The loop ends as soon as the decoder
                                    // returns false.
                                    while (data_file.DecodeNextPositionLine(start_index, EnUsCulture))
                                    {
                                        // Each position line takes a fixed 34 in the raw data, so
                                        // start_index advances by that much after every decoded
                                        // position.
                                        start_index += 34;
                                        // Coordinates are always written with three decimals in
                                        // EnUsCulture, in the order x, y, z, separated by tabs.
                                        sw_ascii.WriteLine(data_file.elposx.ToString("0.000", EnUsCulture) + "\t" + data_file.elposy.ToString("0.000", EnUsCulture) + "\t" + data_file.elposz.ToString("0.000", EnUsCulture));
                                    }

                                    sw_ascii.WriteLine();
                                }

                                // Print resistance table before data
                                int index_resistance = start_index;
                                // The resistance scan uses its own index and leaves start_index
                                // untouched. The data loop below therefore starts from the same
                                // point this table started from.
                                while (index_resistance < data_file.length)
                                {
                                    // The decoder returns the length of the line it read and
                                    // leaves its values in encoded_resistances. A return of zero
                                    // means no further resistance line follows.
                                    int length_of_resistance_line = data_file.DecodeNextResistanceLine(index_resistance, EnUsCulture);
                                    if (length_of_resistance_line == 0)
                                    {
                                        break; // the end of data
                                    }
                                    // In a scheduled series, resistance lines belonging to other
                                    // sets are stepped over without printing. Without a scheduled
                                    // start, every resistance line is printed into the single
                                    // file.
                                    if (data_file.scheduledStart == true && data_file.encoded_resistances.meas_set_No != meas_set)
                                    {
                                        index_resistance += length_of_resistance_line;
                                        continue;
                                    }

                                    // The index is advanced before printing. The values to print
                                    // are already held in encoded_resistances, so the order does
                                    // not matter here.
                                    index_resistance += length_of_resistance_line;

                                    // The second count is the total minus the left-hand count. For
                                    // example, mc_count 3 with mc_count_L 1 prints "Connected MC
                                    // 1+2 electrodes".
                                    sw_ascii.Write("Connected MC " + data_file.encoded_resistances.mc_count_L.ToString() + "+" + (data_file.encoded_resistances.mc_count - data_file.encoded_resistances.mc_count_L).ToString() + " electrodes, ");
                                    sw_ascii.Write("layed from " + data_file.encoded_resistances.mc_pos + ", ");
                                    sw_ascii.Write("resistances[Ohm] of " + data_file.encoded_resistances.el_count.ToString() + " el. from el.No " + data_file.encoded_resistances.el_offset.ToString() + ":  ");
                                    // The resistance strings are printed exactly as the decoder
                                    // formatted them. Commas go between them, with none after the
                                    // last one.
                                    for (int i = 0; i < data_file.encoded_resistances.el_count; i++)
                                    {
                                        sw_ascii.Write(data_file.encoded_resistances.str_resistance[i]);
                                        if (i < data_file.encoded_resistances.el_count - 1)
                                        {
                                            sw_ascii.Write(", ");
                                        }
                                    }
                                    sw_ascii.WriteLine();
                                }

                                sw_ascii.WriteLine("Measured data:");
                                // Exactly one of the following header blocks matches any given
                                // type. The columns of each header line up with the row writer of
                                // the same type further down.
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_BB_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_BS_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_INLINE_ROUND_set ||
                                    data_file.fileType_Code_limited == (int)Form1.File_Type.type_GPS_SINGLE_set)
                                {
                                    // Each IP window adds a value column and a deviation column.
                                    // Two windows, for example, append IP1[%], IP1-dev, IP2[%],
                                    // IP2-dev.
                                    sw_ascii.Write("C1[el]\tC2[el]\tP1[el]\tP2[el]\tPn\tPn+1\tArray\tUout[V]\tI[mA]\tU[mV]\tEP[mV]\tAppRes[Ohmm]\tSt-dev[%]");
                                    for (int i = 0; i < data_file.ip_windows_count; i++)
                                    {
                                        sw_ascii.Write("\tIP" + (i + 1) + "[%]" + "\tIP" + (i + 1) + "-dev");
                                    }
                                    sw_ascii.WriteLine();
                                }
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_2D_set)
                                {
                                    sw_ascii.Write("C1x[el]\tC1y[el]\tC2x[el]\tC2y[el]\tP1x[el]\tP1y[el]\tP2x[el]\tP2y[el]\tDir\tPn\tPn+1\tArray\tUout[V]\tI[mA]\tU[mV]\tEP[mV]\tAppRes[Ohmm]\tSt-dev[%]");
                                    for (int i = 0; i < data_file.ip_windows_count; i++)
                                    {
                                        sw_ascii.Write("\tIP" + (i + 1) + "[%]" + "\tIP" + (i + 1) + "-dev");
                                    }
                                    sw_ascii.WriteLine();
                                }
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_3D_set)
                                {
                                    sw_ascii.Write("P[m]\tS[m]\tC1[m]\tC2[m]\tP1[m]\tP2[m]\tPn\tPn+1\tArray\tUout[V]\tI[mA]\tU[mV]\tEP[mV]\tAppRes[Ohmm]\tSt-dev[%]");
                                    for (int i = 0; i < data_file.ip_windows_count; i++)
                                    {
                                        sw_ascii.Write("\tIP" + (i + 1) + "[%]" + "\tIP" + (i + 1) + "-dev");
                                    }
                                    // The 3D layouts end with a note column and six GPS columns.
                                    // The row writer fills these from encoded_data.
                                    sw_ascii.Write("\tNote\tLat\tLon\tAlt\tTime\tSatellites\tDilution");
                                    sw_ascii.WriteLine();
                                }
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_3D_circle_set)
                                {
                                    sw_ascii.Write("P[m]\tS[m]\tPn\tPn+1\tArray\tUout[V]\tI[mA]\tU[mV]\tEP[mV]\tAppRes[Ohmm]\tSt-dev[%]");
                                    for (int i = 0; i < data_file.ip_windows_count; i++)
                                    {
                                        sw_ascii.Write("\tIP" + (i + 1) + "[%]" + "\tIP" + (i + 1) + "-dev");
                                    }
                                    sw_ascii.Write("\tNote\tLat\tLon\tAlt\tTime\tSatellites\tDilution");
                                    sw_ascii.WriteLine();
                                }
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set)
                                {
                                    // GPS multi rows start with UTM northing, easting and the
                                    // cumulative track length. The length is computed in the data
                                    // loop below.
                                    sw_ascii.Write("Northing[m]\tEasting[m]\tTrack[m]\tC1[m]\tC2[m]\tP1[m]\tP2[m]\tPn\tPn+1\tArray\tUout[V]\tI[mA]\tU[mV]\tEP[mV]\tAppRes[Ohmm]\tSt-dev[%]");
                                    for (int i = 0; i < data_file.ip_windows_count; i++)
                                    {
                                        sw_ascii.Write("\tIP" + (i + 1) + "[%]" + "\tIP" + (i + 1) + "-dev");
                                    }
                                    sw_ascii.Write("\tLat\tLon\tAlt\tTime\tSatellites\tDilution");
                                    sw_ascii.WriteLine();
                                }
                                if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_VES_set)
                                {
                                    // VES keeps only the two distances, the voltage and its
                                    // deviation before the note and GPS columns. It has no
                                    // electrode or IP columns.
                                    sw_ascii.Write("P[m]\tS[m]\tU[mV]\tSt-dev[%]");
                                    sw_ascii.Write("\tNote\tLat\tLon\tAlt\tTime\tSatellites\tDilution");
                                    sw_ascii.WriteLine();
                                }

                                // measurement_serie counts how many repeats of one remeasured line
                                // have been decoded so far. skip holds the length of that line,
                                // taken when it was first decoded.
                                int measurement_serie = 0;
                                int skip = 0;
                                while (start_index < data_file.length)
                                {
                                    int sr;
                                    // The current measurement_serie is passed to the decoder, so
                                    // the same start_index can yield its first reading and then
                                    // each repeat in turn. The result lands in
                                    // data_file.encoded_data.
                                    int decoded_length = data_file.DecodeNextDataLine(start_index, out sr, EnUsCulture, measurement_serie, false, false);
                                    // The length is recorded only when measurement_serie is zero.
                                    // Stepping over a line after its repeats then always uses the
                                    // length of the line itself.
                                    if (measurement_serie == 0)
                                    {
                                        skip = decoded_length;
                                    }
                                    // A zero length on a first decode ends all data. A zero length
                                    // during repeats means the repeats are exhausted, so the index
                                    // steps over the line by skip and decoding resumes at the next
                                    // line.
                                    if (decoded_length == 0)
                                    {
                                        if (measurement_serie == 0)
                                        {
                                            break; // the end of all data
                                        }
                                        else
                                        {
                                            start_index += skip;
                                            measurement_serie = 0;
                                            continue;
                                        }
                                    }
                                    // The first line of a later set stops this file without
                                    // advancing start_index. The next pass of the outer loop then
                                    // decodes that same line for its own set.
                                    if (data_file.scheduledStart == true && data_file.encoded_data.meas_set_No != meas_set)
                                    {
                                        break; // save only the complete measurement set
                                    }

                                    // A remeasured line keeps start_index in place and asks for
                                    // the next repeat. For example, a line of length L flagged
                                    // remeasured is decoded with serie 0, 1, 2 and so on until a
                                    // repeat is not flagged or comes back empty. The index then
                                    // moves on by L.
                                    if (data_file.encoded_data.remeasured)
                                    {
                                        measurement_serie++;
                                    }
                                    else
                                    {
                                        start_index += skip;
                                        measurement_serie = 0;
                                    }

                                    // Rows without valid UTM coordinates are skipped here and do
                                    // not break the chain. The next valid row measures its
                                    // distance from the last valid position stored in xold.
                                    if (Double.IsNaN(data_file.encoded_data.utmcoordinates[0]) == false)
                                    {
                                        if (first == false)
                                        {
                                            length = 0;
                                            first = true;
                                            xold[0] = data_file.encoded_data.utmcoordinates[0];
                                            xold[1] = data_file.encoded_data.utmcoordinates[1];
                                        }
                                        else
                                        {
                                            // The running track length adds the straight distance
                                            // between consecutive valid points. For example,
                                            // (0,0), then (3,4), then (3,10) gives lengths 0, 5
                                            // and 11.
                                            length += Math.Sqrt((data_file.encoded_data.utmcoordinates[0] - xold[0]) * (data_file.encoded_data.utmcoordinates[0] - xold[0]) + (data_file.encoded_data.utmcoordinates[1] - xold[1]) * (data_file.encoded_data.utmcoordinates[1] - xold[1]));
                                            xold[0] = data_file.encoded_data.utmcoordinates[0];
                                            xold[1] = data_file.encoded_data.utmcoordinates[1];
                                        }
                                    }

                                    // For 1D and 2D types, receivers are printed in the order they
                                    // were measured, not in index order. max is the highest order
                                    // number found among measured receivers.
                                    int max = 0;
                                    int order = 0;
                                    if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_set ||
                                        data_file.fileType_Code_limited == (int)Form1.File_Type.type_BB_set ||
                                        data_file.fileType_Code_limited == (int)Form1.File_Type.type_BS_set ||
                                        data_file.fileType_Code_limited == (int)Form1.File_Type.type_INLINE_ROUND_set ||
                                        data_file.fileType_Code_limited == (int)Form1.File_Type.type_GPS_SINGLE_set)
                                    {
                                        // Starting max at -1 means a line with no measured
                                        // receivers leaves max at -1. The print loop then goes
                                        // straight to the pass for unmeasured receivers.
                                        max = -1;
                                        for (int i = 0; i < 10; i++)
                                        {
                                            if ((data_file.encoded_data.measured_order[i] != DataEncoding.ORDER_NOT_MEASURED) && (data_file.encoded_data.measured_order[i] > max))
                                            {
                                                max = (int)data_file.encoded_data.measured_order[i];
                                            }
                                        }

                                        order = 0;
                                        // The loop prints order 0, 1 and so on up to max. Next
                                        // comes one pass for receivers marked ORDER_NOT_MEASURED.
                                        // For example, with max 1 the passes are 0, 1 and then
                                        // ORDER_NOT_MEASURED. The loop exits because the
                                        // post-increment compares the value before incrementing.
                                        do
                                        {
                                            if (order > max) order = DataEncoding.ORDER_NOT_MEASURED;

                                            for (int i = 0; i < 10; i++)
                                            {
                                                // A receiver is printed only if it is in use and its
                                                // order matches the current pass. Each used receiver
                                                // therefore appears exactly once per data line.
                                                if ((data_file.encoded_data.used_receivers[i] == true) && (data_file.encoded_data.measured_order[i] == order))
                                                {
                                                    // x_str[0] and x_str[1] are the current electrodes,
                                                    // shared by all receivers of the line. Receiver i
                                                    // uses entries i+2 and i+3 for its potential
                                                    // electrodes and their names.
                                                    sw_ascii.Write(data_file.encoded_data.x_str[0] + "\t" + data_file.encoded_data.x_str[1] + "\t");
                                                    sw_ascii.Write(data_file.encoded_data.x_str[i + 2] + "\t" + data_file.encoded_data.x_str[i + 3] + "\t" + data_file.encoded_data.el_names[i + 2] + "\t" + data_file.encoded_data.el_names[i + 3] + "\t");
                                                    sw_ascii.Write((data_file.encoded_data.array).ToString() + "\t" + data_file.encoded_data.u_out[i].ToString("0.0", EnUsCulture) + "\t");
                                                    sw_ascii.Write(data_file.encoded_data.i[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_pot[i].ToString() + "\t");
                                                    sw_ascii.Write(data_file.encoded_data.r[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_error[i].ToString("0.0", EnUsCulture));
                                                    for (int j = 0; j < data_file.ip_windows_count; j++)
                                                    {
                                                        sw_ascii.Write("\t" + data_file.encoded_data.ip[i, j].ToString("0.00", EnUsCulture) + "\t" + data_file.encoded_data.ip_error[i, j].ToString("0.0", EnUsCulture));
                                                    }
                                                    // The remeasured marker is added only for
                                                    // manual-start files. The extra channel warning
                                                    // appears when more than one receiver was active.
                                                    if (!data_file.scheduledStart && data_file.encoded_data.remeasured)
                                                    {
                                                        sw_ascii.Write("\t; remeasured");
                                                        if (data_file.encoded_data.receivers_count > 1)
                                                        {
                                                            sw_ascii.Write(" (maybe not all channels)");
                                                        }
                                                    }
                                                    // The int cast truncates, so this flag fires when
                                                    // u_out lies from 0.1 up to just below 0.2. For
                                                    // example, 0.15 times 10 is 1.5, which truncates to
                                                    // 1.
                                                    if ((int)(data_file.encoded_data.u_out[i] * 10) == 1)
                                                    {
                                                        sw_ascii.Write("\t; overcurrent");
                                                    }
                                                    else if ((data_file.encoded_data.i[i] < 0.01) && (data_file.encoded_data.u_out[i] != 0))
                                                    {
                                                        // Reached only when the overcurrent test did not
                                                        // match. It flags rows whose current is under 0.01
                                                        // in the I[mA] column while u_out is non-zero.
                                                        sw_ascii.Write("\t; too low current");
                                                    }
                                                    sw_ascii.WriteLine();
                                                }
                                            }
                                        }
                                        while (order++ != DataEncoding.ORDER_NOT_MEASURED);
                                    }

                                    // 2D rows use the same measured-order printing as the 1D
                                    // types. They add y coordinates for every electrode and a
                                    // direction column, matching the 2D header.
                                    if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_2D_set)
                                    {
                                        max = -1;
                                        for (int i = 0; i < 10; i++)
                                        {
                                            if ((data_file.encoded_data.measured_order[i] != DataEncoding.ORDER_NOT_MEASURED) && (data_file.encoded_data.measured_order[i] > max))
                                            {
                                                max = (int)data_file.encoded_data.measured_order[i];
                                            }
                                        }
                                        order = 0;
                                        do
                                        {
                                            if (order > max) order = DataEncoding.ORDER_NOT_MEASURED;

                                            for (int i = 0; i < 10; i++)
                                            {
                                                if ((data_file.encoded_data.used_receivers[i] == true) && (data_file.encoded_data.measured_order[i] == order))
                                                {
                                                    sw_ascii.Write(data_file.encoded_data.x_str[0] + "\t" + data_file.encoded_data.y_str[0] + "\t" + data_file.encoded_data.x_str[1] + "\t" + data_file.encoded_data.y_str[1] + "\t");
                                                    sw_ascii.Write(data_file.encoded_data.x_str[i + 2] + "\t" + data_file.encoded_data.y_str[i + 2] + "\t" + data_file.encoded_data.x_str[i + 3] + "\t" + data_file.encoded_data.y_str[i + 3] + "\t");
                                                    sw_ascii.Write((data_file.encoded_data.direction).ToString() + "\t" + data_file.encoded_data.el_names[i + 2] + "\t" + data_file.encoded_data.el_names[i + 3] + "\t");
                                                    sw_ascii.Write((data_file.encoded_data.array).ToString() + "\t" + data_file.encoded_data.u_out[i].ToString("0.0", EnUsCulture) + "\t");
                                                    sw_ascii.Write(data_file.encoded_data.i[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_pot[i].ToString() + "\t");
                                                    sw_ascii.Write(data_file.encoded_data.r[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_error[i].ToString("0.0", EnUsCulture));
                                                    for (int j = 0; j < data_file.ip_windows_count; j++)
                                                    {
                                                        sw_ascii.Write("\t" + data_file.encoded_data.ip[i, j].ToString("0.00", EnUsCulture) + "\t" + data_file.encoded_data.ip_error[i, j].ToString("0.0", EnUsCulture));
                                                    }
                                                    if (!data_file.scheduledStart && data_file.encoded_data.remeasured)
                                                    {
                                                        sw_ascii.Write("\t; remeasured");
                                                        if (data_file.encoded_data.receivers_count > 1)
                                                        {
                                                            sw_ascii.Write(" (maybe not all channels)");
                                                        }
                                                    }
                                                    if ((int)(data_file.encoded_data.u_out[i] * 10) == 1)
                                                    {
                                                        sw_ascii.Write("\t; overcurrent");
                                                    }
                                                    else if ((data_file.encoded_data.i[i] < 0.01) && (data_file.encoded_data.u_out[i] != 0))
                                                    {
                                                        sw_ascii.Write("\t; too low current");
                                                    }
                                                    sw_ascii.WriteLine();
                                                }
                                            }
                                        }
                                        while (order++ != DataEncoding.ORDER_NOT_MEASURED);
                                    }

                                    // 3D rows skip the ordering passes and print used receivers in
                                    // index order 0 to 9. A receiver that is not in use produces
                                    // no row.
                                    if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_3D_set)
                                    {
                                        for (int i = 0; i < 10; i++)
                                        {
                                            if (data_file.encoded_data.used_receivers[i] == true)
                                            {
                                                // dy is written before dx, filling the P[m] and S[m]
                                                // columns of the 3D header in that order.
                                                sw_ascii.Write(data_file.encoded_data.dy.ToString(EnUsCulture) + "\t" + data_file.encoded_data.dx.ToString(EnUsCulture) + "\t");
                                                sw_ascii.Write(data_file.encoded_data.x_str[0] + "\t" + data_file.encoded_data.x_str[1] + "\t");
                                                sw_ascii.Write(data_file.encoded_data.x_str[i + 2] + "\t" + data_file.encoded_data.x_str[i + 3] + "\t" + data_file.encoded_data.el_names[i + 2] + "\t" + data_file.encoded_data.el_names[i + 3] + "\t");
                                                sw_ascii.Write((data_file.encoded_data.array).ToString() + "\t" + data_file.encoded_data.u_out[i].ToString("0.0", EnUsCulture) + "\t");
                                                sw_ascii.Write(data_file.encoded_data.i[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_pot[i].ToString() + "\t");
                                                sw_ascii.Write(data_file.encoded_data.r[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_error[i].ToString("0.0", EnUsCulture));
                                                for (int j = 0; j < data_file.ip_windows_count; j++)
                                                {
                                                    sw_ascii.Write("\t" + data_file.encoded_data.ip[i, j].ToString("0.00", EnUsCulture) + "\t" + data_file.encoded_data.ip_error[i, j].ToString("0.0", EnUsCulture));
                                                }
                                                sw_ascii.Write("\t" + data_file.encoded_data.note);
                                                sw_ascii.Write("\t" + data_file.encoded_data.lat + "\t" + data_file.encoded_data.lon + "\t" + data_file.encoded_data.alt + "\t" + data_file.encoded_data.time + "\t" + data_file.encoded_data.satellites + "\t" + data_file.encoded_data.horiz_dilution);
                                                // Unlike the 1D and 2D rows, the 3D, circle and GPS
                                                // multi rows never get the remeasured marker. They
                                                // still get the current warnings.
                                                if ((int)(data_file.encoded_data.u_out[i] * 10) == 1)
                                                {
                                                    sw_ascii.Write("\t; overcurrent");
                                                }
                                                else if ((data_file.encoded_data.i[i] < 0.01) && (data_file.encoded_data.u_out[i] != 0))
                                                {
                                                    sw_ascii.Write("\t; too low current");
                                                }
                                                sw_ascii.WriteLine();
                                            }
                                        }
                                    }

                                    // Circle rows leave out the four electrode-position columns
                                    // and go straight from the P and S offsets to the electrode
                                    // names, as their header does.
                                    if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_UDS_3D_circle_set)
                                    {
                                        for (int i = 0; i < 10; i++)
                                        {
                                            if (data_file.encoded_data.used_receivers[i] == true)
                                            {
                                                sw_ascii.Write(data_file.encoded_data.dy.ToString(EnUsCulture) + "\t" + data_file.encoded_data.dx.ToString(EnUsCulture) + "\t");
                                                sw_ascii.Write(data_file.encoded_data.el_names[i + 2] + "\t" + data_file.encoded_data.el_names[i + 3] + "\t");
                                                sw_ascii.Write((data_file.encoded_data.array).ToString() + "\t" + data_file.encoded_data.u_out[i].ToString("0.0", EnUsCulture) + "\t");
                                                sw_ascii.Write(data_file.encoded_data.i[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_pot[i].ToString() + "\t");
                                                sw_ascii.Write(data_file.encoded_data.r[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_error[i].ToString("0.0", EnUsCulture));
                                                for (int j = 0; j < data_file.ip_windows_count; j++)
                                                {
                                                    sw_ascii.Write("\t" + data_file.encoded_data.ip[i, j].ToString("0.00", EnUsCulture) + "\t" + data_file.encoded_data.ip_error[i, j].ToString("0.0", EnUsCulture));
                                                }
                                                sw_ascii.Write("\t" + data_file.encoded_data.note);
                                                sw_ascii.Write("\t" + data_file.encoded_data.lat + "\t" + data_file.encoded_data.lon + "\t" + data_file.encoded_data.alt + "\t" + data_file.encoded_data.time + "\t" + data_file.encoded_data.satellites + "\t" + data_file.encoded_data.horiz_dilution);
                                                if ((int)(data_file.encoded_data.u_out[i] * 10) == 1)
                                                {
                                                    sw_ascii.Write("\t; overcurrent");
                                                }
                                                else if ((data_file.encoded_data.i[i] < 0.01) && (data_file.encoded_data.u_out[i] != 0))
                                                {
                                                    sw_ascii.Write("\t; too low current");
                                                }
                                                sw_ascii.WriteLine();
                                            }
                                        }
                                    }

                                    if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_GPS_MULTI_set)
                                    {
                                        for (int i = 0; i < 10; i++)
                                        {
                                            if (data_file.encoded_data.used_receivers[i] == true)
                                            {
                                                // Rows without UTM coordinates write three empty
                                                // tab-separated columns. The remaining columns
                                                // therefore stay under the right headers.
                                                if (Double.IsNaN(data_file.encoded_data.utmcoordinates[0]) == false)
                                                {
                                                    // The track value is the distance accumulated up to
                                                    // and including this row. Every receiver of the same
                                                    // data line shows the same value.
                                                    sw_ascii.Write(data_file.encoded_data.utmcoordinates[0].ToString("0.0", EnUsCulture) + "\t" + data_file.encoded_data.utmcoordinates[1].ToString("0.0", EnUsCulture) + "\t" + length.ToString("0.0", EnUsCulture) + "\t");
                                                }
                                                else
                                                {
                                                    sw_ascii.Write("\t\t\t");
                                                }
                                                sw_ascii.Write(data_file.encoded_data.x_str[0] + "\t" + data_file.encoded_data.x_str[1] + "\t");
                                                sw_ascii.Write(data_file.encoded_data.x_str[i + 2] + "\t" + data_file.encoded_data.x_str[i + 3] + "\t" + data_file.encoded_data.el_names[i + 2] + "\t" + data_file.encoded_data.el_names[i + 3] + "\t");
                                                sw_ascii.Write((data_file.encoded_data.array).ToString() + "\t" + data_file.encoded_data.u_out[i].ToString("0.0", EnUsCulture) + "\t");
                                                sw_ascii.Write(data_file.encoded_data.i[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_pot[i].ToString() + "\t");
                                                sw_ascii.Write(data_file.encoded_data.r[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_error[i].ToString("0.0", EnUsCulture));
                                                for (int j = 0; j < data_file.ip_windows_count; j++)
                                                {
                                                    sw_ascii.Write("\t" + data_file.encoded_data.ip[i, j].ToString("0.00", EnUsCulture) + "\t" + data_file.encoded_data.ip_error[i, j].ToString("0.0", EnUsCulture));
                                                }
                                                sw_ascii.Write("\t" + data_file.encoded_data.lat + "\t" + data_file.encoded_data.lon + "\t" + data_file.encoded_data.alt + "\t" + data_file.encoded_data.time + "\t" + data_file.encoded_data.satellites + "\t" + data_file.encoded_data.horiz_dilution);
                                                if ((int)(data_file.encoded_data.u_out[i] * 10) == 1)
                                                {
                                                    sw_ascii.Write("\t; overcurrent");
                                                }
                                                else if ((data_file.encoded_data.i[i] < 0.01) && (data_file.encoded_data.u_out[i] != 0))
                                                {
                                                    sw_ascii.Write("\t; too low current");
                                                }
                                                sw_ascii.WriteLine();
                                            }
                                        }
                                    }

                                    // VES rows write only the offsets, voltage, deviation, note
                                    // and GPS fields for each used receiver. No warning flags are
                                    // appended.
                                    if (data_file.fileType_Code_limited == (int)Form1.File_Type.type_VES_set)
                                    {
                                        for (int i = 0; i < 10; i++)
                                        {
                                            if (data_file.encoded_data.used_receivers[i] == true)
                                            {
                                                sw_ascii.Write(data_file.encoded_data.dy.ToString(EnUsCulture) + "\t" + data_file.encoded_data.dx.ToString(EnUsCulture) + "\t");
                                                sw_ascii.Write(data_file.encoded_data.u[i].ToString("0.000", EnUsCulture) + "\t" + data_file.encoded_data.u_error[i].ToString("0.0", EnUsCulture));
                                                sw_ascii.Write("\t" + data_file.encoded_data.note);
                                                sw_ascii.Write("\t" + data_file.encoded_data.lat + "\t" + data_file.encoded_data.lon + "\t" + data_file.encoded_data.alt + "\t" + data_file.encoded_data.time + "\t" + data_file.encoded_data.satellites + "\t" + data_file.encoded_data.horiz_dilution);
                                                sw_ascii.WriteLine();
                                            }
                                        }
                                    } // end of type_VES_set
                                } // end of one txt file
                            }
                        } // and cycle of meas sets
                    }
                    catch
                    {
                        // Any exception anywhere in the report loop ends up here. Later sets are
                        // not written, and the return value may still be the path of the file that
                        // was open when it failed.
                        MessageBox.Show("Cannot save file " + filename + "." + data_file.fileType_NameExtension);
                    }
                }
                else // Saving Methodfile
                {
                    // Built from the raw datafile before the try block. An exception in this
                    // constructor is not caught by the handler below and reaches the caller.
                    Methodfile methodfile_to_save = new Methodfile(data_file.datafile, EnUsCulture);
                    try
                    {
                        // This branch ignores both the overwrite and corrupted arguments. An
                        // existing file always brings up the save dialog, and no "_CORRUPTED"
                        // suffix is added.
                        string file_name = path + "\\" + data_file.fileName + "." + data_file.fileType_NameExtension;
                        if (File.Exists(file_name))
                        {
                            string Ext = data_file.fileType_NameExtension;
                            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                            saveFileDialog1.FileName = data_file.fileName + "." + data_file.fileType_NameExtension;
                            saveFileDialog1.InitialDirectory = (path);
                            saveFileDialog1.AddExtension = true;
                            saveFileDialog1.DefaultExt = (Ext);
                            saveFileDialog1.Filter = Ext + " file|*." + Ext;
                            saveFileDialog1.Title = "The file " + data_file.fileName + "." + data_file.fileType_NameExtension + " already exists, save as...";
                            saveFileDialog1.OverwritePrompt = true;
                            var result = saveFileDialog1.ShowDialog();
                            if (result == DialogResult.OK || result == DialogResult.Yes)
                            {
                                file_name = saveFileDialog1.FileName;
                            }
                            else
                            {
                                // Cancelling the dialog returns an empty string, and no method
                                // file is written.
                                return "";
                            }
                        }

                        if (file_name.Contains("\\") == false)
                        {
                            file_name = path + "\\" + file_name;
                        }

                        using (StreamWriter sw_txt = new StreamWriter(file_name, false, System.Text.Encoding.ASCII))
                        {
                            filename_saved = file_name;

                            // Each header value is followed by tabs and a semicolon comment naming
                            // the field. The first line carries the note.
                            sw_txt.WriteLine(methodfile_to_save.get_note + "\t\t;method description");
                            // An empty list of infinite electrodes is written as "0", so the line
                            // always starts with a value before its comment.
                            if (methodfile_to_save.get_inf_electrodes == "") sw_txt.Write("0");
                            sw_txt.WriteLine(methodfile_to_save.get_inf_electrodes + "\t\t;list of infinite electrodes");
                            // The geometric limit value is always written. Its comment depends on
                            // the type: a factor limit for borehole types, an electrode count for
                            // 3D, and none otherwise.
                            sw_txt.Write(methodfile_to_save.get_geom_limit_string);
                            if ((methodfile_to_save.get_filetype == Methodfile.File_Type.type_BB_set) || (methodfile_to_save.get_filetype == Methodfile.File_Type.type_BS_set))
                                sw_txt.Write("\t\t;geometric factor limit");
                            if (methodfile_to_save.get_filetype == Methodfile.File_Type.type_UDS_3D_set)
                                sw_txt.Write("\t\t;number of electrodes used");
                            sw_txt.WriteLine();
                            // The shift line is left unterminated. The WriteLine that opens the
                            // first section ends it; with no datalines, the file ends on this
                            // line.
                            sw_txt.Write(methodfile_to_save.get_shift_string);
                            if (methodfile_to_save.get_filetype == Methodfile.File_Type.type_BB_set)
                                sw_txt.Write("\t\t;shift in borehole 'b' permission");
                            else if (methodfile_to_save.get_filetype == Methodfile.File_Type.type_BS_set)
                                sw_txt.Write("\t\t;shift in surface permission");

                            // Starting at -1 ensures that the first dataline always opens a
                            // section header, whatever its type.
                            int current_type = -1;
                            for (int i = 0; i < methodfile_to_save.datalines.Length; i++)
                            {
                                // A new section is opened only when the type changes. For example,
                                // types 0, 0, 1 give one "1 channel" section with two lines, then
                                // a "10 channels" section with one line.
                                if (methodfile_to_save.datalines[i].type != current_type) // if the datafile is not the same type (e.g. 1 channel, 10 channels)
                                {
                                    sw_txt.WriteLine();
                                    switch (methodfile_to_save.datalines[i].type)
                                    {
                                        case 0: // 1 channel
                                            sw_txt.WriteLine();
                                            sw_txt.WriteLine("1 channel");
                                            // Only VES method files add a channel column to the
                                            // single-channel header.
                                            if (methodfile_to_save.get_filetype == Methodfile.File_Type.type_VES_set)
                                            {
                                                sw_txt.Write(";C1\tC2\tP1\tP2\tarray\tchannel");
                                            }
                                            else
                                            {
                                                sw_txt.Write(";C1\tC2\tP1\tP2\tarray");
                                            }
                                            current_type = methodfile_to_save.datalines[i].type;
                                            break;
                                        case 1: // 10 channels
                                            sw_txt.WriteLine();
                                            sw_txt.WriteLine("10 channels");
                                            // The 10- and 5-channel sections share one column
                                            // header, with potential electrodes P1 to P11 and a
                                            // receivers column.
                                            sw_txt.Write(";C1\tC2\tP1\tP2\tP3\tP4\tP5\tP6\tP7\tP8\tP9\tP10\tP11\tarray\treceivers");
                                            current_type = methodfile_to_save.datalines[i].type;
                                            break;
                                        case 2: // 5 channels
                                            sw_txt.WriteLine();
                                            sw_txt.WriteLine("5 channels");
                                            sw_txt.Write(";C1\tC2\tP1\tP2\tP3\tP4\tP5\tP6\tP7\tP8\tP9\tP10\tP11\tarray\treceivers");
                                            current_type = methodfile_to_save.datalines[i].type;
                                            break;
                                        case 3: // Electrode positions
                                            sw_txt.WriteLine();
                                            sw_txt.WriteLine("Electrodes positions");
                                            sw_txt.Write(";x\ty\tz");
                                            current_type = methodfile_to_save.datalines[i].type;
                                            break;
                                    }
                                }
                                // Each data line is preceded by its own line break rather than
                                // followed by one. The file therefore ends without a trailing
                                // newline.
                                sw_txt.WriteLine();
                                sw_txt.Write(methodfile_to_save.datalines[i].text);
                            }
                        }
                    }
                    catch
                    {
                        // Reports a write failure with the base name only. If the file had already
                        // been opened, the return value still carries its path.
                        MessageBox.Show("Cannot save file " + data_file.fileName + "." + data_file.fileType_NameExtension);
                    }
                }
            }
            // Returns the path of the last file opened in either branch. Empty means no file was
            // opened at all.
            return filename_saved;
        }
    }
}
