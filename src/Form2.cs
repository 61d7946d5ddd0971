/*
 * Export dialog that turns measurement files read through DataExporting into one of five text
 * layouts chosen by fileType. The constructor opens each source file once to fill the array and IP
 * window lists, build the file list label and hide controls that do not apply; it also sets
 * max_ip_time, which Export later uses as the limit for a custom IP window. Export reads the
 * filter values from the controls, settles the destination name, then runs one branch per
 * fileType. For fileTypes 0 and 1 the data rows go first to a temporary file, because the header
 * needs the row count and extents; the header is then written to destFile and the rows are copied
 * after it. Every DataExporting opened is closed after use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using ProtoBuf;
using System.Text.RegularExpressions;

namespace ARESII_Data_Transfer
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Paths chosen by the caller. Index 0 is the reference file: its header gives the title
        /// line, spacing, IP window lengths and source type for most header decisions in Export,
        /// while the other files add rows or, with time monitoring, extra columns.
        /// </summary>
        private string[] sourceFileList;
        /// <summary>
        /// Target path. It is replaced by the "..." button or by the "already exists" dialog in
        /// Export. Export takes its last three characters as the type and splits it at the last
        /// backslash, so it must hold a backslash and a three-letter extension.
        /// </summary>
        private string destFile;
        /// <summary>
        /// Output layout selector from the caller, 0 to 4. Each value has its own branch in Export
        /// and its own window title in the constructor; other values keep the designer title and
        /// take the last branch of Export.
        /// </summary>
        private int fileType;
        /// <summary>
        /// Used both to parse every text box and to format the numbers written to the output, so
        /// the decimal separator in the files follows this culture.
        /// </summary>
        private CultureInfo cultureInfo;
        /// <summary>
        /// When true, an existing destination is overwritten without asking. fileType 2 skips this
        /// check and asks for each sounding file that already exists instead.
        /// </summary>
        private bool overwrite = false;
        /// <summary>
        /// Smallest end time of the last IP window over all source files, set in the constructor.
        /// It starts high so that the first file always lowers it; Export rejects a custom window
        /// that ends after it, and the constructor uses it as the default end time.
        /// </summary>
        private float max_ip_time = 999999;

        /// <summary>
        /// Sets up the dialog from the source files; nothing is written here. For every fileType
        /// but 4, each file is opened once to collect array names, IP windows, position text and
        /// flags that show or hide controls. Because the flags are applied per file, a control
        /// hidden by one file stays hidden even if a later file would need it.
        /// </summary>
        public Form2(string[] _sourceFileList, string _destFile, int _fileType, CultureInfo _cultureInfo, bool _overwrite)
        {
            InitializeComponent();
            sourceFileList = _sourceFileList;
            destFile = _destFile;
            fileType = _fileType;
            cultureInfo = _cultureInfo;
            overwrite = _overwrite;
            // Density and the uncertain-IP checkbox start hidden and are shown below only when
            // some source file needs them, so one such file among many is enough to show them.
            textBox_Density.Visible = false;
            label_Density.Visible = false;
            checkBox_Uncertain_IP.Visible = false;

            // Only the window title depends on this switch; any other value keeps the designer
            // title "Export - data filter".
            switch (_fileType)
            {
                case 0: this.Text = "Export to Res2DInv - data filter"; break;
                case 1: this.Text = "Export to Res3DInv - data filter"; break;
                case 2: this.Text = "Export to IPI2WIN - data filter"; break;
                case 3: this.Text = "Export to Surfer - data filter"; break;
                case 4: this.Text = "Full Wave Export"; break;
                default: break;
            }

            // Clears the designer placeholder so the loop below can append one line per listed
            // file.
            label_Source_list.Text = "";

            // Full-wave export (4) reads only the first file and uses no filters, so the per-file
            // scan is skipped and the else branch hides the filter panels.
            if (_fileType != 4)
            {
                for (int i = 0; i < _sourceFileList.Length; i++)
                {
                    // Opening the reader reads the file header; fields used here such as filetype,
                    // list_of_used_arrays, ip_windows_count and profile_position_* come from it.
                    // The reader is closed at the end of each pass.
                    DataExporting data = new DataExporting(_sourceFileList[i], cultureInfo);

                    // A source of type 4 hides the resistivity panel, method choice and IP panel.
                    // Nothing later in the loop sets them visible again, so one such file hides
                    // them for the whole export.
                    if (data.filetype == 4)
                    {
                        panel_Resistivity.Visible = false;
                        comboBox_Method.Visible = false;
                        label_Method.Visible = false;
                        panel_IP.Visible = false;
                    }

                    // Since && binds tighter than ||, a type 2 source hides these controls for
                    // every fileType, while types 3 and 8 hide them only when fileType is 3. The
                    // IP window combo is left visible, so only the window choice still matters in
                    // that case.
                    if ((data.filetype == 3 && _fileType == 3) || (data.filetype == 2 || data.filetype == 8 && _fileType == 3))
                    {
                        panel_Resistivity.Visible = false;
                        comboBox_Method.Visible = false;
                        label_Method.Visible = false;

                        textBox_IPrange_From.Visible = false;
                        textBox_IPrange_To.Visible = false;
                        label_perc_IPrange.Visible = false;
                        label_IPrange_line.Visible = false;
                        label_ipRange.Visible = false;
                        textBox_IPmaxError.Visible = false;
                        label_maxIPError.Visible = false;
                        label_perc_IP_error.Visible = false;
                    }

                    // Types 5 and 6 need a density value; Export uses it to space the surface and
                    // borehole electrodes in the fileType 0 header.
                    if (data.filetype == 5 || data.filetype == 6)
                    {
                        textBox_Density.Visible = true;
                        label_Density.Visible = true;
                    }

                    // Time monitoring needs several files exported together in fileType 0. This is
                    // evaluated on every pass and gives the same result each time, so it does not
                    // depend on the file type.
                    if (_fileType == 0 && _sourceFileList.Length > 1)
                    {
                        checkBox_Time_Monitoring.Visible = true;
                    }
                    else
                    {
                        checkBox_Time_Monitoring.Visible = false;
                    }

                    // With six or more files only the first two and the last two are listed. For 8
                    // files, indices 0, 1, 6 and 7 are shown and a dotted line at index 2 stands
                    // for indices 2 to 5. Lists of five or fewer are shown in full.
                    if (i < 2 || i > _sourceFileList.Length - 3 || _sourceFileList.Length < 6)
                    {
                        // Paths of 70 characters or more are cut to their last 67 characters
                        // behind "...", so each listed path stays at 70 characters.
                        if (_sourceFileList[i].Length < 70)
                            label_Source_list.Text += _sourceFileList[i];
                        else
                            label_Source_list.Text += "..." + _sourceFileList[i].Substring(_sourceFileList[i].Length - 67);

                        // An empty direction means the file has no profile position, so nothing is
                        // added. A direction of "-" shows only the two coordinates without a
                        // direction.
                        if (data.profile_position_dir != "")
                        {
                            label_Source_list.Text += " (" + data.profile_position_x.ToString(cultureInfo) + ", " + data.profile_position_y.ToString(cultureInfo);

                            if (data.profile_position_dir != "-") label_Source_list.Text += ", " + data.profile_position_dir;

                            label_Source_list.Text += ")";
                        }

                        label_Source_list.Text += "\n";
                    }

                    // Written once, at the third file, in place of the entries that are not
                    // listed.
                    if (_sourceFileList.Length > 5 && i == 2)
                    {
                        label_Source_list.Text += "..............................\n";
                    }

                    // Merges the array names of all files into the Method combo; empty names are
                    // skipped.
                    foreach (string arrayName in data.list_of_used_arrays)
                    {
                        if (arrayName != "")
                        {
                            bool notAllowed = false;

                            // A name that is already in the list is not added again, so the combo
                            // holds each array once whatever the number of files using it.
                            for (int j = 0; j < comboBox_Method.Items.Count; j++)
                            {
                                if (comboBox_Method.Items[j].ToString() == arrayName) notAllowed = true;
                            }

                            // For a type 3 source exported with fileType 0 or 1 the export loop
                            // writes only the '10ch Pole-Dipole' array, so other names are refused
                            // and the user is told. The message can appear once per array name for
                            // each such file.
                            if (data.filetype == 3)
                            {
                                if (_fileType == 0 || _fileType == 1)
                                {
                                    if (data.array_name != "10ch Pole-Dipole")
                                    {
                                        MessageBox.Show("Only '10ch Pole-Dipole' will be exported!");
                                        notAllowed = true;
                                    }
                                }
                            }

                            if (!notAllowed)
                            {
                                comboBox_Method.Items.Add(arrayName);
                            }

                            // Runs after every non-empty name, added or not, so the last item in
                            // the list ends up selected. With an empty list Count - 1 is -1, which
                            // clears the selection.
                            comboBox_Method.SelectedIndex = comboBox_Method.Items.Count - 1;
                        }
                    }


                    // Adds entries only past the ones already in the list, so the combo grows to
                    // the largest window count among the files. Index 0 stays "none"; entry j is
                    // labelled from window j-1 of the first file that had that many windows. With
                    // three windows and a list holding "none" and "IP1", IP2 and IP3 are added.
                    for (int j = comboBox_IPwindow.Items.Count; j < data.ip_windows_count + 1; j++)
                        comboBox_IPwindow.Items.Add("IP" + j.ToString() + " (" + data.ip_windows_lengths[j - 1].ToString() + " ms)");

                    // ip_windows_times[ip_windows_count] is taken as the end time of the last
                    // window. Keeping the minimum over all files means a custom window below this
                    // limit lies inside the IP record of each file.
                    if (data.ip_windows_times[data.ip_windows_count] < max_ip_time) max_ip_time = data.ip_windows_times[data.ip_windows_count];

                    // Shown as soon as any file reports a sensitive IP measurement; it is never
                    // hidden again here.
                    if(data.sensitive_ip_measurement == true) checkBox_Uncertain_IP.Visible = true;

                    // Each reader is closed before the next file is opened, so only one file is
                    // open at a time during the scan.
                    data.Close();

                }
            }
            else
            {
                // Full-wave export lists only the first file and needs no filter or IP controls.
                panel_Resistivity.Visible = false;
                comboBox_Method.Visible = false;
                label_Method.Visible = false;
                panel_IP.Visible = false;
                label_Source_list.Text += _sourceFileList[0];
            }

            // Same 70/67 character truncation as the source list.
            if (_destFile.Length < 70)
                label_Destination.Text = "Destination file: " + _destFile;
            else
                label_Destination.Text = "Destination file: ..." + _destFile.Substring(_destFile.Length - 67);

            // A combo holding only "none" means no file had IP windows. Hiding the panel also
            // switches IP off in Export, which tests panel_IP.Visible before using any IP setting.
            if (comboBox_IPwindow.Items.Count == 1)
            {
                panel_IP.Visible = false;
            }
            else
            {
                // The custom window entry is always added last;
                // comboBox_IPwindow_SelectedIndexChanged and Export recognise it as Items.Count -
                // 1. Selecting index 0 raises that handler, which hides the time boxes. The
                // default custom range then runs from 5 ms to max_ip_time rounded to a whole
                // number.
                comboBox_IPwindow.Items.Add("ip redefine");
                comboBox_IPwindow.SelectedIndex = 0;
                textBox_ipTimeFrom.Text = "5";
                textBox_ipTimeTo.Text = max_ip_time.ToString("0");
            }
        }

        /// <summary>
        /// KeyPress filter shared by every numeric text box in the designer. It keeps input to an
        /// optional leading minus, digits and one point, with at most two decimals and at most six
        /// digits before a point.
        /// </summary>
        private void textBox_minCurrent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key outside the allowed set is blocked, except backspace so that editing still
            // works.
            if ("-0123456789.".IndexOf(e.KeyChar) == -1)
            {
                if (e.KeyChar != '\b') e.Handled = true;
                return;
            }

            // A minus typed into a box that already holds text clears the box first, so a minus
            // can only start a value; the key itself is still inserted after the clear.
            if (e.KeyChar == '-' && ((TextBox)sender).Text != "")
            {
                ((TextBox)sender).Text = "";
            }

            if (e.KeyChar == ',') e.KeyChar = '.';

            // A second point is refused.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(e.KeyChar) != -1)
            {
                e.Handled = true;
                return;
            }

            // With a point present, two decimals are the limit. For "1.25" the length 4 minus the
            // point index 1 gives 3, so the box is selected whole and the key dropped; the next
            // key then passes because the selection covers all the text, and it replaces the
            // value. "1.2" gives 2 and still accepts a key.
            if (((TextBox)sender).Text.IndexOf('.') != -1)
            {
                if(((TextBox)sender).Text.Length - ((TextBox)sender).Text.IndexOf('.') > 2 && ((TextBox)sender).SelectionLength != ((TextBox)sender).Text.Length)
                {
                    ((TextBox)sender).SelectAll();
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Without a point, a key other than the point is refused once the box holds six
                // characters, so a point can still be added to a six-digit number.
                if (e.KeyChar != '.' && ((TextBox)sender).Text.Length > 5)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Shared by both combo boxes. Swallowing every key stops typed text, so a value can only
        /// be picked from the drop-down list.
        /// </summary>
        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Lets the user choose a different destination. The dialog opens with the current path, in
        /// its folder when the path holds a backslash, and uses the current extension as default
        /// and filter.
        /// </summary>
        private void button_DestinationFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = destFile;
            if (destFile.LastIndexOf('\\') != -1) dialog.InitialDirectory = destFile.Substring(0, destFile.LastIndexOf('\\'));
            dialog.AddExtension = true;
            dialog.DefaultExt = destFile.Substring(destFile.Length - 4);
            dialog.Filter = dialog.DefaultExt + " file|*." + dialog.DefaultExt;
            dialog.Title = "Save as...";
            dialog.OverwritePrompt = true;
            DialogResult result = dialog.ShowDialog();
            // Cancel or any other result leaves destFile and the label unchanged.
            if (result != DialogResult.Yes && result != DialogResult.OK) return;
            // Forward slashes become backslashes because Export splits the path at the last
            // backslash.
            destFile = dialog.FileName.Replace('/', '\\');
            if (destFile.Length < 70)
                label_Destination.Text = "Destination file: " + destFile;
            else
                label_Destination.Text = "Destination file: ..." + destFile.Substring(destFile.Length - 67);
        }

        /// <summary>
        /// Shows the custom time range boxes only while the last entry, "ip redefine", is selected;
        /// any other window, including "none", hides them.
        /// </summary>
        private void comboBox_IPwindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_IPwindow.SelectedIndex == comboBox_IPwindow.Items.Count - 1)
            {
                textBox_ipTimeFrom.Visible = true;
                textBox_ipTimeTo.Visible = true;
                label_IPtime_line.Visible = true;
                label_ms.Visible = true;
            }
            else
            {
                textBox_ipTimeFrom.Visible = false;
                textBox_ipTimeTo.Visible = false;
                label_IPtime_line.Visible = false;
                label_ms.Visible = false;
            }
        }

        /// <summary>
        /// Closes the dialog without exporting.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the export chosen by fileType. Filter values are read and checked first, then the
        /// destination name is settled, then one of five branches writes the output; each branch
        /// closes the form when it finishes. aply_filters false swaps the user's resistivity
        /// filters for fixed wide limits. Any exception while writing shows "Cannot export" and
        /// closes the form.
        /// </summary>
        public void Export(bool aply_filters)
        {
            float _minResistivity = 0;
            float _maxResistivity = 0;
            float _maxResistivityError = 0;
            float _minCurrent = 0;
            float _minPotential = 0;
            float ip_maxError = 0;

            float dev_from = 0;
            float dev_to = 0;

            int density = 1;

            bool ip_recalculate = false;

            // -1 marks a custom window taken from the time boxes; otherwise it is the zero-based
            // index of a standard window. It is passed with recalc_start and recalc_end to
            // ip_val_recalc and ip_dev_recalc, and decides how the window is named in title lines.
            int ipWindowIndex = -1;
            float recalc_start = 0;
            float recalc_end = 0;

            // Counts written data rows. fileTypes 0 and 1 put this count in the header, which is
            // why their rows are written to a temporary file before the header.
            int dataCount = 0;

            // Short code of the chosen array. In fileTypes 0 and 1 only lines whose array_value
            // equals it are exported, and it selects the array code lines in the header.
            string array_val = "";

            // fileTypes 3 and 4 use no method, and the combo may have no selection there. A combo
            // item that matches no case leaves array_val empty, so no line is exported.
            if (fileType != 3 && fileType != 4)
            {
                switch (comboBox_Method.SelectedItem.ToString())
                {
                    case "GEN (general array)":
                        array_val = "gen"; break;
                    case "WA (wenner-alpha)":
                        array_val = "wa"; break;
                    case "WB (wenner-beta)":
                        array_val = "wb"; break;
                    case "WG (wenner-gamma)":
                        array_val = "wg"; break;
                    case "WS (wenner-schlumberger)":
                        array_val = "ws"; break;
                    case "DD (dipole-dipole)":
                        array_val = "dd"; break;
                    case "EDD (equatorial dipole-dipole)":
                        array_val = "edd"; break;
                    case "PD (pole-dipole)":
                        array_val = "pd"; break;
                    case "RPD (reverse pole-dipole)":
                        array_val = "rpd"; break;
                    case "PP (pole-pole)":
                        array_val = "pp"; break;
                    case "MGM (multiple gradient)":
                        array_val = "mgm"; break;
                }
            }

            // Any parse failure in this block shows "Invalid value" and returns before a file is
            // touched.
            try
            {
                _minResistivity = float.Parse(textBox_minRes.Text, cultureInfo);
                _maxResistivity = float.Parse(textBox_maxRes.Text, cultureInfo);
                _maxResistivityError = float.Parse(textBox_maxResError.Text, cultureInfo);
                _minCurrent = float.Parse(textBox_minCurrent.Text, cultureInfo);
                _minPotential = float.Parse(textBox_minPotential.Text, cultureInfo);

                // Density is parsed even when its box is hidden, where the designer default "2"
                // applies, and is then clamped to 1..100.
                density = int.Parse(textBox_Density.Text, cultureInfo);
                if (density < 1) density = 1;
                if (density > 100) density = 100;

                // An unfiltered export keeps almost every line: resistivity from 0.01 to
                // 1,000,000, error up to 500, current and potential down to 0.01, density 1. The
                // IP settings below are read the same way in both cases.
                if (!aply_filters)
                {
                    _minResistivity = 0.01F;
                    _maxResistivity = 1000000;
                    _maxResistivityError = 500;
                    _minCurrent = 0.01F;
                    _minPotential = 0.01F;
                    density = 1;
                }

                // IP settings are read only while the IP panel is visible and a window other than
                // "none" is chosen; otherwise ipWindowIndex stays -1 and recalc_start and
                // recalc_end stay 0.
                if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                {
                    ip_maxError = float.Parse(textBox_IPmaxError.Text, cultureInfo);
                    dev_from = float.Parse(textBox_IPrange_From.Text, cultureInfo);
                    dev_to = float.Parse(textBox_IPrange_To.Text, cultureInfo);
                    ip_recalculate = true;

                    // Custom window: the start must be at least 5 and the end at most max_ip_time,
                    // the shortest IP record among the files. A value outside these limits shows a
                    // message and returns without exporting.
                    if (comboBox_IPwindow.SelectedIndex == comboBox_IPwindow.Items.Count - 1)
                    {
                        recalc_start = float.Parse(textBox_ipTimeFrom.Text, cultureInfo);
                        if (recalc_start < 5)
                        {
                            MessageBox.Show("Invalid value - ip time");
                            return;
                        }
                        recalc_end = float.Parse(textBox_ipTimeTo.Text, cultureInfo);
                        if (recalc_end > max_ip_time)
                        {
                            MessageBox.Show("Invalid value - ip time");
                            return;
                        }
                    }
                    else
                    {
                        // Standard window k sits at combo index k+1. Its start is the sum of the
                        // lengths of the windows before it in the first source file, and its end
                        // is the start plus its own length. Lengths 10, 20 and 40 with IP2 chosen
                        // give ipWindowIndex 1, start 10 and end 30.
                        if (comboBox_IPwindow.SelectedIndex != 0)
                        {
                            ipWindowIndex = comboBox_IPwindow.SelectedIndex - 1;
                            DataExporting data = new DataExporting(sourceFileList[0], cultureInfo);

                            for (int i = 0; i < ipWindowIndex; i++)
                            {
                                recalc_start += data.ip_windows_lengths[i];
                            }

                            recalc_end = recalc_start + data.ip_windows_lengths[ipWindowIndex];

                            data.Close();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Invalid value");
                return;
            }
            
            try
            {
                // The last three characters become the type and the text before the last backslash
                // the folder; destFileName keeps the name with its extension.
                string destFileType = destFile.Substring(destFile.Length - 3);
                string destFileDir = destFile.Substring(0, destFile.LastIndexOf('\\'));
                string destFileName = destFile.Substring(destFile.LastIndexOf('\\') + 1);

                // When the file exists and overwriting is off, the user picks another name; cancel
                // ends the export before anything is written. fileType 2 writes to derived
                // per-sounding names, which are checked one by one later.
                if (fileType != 2 && File.Exists(destFile) && !overwrite)
                {
                    destFileName = destFileName.Substring(0, destFileName.Length - 4);
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.FileName = destFileName + "." + destFileType;
                    dialog.InitialDirectory = destFileDir;
                    dialog.AddExtension = true;
                    dialog.DefaultExt = destFileType;
                    dialog.Filter = destFileType + " file|*." + destFileType;
                    dialog.Title = "The file " + destFileName + "." + destFileType + " already exists, save as...";
                    dialog.OverwritePrompt = true;
                    DialogResult result = dialog.ShowDialog();
                    if (result != DialogResult.Yes && result != DialogResult.OK) return;
                    destFileName = dialog.FileName.Replace('/', '\\');
                    // A bare file name from the dialog is put back into the original folder, then
                    // type, folder and name are split again from the new path.
                    if (!destFileName.Contains("\\")) destFileName = destFileDir + "\\" + destFileName;
                    destFile = destFileName;
                    destFileType = destFile.Substring(destFile.Length - 3);
                    destFileDir = destFile.Substring(0, destFile.LastIndexOf('\\'));
                    destFileName = destFile.Substring(destFile.LastIndexOf('\\') + 1);
                }

                // Temporary file in the destination folder whose name starts with an underscore.
                // fileTypes 0 and 1 write their data rows here first, because the header needs the
                // row count and grid extents known only after all rows are read; the rows are then
                // copied into destFile and this file is deleted.
                string destFileExtLess = destFileDir + "\\_" + destFileName + "." + destFileType;

                // Full-wave export. The first source file is read as a protobuf FWMeasuredData;
                // other source files are ignored. Each measurement becomes one tab-separated
                // electrode line followed by a line of voltage samples and a line of current
                // samples.
                if (fileType == 4)
                {
                    using (System.IO.FileStream fileIn = File.OpenRead(sourceFileList[0]))
                    {
                        FWMeasuredData inObject = Serializer.Deserialize<FWMeasuredData>(fileIn);
                        using (StreamWriter sw = new StreamWriter(destFile, false, System.Text.Encoding.ASCII))
                        {
                            // Header lines with fixed labels; the time is written as zero-padded
                            // hours, minutes and seconds, and the date in DateTime's default text
                            // form.
                            sw.WriteLine("Device: " + inObject.SN);
                            sw.WriteLine("Time: " + inObject.datetime.Hour.ToString("00") + ":" + inObject.datetime.Minute.ToString("00") + ":" + inObject.datetime.Second.ToString("00"));
                            sw.WriteLine("Date: " + inObject.datetime.Date);
                            sw.WriteLine("Locality: " + inObject.Header.Locality);
                            sw.WriteLine("Operator: " + inObject.Header.Operator);
                            sw.WriteLine("Note: " + inObject.Header.Note);
                            sw.WriteLine("Method: " + inObject.Header.MethodFileName);
                            sw.WriteLine("Sample rate: " + inObject.Header.SampleRate + " Hz");
                            sw.WriteLine("Minimal potential: " + inObject.Header.Potential + " mv");

                            sw.WriteLine("Measured data:");
                            sw.WriteLine("C1[el]\tC2[el]\tP1[el]\tP2[el]\tPol.\tUout[V]\tPulse[ms]\tDelay[ms]");

                            // Per measurement: four electrode positions, polarity as + or -,
                            // output voltage, pulse and delay length, then Samples values of
                            // USample and of ISample, each with three decimals and followed by a
                            // tab.
                            for (int i = 0; i < inObject.Data.Length; i++)
                            {
                                sw.WriteLine(inObject.Data[i].PosC1.ToString(cultureInfo) + "\t" + inObject.Data[i].PosC2.ToString(cultureInfo) + "\t" + inObject.Data[i].PosP1.ToString(cultureInfo) + "\t" + inObject.Data[i].PosP2.ToString(cultureInfo) + "\t" +
                                    (inObject.Data[i].Polarity > 0 ? "+\t" : "-\t") + inObject.Data[i].UOut.ToString(cultureInfo) + "\t" + inObject.Data[i].PulseLength.ToString(cultureInfo) + "\t" + inObject.Data[i].DelayLength.ToString(cultureInfo));

                                sw.WriteLine("U samples[" + inObject.Data[i].Samples.ToString(cultureInfo) + "][mV]:");
                                for (int j = 0; j < inObject.Data[i].Samples; j++)
                                {
                                    sw.Write(inObject.Data[i].USample[j].ToString("0.000", cultureInfo) + "\t");
                                }
                                sw.WriteLine();
                                sw.WriteLine("I samples[" + inObject.Data[i].Samples.ToString() + "][mA]:");
                                for (int j = 0; j < inObject.Data[i].Samples; j++)
                                {
                                    sw.Write(inObject.Data[i].ISample[j].ToString("0.000", cultureInfo) + "\t");
                                }
                                sw.WriteLine();
                            }

                            sw.Flush();
                            sw.Close();

                            MessageBox.Show(inObject.Data.Length.ToString(cultureInfo) + " points exported.", "Export finished");
                        }
                    }
                    // Closes the form after the message; the return skips the other branches.
                    Close();

                    return;
                }
                else if (fileType == 3)
                {
                    DataExporting data = new DataExporting(sourceFileList[0], cultureInfo);
                    // Only the type is needed here, so the reader is closed at once; each file is
                    // reopened below to read its rows.
                    int fileTypeLocal = data.filetype;
                    data.Close();

                    if (fileTypeLocal == 4)
                    {
                        // Type 4: every line read from every file becomes one row, copied field by
                        // field with no filter applied.
                        using (StreamWriter sw = new StreamWriter(destFile, false, System.Text.Encoding.ASCII))
                        {
                            sw.WriteLine("Profile\tStation\tPotential\tSt.Dev\tLat\tLon\tAlt\tTime\tSatellites\tDillution");

                            dataCount = 0;

                            for (int i = 0; i < sourceFileList.Length; i++)
                            {
                                DataExporting mamData = new DataExporting(sourceFileList[i], cultureInfo);
                                while (mamData.Read_Next_Line(true))
                                {
                                    sw.Write(mamData.profile.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.station.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.potential_value.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.deviation_value.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.lat.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.lon.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.alt.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.time.ToString(cultureInfo) + "\t");
                                    sw.Write(mamData.satt.ToString(cultureInfo) + "\t");
                                    sw.WriteLine(mamData.dilut.ToString(cultureInfo));
                                    dataCount++;
                                }
                                mamData.Close();
                            }
                        }
                    }
                    else if (fileTypeLocal == 3)
                    {
                        // Type 3: a first pass over all files marks receivers 0 to 9 whose digit
                        // appears in used_receivers, so every row gets the same set of columns.
                        bool[] usedRec = new bool[10];
                        for (int j = 0; j < 10; j++) usedRec[j] = false;

                        for (int i = 0; i < sourceFileList.Length; i++)
                        {
                            DataExporting mamData = new DataExporting(sourceFileList[i], cultureInfo);
                            if (mamData.used_receivers.Contains("0")) usedRec[0] = true;
                            if (mamData.used_receivers.Contains("1")) usedRec[1] = true;
                            if (mamData.used_receivers.Contains("2")) usedRec[2] = true;
                            if (mamData.used_receivers.Contains("3")) usedRec[3] = true;
                            if (mamData.used_receivers.Contains("4")) usedRec[4] = true;
                            if (mamData.used_receivers.Contains("5")) usedRec[5] = true;
                            if (mamData.used_receivers.Contains("6")) usedRec[6] = true;
                            if (mamData.used_receivers.Contains("7")) usedRec[7] = true;
                            if (mamData.used_receivers.Contains("8")) usedRec[8] = true;
                            if (mamData.used_receivers.Contains("9")) usedRec[9] = true;
                            mamData.Close();
                        }

                        using (StreamWriter sw = new StreamWriter(destFile, false, System.Text.Encoding.ASCII))
                        {
                            sw.Write("Profile\tStation");
                            for (int j = 0; j < 10; j++)
                            {
                                if (usedRec[j])
                                {
                                    sw.Write("\tAppRes" + j.ToString() + "[Ohmm]\tSt.Dev" + j.ToString() + "[%]");
                                    // IP columns per receiver appear only while an IP window is
                                    // selected; the row writer tests the same condition, so header
                                    // and rows keep the same column count.
                                    if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0) sw.Write("\tIP" + j.ToString() + "[%]\tSt.Dev" + j.ToString() + "[%]");
                                }
                            }
                            sw.WriteLine("\tLat\tLon\tAlt\tTime\tSatellites\tDillution");

                            dataCount = 0;

                            // NaN never equals any value, so the first line always counts as a new
                            // group.
                            float prevProfile = float.NaN;
                            float prevStation = float.NaN;
                            float[] resistivity_values = new float[10];
                            float[] resistivity_devs = new float[10];
                            float[] ip_values = new float[10];
                            float[] ip_devs = new float[10];

                            string lat = "";
                            string lon = "";
                            string alt = "";
                            string time = "";
                            string satt = "";
                            string dilut = "";

                            bool first = true;

                            for (int i = 0; i < sourceFileList.Length; i++)
                            {
                                DataExporting mamData = new DataExporting(sourceFileList[i], cultureInfo);
                                while (mamData.Read_Next_Line(true))
                                {
                                    // Lines for one station arrive together, one per receiver.
                                    // When profile, station, latitude or longitude changes, the
                                    // values collected for the previous group are written and
                                    // cleared, and the current line starts the next group. first
                                    // stops a write before any group exists.
                                    if (mamData.profile != prevProfile || mamData.station != prevStation || mamData.lat != lat || mamData.lon != lon)
                                    {
                                        if (first == false)
                                        {
                                            sw.Write(prevProfile.ToString(cultureInfo) + "\t");
                                            sw.Write(prevStation.ToString(cultureInfo) + "\t");
                                            for (int j = 0; j < 10; j++)
                                            {
                                                if (usedRec[j])
                                                {
                                                    sw.Write(resistivity_values[j].ToString(cultureInfo) + "\t");
                                                    sw.Write(resistivity_devs[j].ToString(cultureInfo) + "\t");
                                                    resistivity_values[j] = 0;
                                                    resistivity_devs[j] = 0;
                                                    if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                                    {
                                                        sw.Write(ip_values[j].ToString(cultureInfo) + "\t");
                                                        sw.Write(ip_devs[j].ToString(cultureInfo) + "\t");
                                                        ip_values[j] = 0;
                                                        ip_devs[j] = 0;
                                                    }
                                                }
                                            }
                                            sw.Write(lat + "\t");
                                            sw.Write(lon + "\t");
                                            sw.Write(alt + "\t");
                                            sw.Write(time + "\t");
                                            sw.Write(satt + "\t");
                                            sw.WriteLine(dilut);
                                            dataCount++;
                                        }
                                    }
                                    first = false;

                                    prevProfile = mamData.profile;
                                    prevStation = mamData.station;
                                    // receiver indexes the ten slots; a receiver reported twice in
                                    // one group keeps its last value, and a used receiver with no
                                    // line in the group writes 0.
                                    resistivity_values[mamData.receiver] = mamData.resistivity_value;
                                    resistivity_devs[mamData.receiver] = mamData.deviation_value;
                                    if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                    {
                                        // Uncertain IP is written as 0 unless the user asked to
                                        // export uncertain IP.
                                        if (mamData.invalid_ip_data && !checkBox_Uncertain_IP.Checked)
                                        {
                                            ip_values[mamData.receiver] = 0;
                                            ip_devs[mamData.receiver] = 0;
                                        }
                                        else
                                        {
                                            ip_values[mamData.receiver] = mamData.ip_val_recalc(ipWindowIndex, recalc_start, recalc_end);
                                            ip_devs[mamData.receiver] = mamData.ip_dev_recalc(ipWindowIndex, recalc_start, recalc_end);
                                        }
                                    }
                                    lat = mamData.lat;
                                    lon = mamData.lon;
                                    alt = mamData.alt;
                                    time = mamData.time;
                                    satt = mamData.satt;
                                    dilut = mamData.dilut;
                                }

                                // Writes the last group of the file. Setting first back to true
                                // means the next file starts without writing this group again; the
                                // per-receiver arrays are not cleared here.
                                if (first == false)
                                {
                                    sw.Write(prevProfile.ToString(cultureInfo) + "\t");
                                    sw.Write(prevStation.ToString(cultureInfo) + "\t");
                                    for (int j = 0; j < 10; j++)
                                    {
                                        if (usedRec[j])
                                        {
                                            sw.Write(resistivity_values[j].ToString(cultureInfo) + "\t");
                                            sw.Write(resistivity_devs[j].ToString(cultureInfo) + "\t");
                                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                            {
                                                sw.Write(ip_values[j].ToString(cultureInfo) + "\t");
                                                sw.Write(ip_devs[j].ToString(cultureInfo) + "\t");
                                            }
                                        }
                                    }
                                    sw.Write(lat + "\t");
                                    sw.Write(lon + "\t");
                                    sw.Write(alt + "\t");
                                    sw.Write(time + "\t");
                                    sw.Write(satt + "\t");
                                    sw.WriteLine(dilut);
                                    dataCount++;
                                    first = true;
                                }

                                mamData.Close();
                            }
                        }
                    }
                    else if (fileTypeLocal == 8)
                    {
                        // Type 8: same receiver scan as type 3, but rows are grouped by easting
                        // and northing, and track is written as a third position column.
                        bool[] usedRec = new bool[10];
                        for (int j = 0; j < 10; j++) usedRec[j] = false;

                        for (int i = 0; i < sourceFileList.Length; i++)
                        {
                            DataExporting mamData = new DataExporting(sourceFileList[i], cultureInfo);
                            if (mamData.used_receivers.Contains("0")) usedRec[0] = true;
                            if (mamData.used_receivers.Contains("1")) usedRec[1] = true;
                            if (mamData.used_receivers.Contains("2")) usedRec[2] = true;
                            if (mamData.used_receivers.Contains("3")) usedRec[3] = true;
                            if (mamData.used_receivers.Contains("4")) usedRec[4] = true;
                            if (mamData.used_receivers.Contains("5")) usedRec[5] = true;
                            if (mamData.used_receivers.Contains("6")) usedRec[6] = true;
                            if (mamData.used_receivers.Contains("7")) usedRec[7] = true;
                            if (mamData.used_receivers.Contains("8")) usedRec[8] = true;
                            if (mamData.used_receivers.Contains("9")) usedRec[9] = true;
                            mamData.Close();
                        }

                        using (StreamWriter sw = new StreamWriter(destFile, false, System.Text.Encoding.ASCII))
                        {
                            sw.Write("Easting[m]\tNorthing[m]\tTrack[m]");
                            for (int j = 0; j < 10; j++)
                            {
                                if (usedRec[j])
                                {
                                    sw.Write("\tAppRes" + j.ToString() + "[Ohmm]\tSt.Dev" + j.ToString() + "[%]");
                                    if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0) sw.Write("\tIP" + j.ToString() + "[%]\tSt.Dev" + j.ToString() + "[%]");
                                }
                            }
                            sw.WriteLine("\tLat\tLon\tAlt\tTime\tSatellites\tDillution");

                            dataCount = 0;

                            double prevNorthing = double.NaN;
                            double prevEasting = double.NaN;
                            double prevTrack = double.NaN;
                            float[] resistivity_values = new float[10];
                            float[] resistivity_devs = new float[10];
                            float[] ip_values = new float[10];
                            float[] ip_devs = new float[10];

                            string lat = "";
                            string lon = "";
                            string alt = "";
                            string time = "";
                            string satt = "";
                            string dilut = "";

                            bool first = true;

                            for (int i = 0; i < sourceFileList.Length; i++)
                            {
                                DataExporting mamData = new DataExporting(sourceFileList[i], cultureInfo);
                                while (mamData.Read_Next_Line(true))
                                {
                                    // Lines with both coordinates zero are skipped entirely and
                                    // never start or end a group.
                                    if (mamData.northing != 0 || mamData.easting != 0)
                                    {
                                        // Only a new position flushes the previous group; unlike
                                        // type 3, latitude and longitude alone do not start a
                                        // group.
                                        if (mamData.northing != prevNorthing || mamData.easting != prevEasting)
                                        {
                                            if (first == false)
                                            {
                                                sw.Write(prevEasting.ToString(cultureInfo) + "\t");
                                                sw.Write(prevNorthing.ToString(cultureInfo) + "\t");
                                                sw.Write(prevTrack.ToString(cultureInfo) + "\t");
                                                for (int j = 0; j < 10; j++)
                                                {
                                                    if (usedRec[j])
                                                    {
                                                        sw.Write(resistivity_values[j].ToString(cultureInfo) + "\t");
                                                        sw.Write(resistivity_devs[j].ToString(cultureInfo) + "\t");
                                                        resistivity_values[j] = 0;
                                                        resistivity_devs[j] = 0;
                                                        if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                                        {
                                                            sw.Write(ip_values[j].ToString(cultureInfo) + "\t");
                                                            sw.Write(ip_devs[j].ToString(cultureInfo) + "\t");
                                                            ip_values[j] = 0;
                                                            ip_devs[j] = 0;
                                                        }
                                                    }
                                                }
                                                sw.Write(lat + "\t");
                                                sw.Write(lon + "\t");
                                                sw.Write(alt + "\t");
                                                sw.Write(time + "\t");
                                                sw.Write(satt + "\t");
                                                sw.WriteLine(dilut);
                                                dataCount++;
                                            }
                                        }
                                        first = false;

                                        prevNorthing = mamData.northing;
                                        prevEasting = mamData.easting;
                                        prevTrack = mamData.track;
                                        resistivity_values[mamData.receiver] = mamData.resistivity_value;
                                        resistivity_devs[mamData.receiver] = mamData.deviation_value;
                                        if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                        {
                                            if (mamData.invalid_ip_data && !checkBox_Uncertain_IP.Checked)
                                            {
                                                ip_values[mamData.receiver] = 0;
                                                ip_devs[mamData.receiver] = 0;
                                            }
                                            else
                                            {
                                                ip_values[mamData.receiver] = mamData.ip_val_recalc(ipWindowIndex, recalc_start, recalc_end);
                                                ip_devs[mamData.receiver] = mamData.ip_dev_recalc(ipWindowIndex, recalc_start, recalc_end);
                                            }
                                        }
                                        lat = mamData.lat;
                                        lon = mamData.lon;
                                        alt = mamData.alt;
                                        time = mamData.time;
                                        satt = mamData.satt;
                                        dilut = mamData.dilut;
                                    }
                                }

                                if (first == false)
                                {
                                    // The final row of each file writes easting and northing with
                                    // one decimal, while rows written inside the loop print them
                                    // unformatted.
                                    sw.Write(prevEasting.ToString("0.0", cultureInfo) + "\t");
                                    sw.Write(prevNorthing.ToString("0.0", cultureInfo) + "\t");
                                    sw.Write(prevTrack.ToString(cultureInfo) + "\t");
                                    for (int j = 0; j < 10; j++)
                                    {
                                        if (usedRec[j])
                                        {
                                            sw.Write(resistivity_values[j].ToString(cultureInfo) + "\t");
                                            sw.Write(resistivity_devs[j].ToString(cultureInfo) + "\t");
                                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                            {
                                                sw.Write(ip_values[j].ToString(cultureInfo) + "\t");
                                                sw.Write(ip_devs[j].ToString(cultureInfo) + "\t");
                                            }
                                        }
                                    }
                                    sw.Write(lat + "\t");
                                    sw.Write(lon + "\t");
                                    sw.Write(alt + "\t");
                                    sw.Write(time + "\t");
                                    sw.Write(satt + "\t");
                                    sw.WriteLine(dilut);
                                    dataCount++;
                                    first = true;
                                }

                                mamData.Close();
                            }
                        }
                    }

                    // dataCount counts rows written, not lines read.
                    MessageBox.Show(dataCount.ToString() + " points exported");
                    Close();

                    return;
                }
                else if (fileType == 2)
                {
                    StreamWriter vbSw = null;
                    int ves = 0; 
                    int dataCounter = 0;
                    float spacing = 0;
                    float prevStation = float.NaN;
                    float prevProfile = float.NaN;

                    for (int i = 0; i < sourceFileList.Length; i++)
                    {
                        DataExporting data = new DataExporting(sourceFileList[i], cultureInfo);
                        while (data.Read_Next_Line(true))
                        {
                            // A line with uncertain IP is kept only when the uncertain-IP checkbox
                            // is ticked; no resistivity filters apply in this branch.
                            if ((data.invalid_ip_data == false) || (data.invalid_ip_data && checkBox_Uncertain_IP.Checked))
                            {
                                // Spacing of the line by array. Wenner alpha with C1 at 0 and C2
                                // at 6 gives 3; wb or wg with C1 at 0 and C2 at 9 gives 3; dd uses
                                // the distance between current and potential midpoints; pd and rpd
                                // use whichever current electrode is present; pp and mgm the first
                                // two electrode positions; any other array gives 0.
                                switch (data.array_value)
                                {
                                    case "ws": 
                                    case "wa": spacing = (float)Math.Abs((data.C1_pos_x - data.C2_pos_x) / 2); break;
                                    case "wb": 
                                    case "wg": spacing = (float)Math.Abs((data.C1_pos_x - data.C2_pos_x) / 3); break;
                                    case "dd": spacing = (float)Math.Abs(((data.C1_pos_x + data.C2_pos_x) / 2) - ((data.P1_pos_x + data.P2_pos_x) / 2)); break;
                                    case "rpd":
                                    case "pd": if (float.IsNaN(data.C1_pos_x))
                                        {
                                            spacing = (float)Math.Abs(data.C2_pos_x - ((data.P1_pos_x + data.P2_pos_x) / 2));
                                        }
                                        else
                                        {
                                            spacing = (float)Math.Abs(data.C1_pos_x - ((data.P1_pos_x + data.P2_pos_x) / 2));
                                        }
                                        break;
                                    case "mgm":
                                    case "pp": spacing = (float)Math.Abs(data.el_pos[0] - data.el_pos[1]); break;
                                    default: spacing = 0; break;
                                }

                                // A new station or profile closes the current sounding with the
                                // line "0.0\t0.0" and starts a new file; lines of one sounding
                                // must therefore come one after another.
                                if ((prevStation != data.station) || (prevProfile != data.profile))
                                {
                                    if (vbSw != null)
                                    {
                                        vbSw.WriteLine("0.0\t0.0");
                                        vbSw.Flush();
                                        vbSw.Close();
                                    }

                                    string tempDestFile = destFile.Substring(0, destFile.Length - 4) + "_" + ves.ToString("00") + ".sdg";
                                    // An existing sounding file makes the user pick another name.
                                    // Cancel closes the reader and ends the export; soundings
                                    // already written stay on disk.
                                    if (File.Exists(tempDestFile))
                                    {
                                        destFileName = tempDestFile.Substring(tempDestFile.LastIndexOf('\\') + 1);
                                        destFileName = destFileName.Substring(0, destFileName.Length - 4);
                                        destFileType = "sdg";
                                        destFileDir = tempDestFile.Substring(0, tempDestFile.LastIndexOf('\\'));
                                        SaveFileDialog dialog2 = new SaveFileDialog();
                                        dialog2.FileName = destFileName + "." + destFileType;
                                        dialog2.InitialDirectory = destFileDir;
                                        dialog2.AddExtension = true;
                                        dialog2.DefaultExt = destFileType;
                                        dialog2.Filter = destFileType + " file|*." + destFileType;
                                        dialog2.Title = "The file " + destFileName + "." + destFileType + " already exists, save as...";
                                        dialog2.OverwritePrompt = true;
                                        DialogResult result2 = dialog2.ShowDialog();
                                        if (result2 != DialogResult.Yes && result2 != DialogResult.OK)
                                        {
                                            data.Close();
                                            return;
                                        }
                                        destFileName = dialog2.FileName.Replace('/', '\\');
                                        if (!destFileName.Contains("\\")) destFileName = destFileDir + "\\" + destFileName;
                                        tempDestFile = destFileName;
                                    }

                                    vbSw = new StreamWriter(tempDestFile, false, System.Text.Encoding.ASCII);
                                    prevStation = data.station;
                                    prevProfile = data.profile;
                                    // ves is raised after the name is built, so the first sounding
                                    // file ends in _00.
                                    ves++;

                                    // Title line: file name, then locality and note when present,
                                    // then the IP window as a custom range or ipN, then date and
                                    // time.
                                    vbSw.Write(data.file_name);

                                    if(data.file_locality != "") vbSw.Write(" / " + data.file_locality);
                                    if(data.file_note != "") vbSw.Write(" / " + data.file_note);

                                    if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                    {
                                        if(ipWindowIndex == -1) vbSw.Write(", ip:" + recalc_start.ToString(cultureInfo) + "-" + recalc_end.ToString(cultureInfo));
                                        else vbSw.Write(", ip" + (ipWindowIndex+1));
                                    }

                                    vbSw.WriteLine(", " + data.measurement_date + " " + data.measurement_time);
                                    vbSw.WriteLine(prevProfile.ToString(cultureInfo) + "\t" + prevStation.ToString(cultureInfo));
                                    // Second line holds profile and station; the third holds the
                                    // array code, with a leading '-' when rows carry an IP column.
                                    if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                    {
                                        vbSw.Write("-");
                                    }
                                    switch (data.array_value)
                                    {
                                        case "ws": vbSw.WriteLine("2"); break;
                                        case "wa": vbSw.WriteLine("1"); break;
                                        case "wb": vbSw.WriteLine("5"); break;
                                        case "wg": vbSw.WriteLine("5"); break;
                                        case "edd": vbSw.WriteLine("2"); break;
                                        case "rpd": vbSw.WriteLine("2"); break;
                                        case "pd": vbSw.WriteLine("2"); break;
                                        case "pp": vbSw.WriteLine("3"); break;
                                        default: vbSw.WriteLine("2"); break;
                                    }
                                }

                                
                                // Data row: spacing and apparent resistivity, plus the
                                // recalculated IP value when a window is selected.
                                vbSw.Write(spacing.ToString(cultureInfo) + "\t" + data.resistivity_value.ToString(cultureInfo));
                                if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                                {
                                    vbSw.WriteLine("\t" + (data.ip_val_recalc(ipWindowIndex, recalc_start, recalc_end)).ToString(cultureInfo));
                                }
                                else
                                {
                                    vbSw.WriteLine();
                                }

                                dataCounter++;
                            }
                        }
                        data.Close();
                    }

                    // Closes the last sounding with the same terminator line; with no kept lines
                    // no file exists and vbSw stays null.
                    if (vbSw != null)
                    {
                        vbSw.WriteLine("0.0\t0.0");
                        vbSw.Flush();
                        vbSw.Close();
                    }
                    
                    MessageBox.Show(dataCounter.ToString() + " points / " + ves.ToString() + " VES exported");
                    Close();
                    return;
                }
                else
                {
                    // fileTypes 0 and 1. Extents start at plus and minus one billion so any first
                    // value replaces them; steps start at one billion and only shrink as sources
                    // report smaller spacings.
                    float easting_min = 1000000000;
                    float easting_step = 1000000000;
                    float northing_min = 1000000000;
            
                    float easting_max = -1000000000;

                    float northing_step = 1000000000;
                    float northing_max = -1000000000;

                    float x0 = 0;
                    float xDir = 1;
                    float y0 = 0;
                    float yDir = 1;

                    // Distinct grid line positions for the fileType 1 header: one slot per file,
                    // enlarged for type 9 sources so that each of their electrode positions fits.
                    float[] stepsX = new float[sourceFileList.Length];
                    float[] stepsY = new float[sourceFileList.Length];
                    int SX_count = 0;
                    int SY_count = 0;

                    // Cleared by type 1 and type 3 sources, which report their own steps. While it
                    // stays true, the header searches for a common step from the collected grid
                    // line positions.
                    bool r_uniform_x_space = true;

                    dataCount = 0;

                    using (StreamWriter sw = new StreamWriter(destFileExtLess, false, System.Text.Encoding.ASCII))
                    {
                        DataExporting[] datas;
                        // One pass per source file, or a single pass over all files at once when
                        // time monitoring is on.
                        for (int j = 0; j < sourceFileList.Length; j++)
                        {
                            datas = new DataExporting[1];
                            datas[0] = new DataExporting(sourceFileList[j], cultureInfo);

                            // With time monitoring, all files are read side by side: datas[0] is
                            // the first file and the others advance line by line with it, each
                            // adding one resistivity column. The outer loop stops after this pass.
                            if (checkBox_Time_Monitoring.Checked)
                            {
                                datas[0].Close();
                                datas = new DataExporting[sourceFileList.Length];
                                for (int i = 0; i < sourceFileList.Length; i++)
                                {
                                    datas[i] = new DataExporting(sourceFileList[i], cultureInfo);
                                }
                            }

                            // fileType 0 places each profile on one axis: x0 is the start
                            // coordinate along its direction and xDir the sign. An empty or "-"
                            // direction leaves 0 and 1.
                            if (fileType == 0)
                            {
                                x0 = 0;
                                xDir = 1;
                                switch (datas[0].profile_position_dir)
                                {
                                    case "X": x0 = datas[0].profile_position_x; xDir = 1; break;
                                    case "Y": x0 = datas[0].profile_position_y; xDir = 1; break;
                                    case "-X": x0 = datas[0].profile_position_x; xDir = -1; break;
                                    case "-Y": x0 = datas[0].profile_position_y; xDir = -1; break;
                                    default: break;
                                }
                            }
                            else if (fileType == 1)
                            {
                                // fileType 1 uses the position as origin and the direction as a
                                // unit vector (xDir, yDir); for example "-Y" gives (0, -1).
                                x0 = datas[0].profile_position_x;
                                y0 = datas[0].profile_position_y;
                                xDir = 1;
                                yDir = 1;
                                switch (datas[0].profile_position_dir)
                                {
                                    case "X": xDir = 1; yDir = 0; break;
                                    case "Y": xDir = 0; yDir = 1; break;
                                    case "-X": xDir = -1; yDir = 0; break;
                                    case "-Y": xDir = 0; yDir = -1; break;
                                    default: break;
                                }

                                // Profile sources 0 and 7 along X shrink easting_step to the
                                // electrode spacing and record y0 as a grid line; along Y they
                                // shrink northing_step and record x0. Without a direction neither
                                // happens.
                                if (datas[0].filetype == 0 || datas[0].filetype == 7)
                                {
                                    switch (datas[0].profile_position_dir)
                                    {
                                        case "X": case "-X":
                                            if (easting_step > datas[0].el_dist_x)
                                            {
                                                easting_step = datas[0].el_dist_x;
                                            }
                                            stepsY[SY_count++] = y0;
                                            break;
                                        case "Y": case "-Y":
                                            if (northing_step > datas[0].el_dist_x)
                                            {
                                                northing_step = datas[0].el_dist_x;
                                            }
                                            stepsX[SX_count++] = x0;
                                            break;
                                        default: break;
                                    }
                                }
                                else if (datas[0].filetype == 1)
                                {
                                    // A gridded source gives both steps from its electrode spacing
                                    // in x and y.
                                    r_uniform_x_space = false;
                                    if (easting_step > datas[0].el_dist_x)
                                    {
                                        easting_step = datas[0].el_dist_x;
                                    }
                                    if (northing_step > datas[0].el_dist_y)
                                    {
                                        northing_step = datas[0].el_dist_y;
                                    }
                                }
                                else if (datas[0].filetype == 3)
                                {
                                    // Steps come from the station and profile steps of the source.
                                    r_uniform_x_space = false;
                                    if (easting_step > datas[0].rp_station_step)
                                    {
                                        easting_step = datas[0].rp_station_step;
                                    }
                                    if (northing_step > datas[0].rp_profile_step)
                                    {
                                        northing_step = datas[0].rp_profile_step;
                                    }
                                }
                                else if (datas[0].filetype == 9)
                                {
                                    // Each electrode position adds its x and y only when not
                                    // already recorded, compared exactly as floats; the arrays
                                    // grow by the file's position count so each new value fits.
                                    Array.Resize(ref stepsX, SX_count + datas[0].NumberOfElectrodesPositionsInFile);
                                    Array.Resize(ref stepsY, SY_count + datas[0].NumberOfElectrodesPositionsInFile);

                                    for (int i = 0; i < datas[0].NumberOfElectrodesPositionsInFile; i++)
                                    {
                                        bool foundX = false, foundY = false;
                                        for (int k = 0; k < SX_count; k++)
                                        {
                                            if (datas[0].electrodesPositions[i][0] == stepsX[k]) foundX = true;
                                        }
                                        for (int k = 0; k < SY_count; k++)
                                        {
                                            if (datas[0].electrodesPositions[i][1] == stepsY[k]) foundY = true;
                                        }
                                        if(!foundX) stepsX[SX_count++] = datas[0].electrodesPositions[i][0];
                                        if(!foundY) stepsY[SY_count++] = datas[0].electrodesPositions[i][1];
                                    }
                                }

                                // Extents cover the origin and the far end of each profile. x0
                                // 100, xDir -1 and length 48 give an easting range from 52 to 100;
                                // for an X profile yDir is 0, so northing covers only y0.
                                if (datas[0].filetype == 0 || datas[0].filetype == 1 || datas[0].filetype == 7)
                                {
                                    if (x0 > easting_max)
                                    {
                                        easting_max = x0;
                                    }
                                    if (x0 < easting_min)
                                    {
                                        easting_min = x0;
                                    }
                                    if (y0 > northing_max)
                                    {
                                        northing_max = y0;
                                    }
                                    if (y0 < northing_min)
                                    {
                                        northing_min = y0;
                                    }

                                    if (datas[0].filetype == 0 || datas[0].filetype == 7)
                                    {
                                        if (x0 + xDir * datas[0].profile_length_x > easting_max)
                                        {
                                            easting_max = x0 + xDir * datas[0].profile_length_x;
                                        }
                                        if (x0 + xDir * datas[0].profile_length_x < easting_min)
                                        {
                                            easting_min = x0 + xDir * datas[0].profile_length_x;
                                        }
                                        if (y0 + yDir * datas[0].profile_length_x > northing_max)
                                        {
                                            northing_max = y0 + yDir * datas[0].profile_length_x;
                                        }
                                        if (y0 + yDir * datas[0].profile_length_x < northing_min)
                                        {
                                            northing_min = y0 + yDir * datas[0].profile_length_x;
                                        }
                                    }
                                    else if (datas[0].filetype == 1)
                                    {
                                        if (x0 + datas[0].profile_length_x > easting_max)
                                        {
                                            easting_max = x0 + datas[0].profile_length_x;
                                        }
                                        if (x0 + datas[0].profile_length_x < easting_min)
                                        {
                                            easting_min = x0 + datas[0].profile_length_x;
                                        }
                                        if (y0 + datas[0].profile_length_y > northing_max)
                                        {
                                            northing_max = y0 + datas[0].profile_length_y;
                                        }
                                        if (y0 + datas[0].profile_length_y < northing_min)
                                        {
                                            northing_min = y0 + datas[0].profile_length_y;
                                        }
                                    }
                                }
                            }

                            // Reads the next line of the main reader; the argument is true only
                            // when a single reader is used. Each other reader reads its next line
                            // in step, and the pass ends as soon as one of them runs out, so
                            // output covers the shortest file.
                            while (datas[0].Read_Next_Line(datas.Length < 2))
                            {
                                bool skip = false;

                                for (int i = 1; i < datas.Length; i++)
                                {
                                    if (datas[i].Read_Next_Line(false) == false)
                                    {
                                        skip = true;
                                    }
                                }

                                if (skip) break;

                                // Only lines of the chosen array are exported.
                                if (datas[0].array_value == array_val)
                                {
                                    skip = false;
                                    bool correct = false;

                                    // Every reader's line is checked against the thresholds; a
                                    // failing reader has its resistivity set to 0, which is what a
                                    // time monitoring row then shows for it.
                                    for (int i = 0; i < datas.Length; i++)
                                    {
                                        if (datas[i].resistivity_value < _minResistivity || datas[i].resistivity_value > _maxResistivity ||
                                            datas[i].deviation_value > _maxResistivityError || datas[i].current_value < _minCurrent || datas[i].potential_value < _minPotential)
                                        {
                                            datas[i].resistivity_value = 0;
                                            skip = true;
                                        }
                                        else
                                        {
                                            correct = true;
                                        }
                                    }

                                    // A row is written when every reader passes, or with time
                                    // monitoring when at least one passes.
                                    if ((skip == false) || (checkBox_Time_Monitoring.Checked && correct == true))
                                    {
                                        float ipRecalc = 0;

                                        // IP filtering applies only without time monitoring:
                                        // uncertain IP is dropped unless requested, and a row is
                                        // dropped when the recalculated deviation exceeds the
                                        // maximal IP error or the value lies outside the IP range.
                                        // Rows dropped here are not counted.
                                        if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0 && !checkBox_Time_Monitoring.Checked)
                                        {
                                            if (datas[0].invalid_ip_data && !checkBox_Uncertain_IP.Checked) continue;
                                            ipRecalc = datas[0].ip_val_recalc(ipWindowIndex, recalc_start, recalc_end);
                                            if (datas[0].ip_dev_recalc(ipWindowIndex, recalc_start, recalc_end) > ip_maxError || ipRecalc > dev_to || ipRecalc < dev_from)
                                            {
                                                continue;
                                            }
                                        }

                                        // fileType 0 row: geometry depending on source type and
                                        // array, then resistivity, then IP.
                                        if (fileType == 0)
                                        {
                                            if (datas[0].filetype == 0 || datas[0].filetype == 7)
                                            {
                                                switch (array_val)
                                                {
                                                    // Equatorial dipole-dipole rows carry no geometry,
                                                    // only the values.
                                                    case "edd":
                                                        break;
                                                    // General array: the number of electrodes present,
                                                    // then "x,0" for each of them along the profile.
                                                    case "gen":
                                                        int elNum = 0;
                                                        if (!float.IsNaN(datas[0].C1_pos_x)) elNum++;
                                                        if (!float.IsNaN(datas[0].C2_pos_x)) elNum++;
                                                        if (!float.IsNaN(datas[0].P1_pos_x)) elNum++;
                                                        if (!float.IsNaN(datas[0].P2_pos_x)) elNum++;

                                                        sw.Write(elNum.ToString());
                                                        if (!float.IsNaN(datas[0].C1_pos_x))
                                                        {
                                                            sw.Write("\t" + (x0 + xDir * datas[0].C1_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        if (!float.IsNaN(datas[0].C2_pos_x))
                                                        {
                                                            sw.Write("\t" + (x0 + xDir * datas[0].C2_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        if (!float.IsNaN(datas[0].P1_pos_x))
                                                        {
                                                            sw.Write("\t" + (x0 + xDir * datas[0].P1_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        if (!float.IsNaN(datas[0].P2_pos_x))
                                                        {
                                                            sw.Write("\t" + (x0 + xDir * datas[0].P2_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        break;
                                                    case "mgm":
                                                        sw.Write("4");
                                                        sw.Write("\t" + (x0 + xDir * datas[0].C1_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        sw.Write("\t" + (x0 + xDir * datas[0].C2_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        sw.Write("\t" + (x0 + xDir * datas[0].P1_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        sw.Write("\t" + (x0 + xDir * datas[0].P2_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        break;
                                                    // Standard arrays write the leftmost electrode and
                                                    // the spacing. With a reversed direction the last
                                                    // electrode becomes the leftmost. x0 100, el_dist_x
                                                    // 2 and el_pos 3, 5, 7, 9 give 106 and spacing 4
                                                    // forward, and 100 - 18 = 82 reversed.
                                                    case "wa": case "wb": case "wg":
                                                        if (xDir > 0)
                                                            sw.Write((x0 + xDir * datas[0].el_pos[0] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        else
                                                            sw.Write((x0 + xDir * datas[0].el_pos[3] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].el_dist_x).ToString(cultureInfo));
                                                        break;
                                                    case "pp":
                                                        if (xDir > 0)
                                                            sw.Write((x0 + xDir * datas[0].el_pos[0] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        else
                                                            sw.Write((x0 + xDir * datas[0].el_pos[1] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].el_dist_x).ToString(cultureInfo));
                                                        break;
                                                    // Also writes n as the outer gap over the inner
                                                    // spacing: el_pos 0, 4, 5, 9 give a spacing of one
                                                    // electrode distance and n 4.
                                                    case "ws":
                                                        if (xDir > 0)
                                                            sw.Write((x0 + xDir * datas[0].el_pos[0] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        else
                                                            sw.Write((x0 + xDir * datas[0].el_pos[3] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) / (datas[0].el_pos[2] - datas[0].el_pos[1])).ToString(cultureInfo));
                                                        break;
                                                    case "pd":
                                                        if (xDir > 0)
                                                            sw.Write((x0 + xDir * datas[0].el_pos[0] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        else
                                                            sw.Write((x0 + xDir * datas[0].el_pos[2] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) / (datas[0].el_pos[2] - datas[0].el_pos[1])).ToString(cultureInfo));
                                                        break;
                                                    // The spacing comes from the first pair and n is the
                                                    // gap between pairs over that spacing.
                                                    case "dd":
                                                        if (xDir > 0)
                                                            sw.Write((x0 + xDir * datas[0].el_pos[0] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        else
                                                            sw.Write((x0 + xDir * datas[0].el_pos[3] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) / (datas[0].el_pos[1] - datas[0].el_pos[0])).ToString(cultureInfo));
                                                        break;
                                                    case "rpd":
                                                        if (xDir > 0)
                                                            sw.Write((x0 + xDir * datas[0].el_pos[0] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        else
                                                            sw.Write((x0 + xDir * datas[0].el_pos[2] * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) / (datas[0].el_pos[1] - datas[0].el_pos[0])).ToString(cultureInfo));
                                                        break;
                                                    default: break;
                                                }
                                            }
                                            else if (datas[0].filetype == 5)
                                            {
                                                // Type 5: each electrode sits on one of two vertical
                                                // lines, at x0 or at x0 + xDir * bb_dist chosen by
                                                // its B2 flag, with depth pos_z times el_dist_z.
                                                int elNum = 0;
                                                if (!float.IsNaN(datas[0].C1_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].C2_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].P1_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].P2_pos_x)) elNum++;

                                                sw.Write(elNum.ToString());
                                                if (!float.IsNaN(datas[0].C1_pos_x))
                                                {
                                                    if (datas[0].C1_pos_B2 == false)
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                    else
                                                        sw.Write("\t" + (x0 + xDir * datas[0].bb_dist).ToString(cultureInfo));
                                                    sw.Write("," + (datas[0].C1_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                }
                                                if (!float.IsNaN(datas[0].C2_pos_x))
                                                {
                                                    if (datas[0].C2_pos_B2 == false)
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                    else
                                                        sw.Write("\t" + (x0 + xDir * datas[0].bb_dist).ToString(cultureInfo));
                                                    sw.Write("," + (datas[0].C2_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                }
                                                if (!float.IsNaN(datas[0].P1_pos_x))
                                                {
                                                    if (datas[0].P1_pos_B2 == false)
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                    else
                                                        sw.Write("\t" + (x0 + xDir * datas[0].bb_dist).ToString(cultureInfo));
                                                    sw.Write("," + (datas[0].P1_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                }
                                                if (!float.IsNaN(datas[0].P2_pos_x))
                                                {
                                                    if (datas[0].P2_pos_B2 == false)
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                    else
                                                        sw.Write("\t" + (x0 + xDir * datas[0].bb_dist).ToString(cultureInfo));
                                                    sw.Write("," + (datas[0].P2_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                }
                                            }
                                            else if (datas[0].filetype == 6)
                                            {
                                                // Type 6: electrodes without the B2 flag sit in the
                                                // hole at x0 with their depth; B2 electrodes lie on
                                                // the surface along the profile.
                                                int elNum = 0;
                                                if (!float.IsNaN(datas[0].C1_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].C2_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].P1_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].P2_pos_x)) elNum++;

                                                sw.Write(elNum.ToString());
                                                if (!float.IsNaN(datas[0].C1_pos_x))
                                                {
                                                    if (datas[0].C1_pos_B2 == false)
                                                    {
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                        sw.Write("," + (datas[0].C1_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                    }
                                                    else
                                                    {
                                                        sw.Write("\t" + (x0 + xDir * datas[0].C1_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                    }
                                                }
                                                if (!float.IsNaN(datas[0].C2_pos_x))
                                                {
                                                    if (datas[0].C2_pos_B2 == false)
                                                    {
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                        sw.Write("," + (datas[0].C2_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                    }
                                                    else
                                                    {
                                                        sw.Write("\t" + (x0 + xDir * datas[0].C2_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                    }
                                                }
                                                if (!float.IsNaN(datas[0].P1_pos_x))
                                                {
                                                    if (datas[0].P1_pos_B2 == false)
                                                    {
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                        sw.Write("," + (datas[0].P1_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                    }
                                                    else
                                                    {
                                                        sw.Write("\t" + (x0 + xDir * datas[0].P1_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                    }
                                                }
                                                if (!float.IsNaN(datas[0].P2_pos_x))
                                                {
                                                    if (datas[0].P2_pos_B2 == false)
                                                    {
                                                        sw.Write("\t" + x0.ToString(cultureInfo));
                                                        sw.Write("," + (datas[0].P2_pos_z * datas[0].el_dist_z).ToString(cultureInfo));
                                                    }
                                                    else
                                                    {
                                                        sw.Write("\t" + (x0 + xDir * datas[0].P2_pos_x * datas[0].el_dist_x).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                    }
                                                }
                                            }
                                            else if (datas[0].filetype == 8)
                                            {
                                                // Lines without a GPS position are skipped and not
                                                // counted.
                                                if (datas[0].northing == 0d && datas[0].easting == 0d) continue;
                                                // Electrode positions follow the track. el_start is
                                                // the track minus the first electrode offset,
                                                // rounded to a multiple of gps_el_spac: track 104.3,
                                                // offset 1.2 and spacing 5 give 103.1 / 5 = 20.62,
                                                // rounded to 21, so 105. A forward cable then
                                                // subtracts its length; a reversed cable counts
                                                // electrodes backwards from el_start.
                                                float el_start = (float)datas[0].track;
                                                el_start -= datas[0].gps_el_dist_first_el;
                                                el_start = (float)Math.Round(el_start / datas[0].gps_el_spac);
                                                el_start *= datas[0].gps_el_spac;
                                                float coefO = 1;
                                                if (datas[0].cable_orientation_reverse)
                                                {
                                                    coefO = -1;
                                                }
                                                else
                                                {
                                                    el_start -= datas[0].mccable_length_x;
                                                }
                                                switch (array_val)
                                                {
                                                    case "edd":
                                                        break;
                                                    case "gen":
                                                        int elNum = 0;
                                                        if (!float.IsNaN(datas[0].C1_pos_x)) elNum++;
                                                        if (!float.IsNaN(datas[0].C2_pos_x)) elNum++;
                                                        if (!float.IsNaN(datas[0].P1_pos_x)) elNum++;
                                                        if (!float.IsNaN(datas[0].P2_pos_x)) elNum++;

                                                        sw.Write(elNum.ToString());
                                                        if (!float.IsNaN(datas[0].C1_pos_x))
                                                        {
                                                            sw.Write("\t" + (el_start + coefO * datas[0].C1_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        if (!float.IsNaN(datas[0].C2_pos_x))
                                                        {
                                                            sw.Write("\t" + (el_start + coefO * datas[0].C2_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        if (!float.IsNaN(datas[0].P1_pos_x))
                                                        {
                                                            sw.Write("\t" + (el_start + coefO * datas[0].P1_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        if (!float.IsNaN(datas[0].P2_pos_x))
                                                        {
                                                            sw.Write("\t" + (el_start + coefO * datas[0].P2_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                            sw.Write(",0");
                                                        }
                                                        break;
                                                    case "mgm":
                                                        sw.Write("4");
                                                        sw.Write("\t" + (el_start + coefO * datas[0].C1_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        sw.Write("\t" + (el_start + coefO * datas[0].C2_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        sw.Write("\t" + (el_start + coefO * datas[0].P1_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        sw.Write("\t" + (el_start + coefO * datas[0].P2_pos_x * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write(",0");
                                                        break;
                                                    case "wa": case "wb": case "wg":
                                                        if (coefO > 0)
                                                            sw.Write((el_start + coefO * datas[0].el_pos[0] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        else
                                                            sw.Write((el_start + coefO * datas[0].el_pos[3] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        break;
                                                    case "pp":
                                                        if (coefO > 0)
                                                            sw.Write((el_start + coefO * datas[0].el_pos[0] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        else
                                                            sw.Write((el_start + coefO * datas[0].el_pos[1] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        break;
                                                    case "ws":
                                                        if (coefO > 0)
                                                            sw.Write((el_start + coefO * datas[0].el_pos[0] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        else
                                                            sw.Write((el_start + coefO * datas[0].el_pos[3] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) / (datas[0].el_pos[2] - datas[0].el_pos[1])).ToString(cultureInfo));
                                                        break;
                                                    case "pd":
                                                        if (coefO > 0)
                                                            sw.Write((el_start + coefO * datas[0].el_pos[0] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        else
                                                            sw.Write((el_start + coefO * datas[0].el_pos[2] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) / (datas[0].el_pos[2] - datas[0].el_pos[1])).ToString(cultureInfo));
                                                        break;
                                                    case "dd":
                                                        if (coefO > 0)
                                                            sw.Write((el_start + coefO * datas[0].el_pos[0] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        else
                                                            sw.Write((el_start + coefO * datas[0].el_pos[3] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) / (datas[0].el_pos[1] - datas[0].el_pos[0])).ToString(cultureInfo));
                                                        break;
                                                    case "rpd":
                                                        if (coefO > 0)
                                                            sw.Write((el_start + coefO * datas[0].el_pos[0] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        else
                                                            sw.Write((el_start + coefO * datas[0].el_pos[2] * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[1] - datas[0].el_pos[0]) * datas[0].gps_el_spac).ToString(cultureInfo));
                                                        sw.Write("\t" + ((datas[0].el_pos[2] - datas[0].el_pos[1]) / (datas[0].el_pos[1] - datas[0].el_pos[0])).ToString(cultureInfo));
                                                        break;
                                                    default: break;
                                                }
                                            }
                                            else if (datas[0].filetype == 3)
                                            {
                                                // Type 3 sources are written only for the
                                                // pole-dipole choice with the '10ch Pole-Dipole'
                                                // array.
                                                if (array_val != "pd" || datas[0].array_name != "10ch Pole-Dipole") continue;

                                                // Station 51, na 3, receiver 1 and a 2 give 51 - 3 -
                                                // 4 = 44, divided by 2 and rounded to 22, times 2 is
                                                // 44; null_grad is 2 and a_grad (3 + 2) / 2 = 2.5.
                                                // These are written as position, spacing and n.
                                                float SP_grad = datas[0].station;
                                                SP_grad -= datas[0].rp_coef_na;
                                                SP_grad -= (datas[0].receiver + 1) * datas[0].rp_coef_a;
                                                SP_grad = (float)Math.Round(SP_grad / datas[0].rp_coef_a);
                                                SP_grad *= datas[0].rp_coef_a;
                                                float null_grad = datas[0].rp_coef_a;
                                                float a_grad = (datas[0].rp_coef_na + datas[0].receiver * datas[0].rp_coef_a) / null_grad;

                                                sw.Write(SP_grad.ToString(cultureInfo));
                                                sw.Write("\t" + null_grad.ToString(cultureInfo));
                                                sw.Write("\t" + a_grad.ToString(cultureInfo));
                                            }

                                            // One resistivity column, or with time monitoring one
                                            // per file in list order.
                                            if (!checkBox_Time_Monitoring.Checked)
                                            {
                                                sw.Write("\t" + datas[0].resistivity_value.ToString(cultureInfo));
                                            }
                                            else
                                            {
                                                for (int i = 0; i < datas.Length; i++)
                                                {
                                                    sw.Write("\t" + datas[i].resistivity_value.ToString(cultureInfo));
                                                }
                                            }

                                            // The IP value is written multiplied by 10, only
                                            // without time monitoring.
                                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0 && !checkBox_Time_Monitoring.Checked)
                                            {
                                                sw.WriteLine("\t" + (ipRecalc * 10).ToString(cultureInfo));
                                            }
                                            else
                                            {
                                                sw.WriteLine();
                                            }
                                        }
                                        else if (fileType == 1)
                                        {
                                            // fileType 1 row: an optional electrode count, then x
                                            // and y for each electrode, then resistivity and IP.
                                            if (array_val == "gen")
                                            {
                                                int elNum = 0;
                                                if (!float.IsNaN(datas[0].C1_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].C2_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].P1_pos_x)) elNum++;
                                                if (!float.IsNaN(datas[0].P2_pos_x)) elNum++;

                                                // Profile sources of type 0 get no count before
                                                // their coordinates.
                                                if (datas[0].filetype != 0) sw.Write(elNum.ToString() + "\t");
                                            }
                                            else if (array_val == "mgm")
                                            {
                                                sw.Write("4\t");
                                            }
                                            else if (array_val == "wg")
                                            {
                                                sw.Write("4\t");
                                            }

                                            if (datas[0].filetype == 0 || datas[0].filetype == 7)
                                            {
                                                // Electrodes are placed along the direction vector:
                                                // x0 + xDir * pos * el_dist_x and y0 + yDir * pos *
                                                // el_dist_x.
                                                if (!float.IsNaN(datas[0].C1_pos_x))
                                                {
                                                    sw.Write((x0 + xDir * datas[0].C1_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + yDir * datas[0].C1_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].C2_pos_x))
                                                {
                                                    sw.Write((x0 + xDir * datas[0].C2_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + yDir * datas[0].C2_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].P1_pos_x))
                                                {
                                                    sw.Write((x0 + xDir * datas[0].P1_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + yDir * datas[0].P1_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].P2_pos_x))
                                                {
                                                    sw.Write((x0 + xDir * datas[0].P2_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + yDir * datas[0].P2_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                }
                                            }
                                            else if (datas[0].filetype == 1)
                                            {
                                                if (!float.IsNaN(datas[0].C1_pos_x))
                                                {
                                                    sw.Write((x0 + datas[0].C1_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + datas[0].C1_pos_y * datas[0].el_dist_y).ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].C2_pos_x))
                                                {
                                                    sw.Write((x0 + datas[0].C2_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + datas[0].C2_pos_y * datas[0].el_dist_y).ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].P1_pos_x))
                                                {
                                                    sw.Write((x0 + datas[0].P1_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + datas[0].P1_pos_y * datas[0].el_dist_y).ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].P2_pos_x))
                                                {
                                                    sw.Write((x0 + datas[0].P2_pos_x * datas[0].el_dist_x).ToString(cultureInfo) + "\t");
                                                    sw.Write((y0 + datas[0].P2_pos_y * datas[0].el_dist_y).ToString(cultureInfo) + "\t");
                                                }
                                            }
                                            else if (datas[0].filetype == 3)
                                            {
                                                // Same selection and grid arithmetic as in fileType
                                                // 0, but three electrodes are written with the
                                                // profile as y. Their extents are updated here
                                                // because the header scan gave type 3 only steps.
                                                if (array_val != "pd" || datas[0].array_name != "10ch Pole-Dipole") continue;

                                                float SP_grad = datas[0].station;
                                                float profile_grad = datas[0].profile;
                                                SP_grad -= datas[0].rp_coef_na;
                                                SP_grad -= (datas[0].receiver + 1) * datas[0].rp_coef_a;
                                                SP_grad = (float)Math.Round(SP_grad / datas[0].rp_coef_a);
                                                SP_grad *= datas[0].rp_coef_a;
                                                float null_grad = datas[0].rp_coef_a;
                                                float a_grad = (datas[0].rp_coef_na + datas[0].receiver * datas[0].rp_coef_a);

                                                sw.Write((SP_grad + null_grad + a_grad).ToString(cultureInfo) + "\t");
                                                sw.Write(profile_grad.ToString(cultureInfo) + "\t");
                                                sw.Write((SP_grad + null_grad).ToString(cultureInfo) + "\t");
                                                sw.Write(profile_grad.ToString(cultureInfo) + "\t");
                                                sw.Write(SP_grad.ToString(cultureInfo) + "\t");
                                                sw.Write(profile_grad.ToString(cultureInfo) + "\t");
                                                if (SP_grad + null_grad + a_grad > easting_max)
                                                {
                                                    easting_max = SP_grad + null_grad + a_grad;
                                                }
                                                if (SP_grad < easting_min)
                                                {
                                                    easting_min = SP_grad;
                                                }
                                                if (profile_grad > northing_max)
                                                {
                                                    northing_max = profile_grad;
                                                }
                                                if (profile_grad < northing_min)
                                                {
                                                    northing_min = profile_grad;
                                                }
                                            }
                                            else if (datas[0].filetype == 9)
                                            {
                                                // Electrode numbers index electrodesPositions
                                                // directly, giving x and y of each electrode.
                                                if (!float.IsNaN(datas[0].C1_pos_x))
                                                {
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].C1_pos_x][0].ToString(cultureInfo) + "\t");
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].C1_pos_x][1].ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].C2_pos_x))
                                                {
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].C2_pos_x][0].ToString(cultureInfo) + "\t");
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].C2_pos_x][1].ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].P1_pos_x))
                                                {
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].P1_pos_x][0].ToString(cultureInfo) + "\t");
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].P1_pos_x][1].ToString(cultureInfo) + "\t");
                                                }
                                                if (!float.IsNaN(datas[0].P2_pos_x))
                                                {
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].P2_pos_x][0].ToString(cultureInfo) + "\t");
                                                    sw.Write(datas[0].electrodesPositions[(int)datas[0].P2_pos_x][1].ToString(cultureInfo) + "\t");
                                                }
                                            }

                                            // Both branches start with the first file's value;
                                            // time monitoring adds the others.
                                            if (!checkBox_Time_Monitoring.Checked)
                                            {
                                                sw.Write(datas[0].resistivity_value.ToString(cultureInfo));
                                            }
                                            else
                                            {
                                                sw.Write(datas[0].resistivity_value.ToString(cultureInfo));
                                                for (int i = 1; i < datas.Length; i++)
                                                {
                                                    sw.Write("\t" + datas[i].resistivity_value.ToString(cultureInfo));
                                                }
                                            }

                                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0 && !checkBox_Time_Monitoring.Checked)
                                            {
                                                sw.WriteLine("\t" + (ipRecalc * 10).ToString(cultureInfo));
                                            }
                                            else
                                            {
                                                sw.WriteLine();
                                            }
                                        }

                                        // Counts only rows that passed every filter and were
                                        // written.
                                        dataCount++;
                                    }
                                }
                            }

                            // Closes every reader of this pass; the null check covers slots that
                            // were never opened.
                            for (int i = 0; i < datas.Length; i++)
                            {
                                if (datas[i] != null) datas[i].Close();
                            }

                            // With time monitoring all files were read in one pass.
                            if (checkBox_Time_Monitoring.Checked) break;
                        }

                    }

                    // Writes the header for fileType 0 or 1, then copies the rows from the
                    // temporary file.
                    using (StreamWriter sw = new StreamWriter(destFile, false, System.Text.Encoding.ASCII))
                    {
                        if (fileType == 0)
                        {
                            // The header is built from the first source file alone.
                            DataExporting data = new DataExporting(sourceFileList[0], cultureInfo);

                            sw.Write(data.file_name);
                            if(data.file_locality != "") sw.Write(" / " + data.file_locality); 
                            if(data.file_note != "") sw.Write(" / " + data.file_note);
                            sw.Write(", " + data.measurement_date + " " + data.measurement_time);
                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                            {
                                if(ipWindowIndex==-1) sw.Write(", ip:" + recalc_start.ToString(cultureInfo) + "-" + recalc_end.ToString(cultureInfo));
                                else sw.Write(", ip" + (ipWindowIndex + 1));
                            }
                            sw.WriteLine();

                            // Unit spacing line, chosen by source type.
                            if (data.filetype == 5 || data.filetype == 6)
                            {
                                sw.WriteLine(data.el_dist_z);
                            }
                            else if (data.filetype == 0 || data.filetype == 7)
                            {
                                sw.WriteLine(data.el_dist_x);
                            }
                            else if (data.filetype == 3)
                            {
                                sw.WriteLine(data.rp_coef_a.ToString(cultureInfo));
                            }
                            else
                            {
                                sw.WriteLine(data.gps_el_spac.ToString(cultureInfo));
                            }
                            // Array code line; types 5 and 6 always use the fixed code 12. General
                            // and multiple gradient add their extra lines.
                            if (data.filetype == 5 || data.filetype == 6)
                            {
                                sw.WriteLine("12");
                            }
                            else
                            {
                                switch (array_val)
                                {
                                    case "gen": sw.WriteLine("11"); sw.WriteLine("0"); sw.WriteLine("Type of measurement (app. resistivity)"); sw.WriteLine("0"); break;
                                    case "wa": sw.WriteLine("1"); break;
                                    case "wb": sw.WriteLine("4"); break;
                                    case "wg": sw.WriteLine("5"); break;
                                    case "ws": sw.WriteLine("7"); break;
                                    case "dd": sw.WriteLine("3"); break;
                                    case "edd": sw.WriteLine("8"); break;
                                    case "pd": sw.WriteLine("6"); break;
                                    case "rpd": sw.WriteLine("6"); break;
                                    case "pp": sw.WriteLine("2"); break;
                                    case "mgm": sw.WriteLine("11"); sw.WriteLine("15"); sw.WriteLine("Type of measurement (app. resistivity)"); sw.WriteLine("0"); break;
                                }
                            }
                            // Remote electrodes are listed only when one is at infinity and the
                            // exact geometric factor is used.
                            if (data.filetype != 8 && data.filetype != 5 && data.filetype != 6)
                            {
                                if (data.el_is_inf[0] || data.el_is_inf[1] || data.el_is_inf[2] || data.el_is_inf[3])
                                {
                                    if (data.geometric_factor_exact)
                                    {
                                        sw.WriteLine("Remote electrodes included");
                                        if (data.el_is_inf[0] || data.el_is_inf[1])
                                        {
                                            sw.WriteLine("C2 remote electrode X, Y and Z location");
                                            if (data.el_is_inf[0])
                                            {
                                                // Remote coordinates are turned to the profile
                                                // direction: "Y" maps (x, y) to (y, -x), "-X" to
                                                // (-x, -y), "-Y" to (-y, x); "" and "X" keep them.
                                                // (10, 3) under "Y" becomes "3, -10, 0".
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[0].ToString(cultureInfo) + ", " + data.inf_el_pos_y[0].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[0].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[0]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[0]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[0]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[0]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[0].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                            else
                                            {
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[1].ToString(cultureInfo) + ", " + data.inf_el_pos_y[1].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[1].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[1]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[1]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[1]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[1]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[1].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                        }
                                        if (data.el_is_inf[2] || data.el_is_inf[3])
                                        {
                                            sw.WriteLine("P2 remote electrode X, Y and Z location");
                                            if (data.el_is_inf[2])
                                            {
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[2].ToString(cultureInfo) + ", " + data.inf_el_pos_y[2].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[2].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[2]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[2]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[2]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[2]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[2].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                            else
                                            {
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[3].ToString(cultureInfo) + ", " + data.inf_el_pos_y[3].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[3].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[3]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[3]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[3]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[3]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[3].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                        }

                                        sw.WriteLine("Exact Geometric factor used");
                                    }
                                }
                            }
                            // Number of data rows, known only now that the temporary file is
                            // complete.
                            sw.WriteLine(dataCount.ToString());
                            // Flag line chosen by source type and array: 0 or 1 for profile
                            // sources, 2 for borehole sources.
                            if (data.filetype == 3 || data.filetype == 0 || data.filetype == 7 || data.filetype == 8)
                            {
                                if (array_val != "gen")
                                {
                                    sw.WriteLine("0");
                                }
                                else
                                {
                                    sw.WriteLine("1");
                                }
                            }
                            else if(data.filetype == 5 || data.filetype == 6)
                            {
                                sw.WriteLine("2");
                            }
                            // IP block with the window range in ms, written only without time
                            // monitoring, matching the rows.
                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0 && !checkBox_Time_Monitoring.Checked)
                            {
                                sw.WriteLine("1");
                                sw.WriteLine("Chargeability");
                                sw.WriteLine("msec.");
                                sw.WriteLine(recalc_start.ToString(cultureInfo) + ", " + recalc_end.ToString(cultureInfo));
                            }
                            else
                            {
                                sw.WriteLine("0");
                            }

                            // Borehole layout for types 5 and 6. Type 5 with bb_dist 20, el_dist_z
                            // 1 and density 2 gives number 20 (at least 10), dist 0.5 and (20 + 4)
                            // * 2 + 1 = 49 surface electrodes from x0 - 2 to x0 + 22.
                            if(data.filetype == 5 || data.filetype == 6)
                            {
                                x0 = 0;
                                xDir = 1;
                                switch (data.profile_position_dir)
                                {
                                    case "X": x0 = data.profile_position_x; xDir = 1; break;
                                    case "Y": x0 = data.profile_position_y; xDir = 1; break;
                                    case "-X": x0 = data.profile_position_x; xDir = -1; break;
                                    case "-Y": x0 = data.profile_position_y; xDir = -1; break;
                                    default: break;
                                }
                                sw.WriteLine("Surface electrodes");
                                int number = 0;
                                float dist = 0;
                                if (data.filetype == 5)
                                {
                                    number = (int)(data.bb_dist / data.el_dist_z);
                                    if (number < 10) number = 10;
                                    dist = (data.bb_dist / number) / density;
                                }
                                else
                                {
                                    number = (int)(data.bs_length_s / data.el_dist_x);
                                    // Type 6 takes the number of electrode spacings over the
                                    // length minus two and spaces surface electrodes el_dist_x /
                                    // density apart.
                                    number -= 2;
                                    dist = (data.el_dist_x) / density;
                                }
                                sw.WriteLine((((number + 4) * density) + 1).ToString());
                                // A reversed direction writes the same points in the opposite
                                // order, so positions still increase down the list.
                                if (xDir == 1)
                                {
                                    for (int i = -2 * density; i < ((number + 2) * density) + 1; i++)
                                    {
                                        sw.WriteLine((x0 + i * xDir * dist).ToString(cultureInfo) + ", 0");
                                    }
                                }
                                else
                                {
                                    for (int i = (number + 2) * density; i > (-2 * density) - 1; i-- )
                                    {
                                        sw.WriteLine((x0 + i * xDir * dist).ToString(cultureInfo) + ", 0");
                                    }
                                }
                                sw.WriteLine("Number of boreholes");
                                sw.WriteLine("2");
                                // Each borehole gets depth * density electrodes from one step
                                // below the surface down to the borehole depth.
                                int depth = (int)(data.borehole_depth / data.el_dist_z);
                                sw.WriteLine("Borehole 1 electrodes");
                                sw.WriteLine((depth * density).ToString());
                                for (int i = 1; i < depth * density + 1; i++ )
                                {
                                    sw.WriteLine(x0.ToString(cultureInfo) + ", " + (i * (data.el_dist_z) / density).ToString(cultureInfo));
                                }
                                // The second borehole lies at the far end of the span.
                                if(data.filetype == 5)
                                {
                                    x0 += xDir * data.bb_dist;
                                }
                                else
                                {
                                    x0 += xDir * data.bs_length_s;
                                }
                                sw.WriteLine("Borehole 2 electrodes");
                                sw.WriteLine((depth * density).ToString());
                                for (int i = 1; i < depth * density + 1; i++)
                                {
                                    sw.WriteLine(x0.ToString(cultureInfo) + ", " + (i * (data.el_dist_z) / density).ToString(cultureInfo));
                                }
                            }

                            // Time monitoring section: one interval per later file, given in hours
                            // from the first file.
                            if (checkBox_Time_Monitoring.Checked)
                            {
                                sw.WriteLine("Time sequence data");
                                sw.WriteLine("Number of time sections");
                                sw.WriteLine(sourceFileList.Length.ToString());
                                sw.WriteLine("Time unit");
                                sw.WriteLine("Hours");

                                DataExporting time1 = new DataExporting(sourceFileList[0], cultureInfo);
                                MatchCollection mc_date1 = Regex.Matches(time1.measurement_date, @"[0-9]+");
                                MatchCollection mc_time1 = Regex.Matches(time1.measurement_time, @"[0-9]+");
                                DateTime measurement_dateTime1;
                                if (mc_date1.Count > 2 && mc_time1.Count > 2)
                                {
                                    // The date digits are read as day, month, year and the time as
                                    // hours, minutes, seconds. Ticks divided by 10,000,000 give
                                    // seconds and by 3600 hours, so files 90 minutes apart give
                                    // 1.5.
                                    measurement_dateTime1 = new DateTime(int.Parse(mc_date1[2].Value), int.Parse(mc_date1[1].Value), int.Parse(mc_date1[0].Value), int.Parse(mc_time1[0].Value), int.Parse(mc_time1[1].Value), int.Parse(mc_time1[2].Value));
                                }
                                else
                                {
                                    measurement_dateTime1 = DateTime.MinValue;
                                }
                                for (int i = 1; i < sourceFileList.Length; i++)
                                {
                                    DataExporting time2 = new DataExporting(sourceFileList[i], cultureInfo);
                                    MatchCollection mc_date2 = Regex.Matches(time2.measurement_date, @"[0-9]+");
                                    MatchCollection mc_time2 = Regex.Matches(time2.measurement_time, @"[0-9]+");
                                    DateTime measurement_dateTime2;
                                    if (mc_date2.Count > 2 && mc_time2.Count > 2)
                                    {
                                        measurement_dateTime2 = new DateTime(int.Parse(mc_date2[2].Value), int.Parse(mc_date2[1].Value), int.Parse(mc_date2[0].Value), int.Parse(mc_time2[0].Value), int.Parse(mc_time2[1].Value), int.Parse(mc_time2[2].Value));
                                    }
                                    else
                                    {
                                        // When neither file yields a date, section i comes out i *
                                        // 24 hours after the first.
                                        measurement_dateTime2 = DateTime.MinValue.AddDays(i);
                                    }
                                    double diff = measurement_dateTime2.Ticks - measurement_dateTime1.Ticks;
                                    diff /= 10000000;
                                    diff /= 3600;

                                    sw.WriteLine(i.ToString() + " time section interval");
                                    sw.WriteLine(((float)diff).ToString(cultureInfo));

                                    time2.Close();
                                }
                                time1.Close();
                            }



                            // Borehole sources need this label before the rows.
                            if (data.filetype == 5 || data.filetype == 6)
                            {
                                sw.WriteLine("Measured data");
                            }

                            // Copies the rows from the temporary file under the header.
                            using (StreamReader sr = new StreamReader(destFileExtLess, System.Text.Encoding.ASCII))
                            {
                                while (!sr.EndOfStream)
                                {
                                    sw.WriteLine(sr.ReadLine());
                                }
                            }

                            // Four zero lines end the file.
                            sw.WriteLine("0");
                            sw.WriteLine("0");
                            sw.WriteLine("0");
                            sw.WriteLine("0");
                            data.Close();
                        }
                        else if (fileType == 1)
                        {
                            // fileType 1 header, built from the first source file and the extents
                            // and steps gathered during the row pass.
                            DataExporting data = new DataExporting(sourceFileList[0], cultureInfo);

                            sw.Write(data.file_name);
                            if (data.file_locality != "") sw.Write(" / " + data.file_locality);
                            if (data.file_note != "") sw.Write(" / " + data.file_note);
                            sw.Write(", " + data.measurement_date + " " + data.measurement_time);
                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                            {
                                if (ipWindowIndex == -1) sw.Write(", ip:" + recalc_start.ToString(cultureInfo) + "-" + recalc_end.ToString(cultureInfo));
                                else sw.Write(", ip" + (ipWindowIndex + 1));
                            }
                            sw.WriteLine();

                            if (r_uniform_x_space)
                            {
                                bool stepOk = true;

                                if (SX_count == 0)
                                {
                                    for (int i = 1; i < 500; i++)
                                    {
                                        northing_step = (northing_max - northing_min) / i;
                                        stepOk = true;
                                        for (int j = 1; j < SY_count; j++)
                                        {
                                            float tempData = (stepsY[j] - stepsY[0]) / northing_step;
                                            if (Math.Round(tempData, 0) != Math.Round(tempData, 5))
                                            {
                                                stepOk = false;
                                                break;
                                            }
                                        }
                                        if (stepOk == true)
                                        {
                                            break;
                                        }
                                    }
                                    if (stepOk == false)
                                    {
                                        // No fitting step deletes both the temporary and the
                                        // destination file and closes the dialog.
                                        MessageBox.Show("Did not found uniform step for Y coordinates of profiles");
                                        File.Delete(destFileExtLess);
                                        data.Close();
                                        sw.Close();
                                        File.Delete(destFile);
                                        Close();
                                        return;
                                    }
                                }
                                if (SY_count == 0)
                                {
                                    for (int i = 1; i < 500; i++)
                                    {
                                        easting_step = (easting_max - easting_min) / i;
                                        stepOk = true;
                                        for (int j = 1; j < SX_count; j++)
                                        {
                                            float tempData = (stepsX[j] - stepsX[0]) / easting_step;
                                            if (Math.Round(tempData, 0) != Math.Round(tempData, 5))
                                            {
                                                stepOk = false;
                                                break;
                                            }
                                        }
                                        if (stepOk == true)
                                        {
                                            break;
                                        }
                                    }
                                    if (stepOk == false)
                                    {
                                        MessageBox.Show("Did not found uniform step for X coordinates of profiles");
                                        File.Delete(destFileExtLess);
                                        data.Close();
                                        sw.Close();
                                        File.Delete(destFile);
                                        Close();
                                        return;
                                    }
                                }
                            }

                            // Type 9 writes the collected x and y lines as a nonuniform grid, ten
                            // values per row.
                            if (data.filetype == 9)
                            {
                                sw.WriteLine(SX_count.ToString(cultureInfo));
                                sw.WriteLine(SY_count.ToString(cultureInfo));
                                sw.WriteLine("Nonuniform grid");
                                sw.WriteLine("x-location of grid-lines");
                                for (int i = 0; i < SX_count - 1; i++)
                                {
                                    sw.Write(stepsX[i].ToString(cultureInfo));
                                    if ((i + 1) % 10 == 0) sw.WriteLine();
                                    else sw.Write("\t");
                                }
                                sw.WriteLine(stepsX[SX_count-1].ToString(cultureInfo));

                                sw.WriteLine("y-location of grid-lines");
                                for (int i = 0; i < SY_count - 1; i++)
                                {
                                    sw.Write(stepsY[i].ToString(cultureInfo));
                                    if ((i + 1) % 10 == 0) sw.WriteLine();
                                    else sw.Write("\t");
                                }
                                sw.WriteLine(stepsY[SY_count - 1].ToString(cultureInfo));
                            }
                            else
                            {
                                // Grid line counts from the extents: a range of 0 to 20 with step
                                // 5 gives (20 / 5) + 1.01 truncated, so 5.
                                sw.WriteLine(((int)((easting_max - easting_min) / easting_step + 1.01)).ToString());
                                sw.WriteLine(((int)((northing_max - northing_min) / northing_step + 1.01)).ToString());
                                sw.WriteLine(easting_step.ToString(cultureInfo));
                                sw.WriteLine(northing_step.ToString(cultureInfo));
                            }

                            // Array code lines; here wg uses the general-array form, unlike
                            // fileType 0.
                            switch (array_val)
                            {
                                case "gen": sw.WriteLine("11"); sw.WriteLine("0"); sw.WriteLine("Type of measurement (app. resistivity)"); sw.WriteLine("0"); break;
                                case "wa": sw.WriteLine("1"); break;
                                case "wb": sw.WriteLine("4"); break;
                                case "wg": sw.WriteLine("11"); sw.WriteLine("0"); sw.WriteLine("Type of measurement (app. resistivity)"); sw.WriteLine("0"); break;
                                case "ws": sw.WriteLine("7"); break;
                                case "dd": sw.WriteLine("3"); break;
                                case "edd": sw.WriteLine("8"); break;
                                case "pd": sw.WriteLine("6"); break;
                                case "rpd": sw.WriteLine("6"); break;
                                case "pp": sw.WriteLine("2"); break;
                                case "mgm": sw.WriteLine("11"); sw.WriteLine("15"); sw.WriteLine("Type of measurement (app. resistivity)"); sw.WriteLine("0"); break;
                            }

                            if (data.filetype != 8 && data.filetype != 5 && data.filetype != 6)
                            {
                                if (data.el_is_inf[0] || data.el_is_inf[1] || data.el_is_inf[2] || data.el_is_inf[3])
                                {
                                    if (data.geometric_factor_exact)
                                    {
                                        sw.WriteLine("Remote electrodes included");
                                        if (data.el_is_inf[0] || data.el_is_inf[1])
                                        {
                                            sw.WriteLine("C2 remote electrode X, Y and Z location");
                                            if (data.el_is_inf[0])
                                            {
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[0].ToString(cultureInfo) + ", " + data.inf_el_pos_y[0].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[0].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[0]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[0]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[0]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[0]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[0].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                            else
                                            {
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[1].ToString(cultureInfo) + ", " + data.inf_el_pos_y[1].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[1].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[1]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[1]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[1]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[1]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[1].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                        }
                                        if (data.el_is_inf[2] || data.el_is_inf[3])
                                        {
                                            sw.WriteLine("P2 remote electrode X, Y and Z location");
                                            if (data.el_is_inf[2])
                                            {
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[2].ToString(cultureInfo) + ", " + data.inf_el_pos_y[2].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[2].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[2]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[2]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[2]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[2]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[2].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                            else
                                            {
                                                switch (data.profile_position_dir)
                                                {
                                                    case "": case "X": sw.WriteLine(data.inf_el_pos_x[3].ToString(cultureInfo) + ", " + data.inf_el_pos_y[3].ToString(cultureInfo) + ", 0"); break;
                                                    case "Y": sw.WriteLine(data.inf_el_pos_y[3].ToString(cultureInfo) + ", " + (-data.inf_el_pos_x[3]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-X": sw.WriteLine((-data.inf_el_pos_x[3]).ToString(cultureInfo) + ", " + (-data.inf_el_pos_y[3]).ToString(cultureInfo) + ", 0"); break;
                                                    case "-Y": sw.WriteLine((-data.inf_el_pos_y[3]).ToString(cultureInfo) + ", " + data.inf_el_pos_x[3].ToString(cultureInfo) + ", 0"); break;
                                                    default: break;
                                                }
                                            }
                                        }

                                        sw.WriteLine("Exact Geometric factor used");
                                    }
                                }
                            }
                            // Number of data rows.
                            sw.WriteLine(dataCount.ToString());

                            // The IP block depends only on the selected window here.
                            if (panel_IP.Visible && comboBox_IPwindow.SelectedIndex != 0)
                            {
                                sw.WriteLine("IP present");
                                sw.WriteLine("Chargeability");
                                sw.WriteLine("msec.");
                                sw.WriteLine(recalc_start.ToString(cultureInfo) + ", " + recalc_end.ToString(cultureInfo));
                            }

                            using (StreamReader sr = new StreamReader(destFileExtLess, System.Text.Encoding.ASCII))
                            {
                                while (!sr.EndOfStream)
                                {
                                    sw.WriteLine(sr.ReadLine());
                                }
                            }

                            // Type 9 adds each electrode's index and its x, y and z as a
                            // topography list.
                            if (data.filetype == 9)
                            {
                                sw.WriteLine("Topography");
                                sw.WriteLine("2");
                                sw.WriteLine("Topography in unstructured list");
                                sw.WriteLine("Number of points in list");
                                sw.WriteLine(data.NumberOfElectrodesPositionsInFile.ToString(cultureInfo));
                                for (int i = 0; i < data.NumberOfElectrodesPositionsInFile; i++)
                                {
                                    sw.Write(i.ToString(cultureInfo) + "\t");
                                    sw.Write(data.electrodesPositions[i][0].ToString(cultureInfo) + "\t");
                                    sw.Write(data.electrodesPositions[i][1].ToString(cultureInfo) + "\t");
                                    sw.WriteLine(data.electrodesPositions[i][2].ToString(cultureInfo));
                                }
                            }

                            // Four zero lines end the file.
                            sw.WriteLine("0");
                            sw.WriteLine("0");
                            sw.WriteLine("0");
                            sw.WriteLine("0");
                            data.Close();
                        }
                    }
                    // The temporary file is removed once its rows are copied.
                    File.Delete(destFileExtLess);
                    MessageBox.Show(dataCount.ToString() + " points exported");
                    Close();
                }
                
            }
            catch
            {
                // Any exception while writing ends here; the message names the destination and the
                // form closes.
                MessageBox.Show("Cannot export " + destFile);
                Close();
            }
        }

        private void button_Export_Click(object sender, EventArgs e)
        {
            // The Export button always applies the user's filters.
            Export(true);
        }

        /// <summary>
        /// Time monitoring exports no IP, so the IP controls are disabled while it is ticked. The
        /// uncertain-IP checkbox is wired to this handler too, which reads only the time monitoring
        /// state.
        /// </summary>
        private void checkBox_Time_Monitoring_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Time_Monitoring.Checked)
            {
                comboBox_IPwindow.Enabled = false;
                textBox_IPmaxError.Enabled = false;
                textBox_IPrange_From.Enabled = false;
                textBox_IPrange_To.Enabled = false;
                textBox_ipTimeFrom.Enabled = false;
                textBox_ipTimeTo.Enabled = false;
            }
            else
            {
                comboBox_IPwindow.Enabled = true;
                textBox_IPmaxError.Enabled = true;
                textBox_IPrange_From.Enabled = true;
                textBox_IPrange_To.Enabled = true;
                textBox_ipTimeFrom.Enabled = true;
                textBox_ipTimeTo.Enabled = true;
            }
        }

        /// <summary>
        /// Handler wired to the Shown event in the designer; it does nothing.
        /// </summary>
        private void Form2_Shown(object sender, EventArgs e)
        {
            
        }
    }
}
