/*
 * Reads one tab-separated measurement file in two stages and exposes the parsed values through
 * public fields. The constructor first calls Read_Header on the main reader, which fills the
 * header fields, consumes the column-name line and picks filetype. A second, separate reader then
 * scans every row to collect the array labels in use. The caller then calls Read_Next_Line
 * repeatedly; each call overwrites the row fields and the per-window IP arrays that ip_val_recalc
 * and ip_dev_recalc read. Close ends the sequence, because the main reader's position is the only
 * record of how far the rows have been read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// Reads an ASCII measurement file, as Form1.Save_ASCII_File_from_memory_bitmap writes it,
    /// header first and then row by row, for the export formats of Form2.
    /// </summary>
    public class DataExporting
    {
        // The combo labels of Form2's arrays, in the order of DataEncoding.ArrayNames.
        private static readonly string[] ArrayLabels = { "GEN (general array)", "WA (wenner-alpha)", "WB (wenner-beta)", "WG (wenner-gamma)",
            "WS (wenner-schlumberger)", "DD (dipole-dipole)", "EDD (equatorial dipole-dipole)", "PD (pole-dipole)", "RPD (reverse pole-dipole)",
            "PP (pole-pole)", "MGM (multiple gradient)" };
        /// <summary>
        /// The index 0..3 of each name is the index used by el_is_inf, inf_el_pos_x/y and the
        /// per-row x, y and z arrays, and each name is also the prefix of its column names.
        /// </summary>
        private static readonly string[] ElectrodeNames = { "C1", "C2", "P1", "P2" };

        // header
        public string file_name = "";
        public string file_locality = "";
        public string file_note = "";
        public string measurement_date = "";
        public string measurement_time = "";
        /// <summary>
        /// 0 2D, 1 3D, 2 VES, 3 RP, 4 SP, 5 BB, 6 BS, 7 UDS, 8 GPS, 9 with electrode positions.
        /// </summary>
        public int filetype;
        public string profile_position_dir = "";
        public float profile_position_x;
        public float profile_position_y;
        public float el_dist_x;
        public float el_dist_y;
        public float el_dist_z;
        public float profile_length_x;
        public float profile_length_y;
        public float bb_dist;
        public float borehole_depth;
        public float bs_length_s;
        public float gps_el_spac;
        public float gps_el_dist_first_el;
        public float mccable_length_x;
        public float rp_coef_a;
        public float rp_coef_na;
        public float rp_profile_step;
        public float rp_station_step;
        public bool cable_orientation_reverse;
        public bool geometric_factor_exact;
        public bool sensitive_ip_measurement;
        public int ip_windows_count;
        /// <summary>
        /// Filled from the "IP windows:" header line; its length becomes ip_windows_count and sets
        /// how many IP columns each row reads.
        /// </summary>
        public float[] ip_windows_lengths = new float[0];
        /// <summary>
        /// Start of each IP window after the pulse [ms]; the entry after the last window is its
        /// end.
        /// </summary>
        public float[] ip_windows_times = new float[] { 0 };
        /// <summary>
        /// Set only for electrodes named in a "Position of infinite ..." header line; the other
        /// entries stay 0.
        /// </summary>
        public float[] inf_el_pos_x = new float[4];
        public float[] inf_el_pos_y = new float[4];
        /// <summary>
        /// Filled by the constructor with distinct labels, in the order they first appear in the
        /// rows.
        /// </summary>
        public List<string> list_of_used_arrays = new List<string>();
        public string array_name = "";
        public string used_receivers = "";
        public int NumberOfElectrodesPositionsInFile;
        /// <summary>
        /// One entry per row of the "Electrodes positions:" table, with NaN for cells that do not
        /// parse; a non-empty table makes filetype 9.
        /// </summary>
        public float[][] electrodesPositions = new float[0][];

        // row
        public float profile;
        public float station;
        public float C1_pos_x, C1_pos_y, C1_pos_z;
        public float C2_pos_x, C2_pos_y, C2_pos_z;
        public float P1_pos_x, P1_pos_y, P1_pos_z;
        public float P2_pos_x, P2_pos_y, P2_pos_z;
        public bool C1_pos_B2, C2_pos_B2, P1_pos_B2, P2_pos_B2;
        /// <summary>
        /// The row's electrode positions that are not NaN, in ascending order.
        /// </summary>
        public float[] el_pos = new float[4];
        /// <summary>
        /// First set from the header for infinite electrodes, then replaced on every row by whether
        /// that electrode's x is NaN.
        /// </summary>
        public bool[] el_is_inf = new bool[4];
        public string array_value = "";
        public int receiver;
        public float current_value;
        public float potential_value;
        public float resistivity_value;
        public float deviation_value;
        public bool invalid_ip_data;
        public double northing;
        public double easting;
        public double track;
        public string lat = "";
        public string lon = "";
        public string alt = "";
        public string time = "";
        public string satt = "";
        public string dilut = "";

        private readonly CultureInfo culture;
        /// <summary>
        /// Reads the header first and then the rows; it is null after Close, which makes
        /// Read_Next_Line return false.
        /// </summary>
        private StreamReader reader;
        /// <summary>
        /// The names from the column-header line; row cells are found by name, so the column order
        /// in the file does not matter.
        /// </summary>
        private string[] columns = new string[0];
        /// <summary>
        /// Used as the row profile when the first column is not "P[m]".
        /// </summary>
        private float header_profile;
        /// <summary>
        /// The current row's IP values and deviations, one per window, replaced on each
        /// Read_Next_Line.
        /// </summary>
        private float[] ip_values = new float[0], ip_devs = new float[0];

        public DataExporting(string path, CultureInfo culture)
        {
            this.culture = culture;
            // Takes the text after the last slash or backslash and drops the extension, for
            // example "D:\data\line1.txt" gives "line1".
            this.file_name = Path.GetFileNameWithoutExtension(path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1));
            // Read_Header compares this with DataEncoding.Extensions[7] to recognise filetype 7.
            string extension = Path.GetExtension(path).TrimStart('.');
            this.reader = new StreamReader(path);
            // This has to run before the row scan below, because the scan uses the columns found
            // here to locate the "Array" column.
            this.Read_Header(extension);
            // the arrays of the rows, in the order they come
            using (var rows = new StreamReader(path))
            {
                string line;
                // The second reader skips to the same marker, then discards the column-header
                // line, so that only data rows remain.
                while ((line = rows.ReadLine()) != null && line != "Measured data:")
                {
                }
                rows.ReadLine();
                // If there is no "Array" column, the loop does not run and list_of_used_arrays
                // stays empty.
                int array_column = Array.IndexOf(this.columns, "Array");
                while (array_column >= 0 && (line = rows.ReadLine()) != null)
                {
                    string[] cells = line.Split('\t');
                    // Rows that are too short, or whose name is not in DataEncoding.ArrayNames,
                    // give -1 and are skipped; the index then selects from ArrayLabels, so both
                    // arrays must keep the same order.
                    int array = cells.Length > array_column ? Array.IndexOf(DataEncoding.ArrayNames, cells[array_column]) : -1;
                    if (array >= 0 && !this.list_of_used_arrays.Contains(ArrayLabels[array]))
                    {
                        this.list_of_used_arrays.Add(ArrayLabels[array]);
                    }
                }
            }
        }

        /// <summary>
        /// Trims the text and drops everything from the first space onward, so that a unit is
        /// removed ("2.5 m" gives 2.5), then parses with the invariant culture; empty or unparsable
        /// text gives NaN.
        /// </summary>
        private float Number(string text)
        {
            text = text.Trim();
            int unit = text.IndexOf(' ');
            if (unit > 0) text = text.Substring(0, unit);
            float value;
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : float.NaN;
        }

        private void Read_Header(string extension)
        {
            string line;
            var positions = new List<float[]>();
            // Reads key/value lines up to "Measured data:", which is consumed here, so the next
            // ReadLine returns the column-header line.
            while ((line = this.reader.ReadLine()) != null && line != "Measured data:")
            {
                if (line == "Electrodes positions:")
                {
                    // Skips the table's own header line; the table rows then run until a blank
                    // line.
                    this.reader.ReadLine();
                    while ((line = this.reader.ReadLine()) != null && line.Trim() != "")
                    {
                        positions.Add(line.Split('\t').Select(c => this.Number(c)).ToArray());
                    }
                    continue;
                }
                if (line.StartsWith("IP windows:"))
                {
                    this.ip_windows_lengths = line.Substring(11).Replace(" ms", "").Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(c => this.Number(c)).ToArray();
                }
                // Only lines that contain ": " count as key/value pairs; the split is at the first
                // occurrence, so a value may itself contain ": ".
                int colon = line.IndexOf(": ");
                if (colon < 0) continue;
                string key = line.Substring(0, colon), value = line.Substring(colon + 2);
                switch (key)
                {
                    case "Time": this.measurement_time = value; break;
                    case "Date": this.measurement_date = value; break;
                    case "Locality": this.file_locality = value; break;
                    case "Note": this.file_note = value; break;
                    case "Array": this.array_name = value; break;
                    case "Profile": this.header_profile = this.Number(value); break;
                    case "X-loc": this.profile_position_x = this.Number(value); break;
                    case "Y-loc": this.profile_position_y = this.Number(value); break;
                    case "Direction": this.profile_position_dir = value; break;
                    // Two spellings map to the same field so that both header layouts are
                    // accepted.
                    case "Electrode distance": case "Electrode distance X": this.el_dist_x = this.Number(value); break;
                    case "Electrode distance Y": this.el_dist_y = this.Number(value); break;
                    case "Profile length": case "Profile width (X)": this.profile_length_x = this.Number(value); break;
                    case "Profile length (Y)": this.profile_length_y = this.Number(value); break;
                    case "P-step": this.rp_profile_step = this.Number(value); break;
                    case "S-step": this.rp_station_step = this.Number(value); break;
                    case "Coefficient a": this.rp_coef_a = this.Number(value); break;
                    case "Coefficient na": this.rp_coef_na = this.Number(value); break;
                    // Keeps only the leading digits, for example "8 receivers" gives "8".
                    case "Used receivers": this.used_receivers = new string(value.TakeWhile(char.IsDigit).ToArray()); break;
                    case "Boreholes distance": case "Surface electrode spacing": this.bb_dist = this.Number(value); break;
                    case "Boreholes depth": this.borehole_depth = this.Number(value); break;
                    case "Surface length": this.bs_length_s = this.Number(value); break;
                    case "Borehole electrode distance": this.el_dist_z = this.Number(value); break;
                    // Both keys write the same field, so if both appear the later line wins.
                    case "First electrode distance": case "Last electrode distance": this.gps_el_dist_first_el = this.Number(value); break;
                    case "Electrode spacing": this.gps_el_spac = this.Number(value); break;
                    case "Multielectrode cable length": this.mccable_length_x = this.Number(value); break;
                    case "Cable orientation": this.cable_orientation_reverse = value.StartsWith("reverse"); break;
                    case "Geometric factor": this.geometric_factor_exact = value == "exact"; break;
                    default:
                        // Substring(21) removes the "Position of infinite " prefix, so the key
                        // "Position of infinite C2" gives "C2", index 1; the value must be exactly
                        // two tab-separated cells.
                        if (key.StartsWith("Position of infinite "))
                        {
                            int electrode = Array.IndexOf(ElectrodeNames, key.Substring(21));
                            string[] xy = value.Split('\t');
                            if (electrode >= 0 && xy.Length == 2)
                            {
                                this.el_is_inf[electrode] = true;
                                this.inf_el_pos_x[electrode] = this.Number(xy[0]);
                                this.inf_el_pos_y[electrode] = this.Number(xy[1]);
                            }
                        }
                        break;
                }
            }
            // Builds cumulative start times: lengths [10, 20, 40] give times [0, 10, 30, 70].
            // Without an "IP windows:" line the count is 0 and the times are [0].
            this.ip_windows_count = this.ip_windows_lengths.Length;
            this.ip_windows_times = new float[this.ip_windows_count + 1];
            for (int w = 0; w < this.ip_windows_count; w++)
            {
                this.ip_windows_times[w + 1] = this.ip_windows_times[w] + this.ip_windows_lengths[w];
            }
            this.electrodesPositions = positions.ToArray();
            this.NumberOfElectrodesPositionsInFile = positions.Count;
            // If the file ends here, columns becomes [""] and the classification below falls
            // through to the later rules.
            this.columns = (this.reader.ReadLine() ?? "").Split('\t');

            string first = this.columns[0];
            // The checks are made in this order and the first match wins. An electrode-positions
            // table takes precedence over any column layout. A nonzero borehole electrode distance
            // without a surface length means 5, and with a surface length means 6. The extension
            // is checked only when nothing else matched.
            if (positions.Count != 0) this.filetype = 9;
            else if (first == "C1x[el]") this.filetype = 1;
            else if (first == "Northing[m]") this.filetype = 8;
            else if (first == "P[m]" && this.columns[2] == "C1[m]") this.filetype = 2;
            else if (first == "P[m]" && this.columns[2] == "Pn") this.filetype = 3;
            else if (first == "P[m]") this.filetype = 4;
            else if (this.el_dist_z != 0 && this.bs_length_s == 0) this.filetype = 5;
            else if (this.el_dist_z != 0) this.filetype = 6;
            else if (string.Equals(extension, DataEncoding.Extensions[7], StringComparison.OrdinalIgnoreCase)) this.filetype = 7;
            else this.filetype = 0;
        }

        /// <summary>
        /// Reads the next row into the row members; false after the last. With
        /// skip_remeasured, rows marked "; remeasured" are passed over, so that of a line
        /// measured again only its last repetition counts.
        /// </summary>
        public bool Read_Next_Line(bool skip_remeasured)
        {
            string line;
            do
            {
                // Reading stops at the end of the file and also at the first blank line.
                line = this.reader == null ? null : this.reader.ReadLine();
                if (line == null || line.Trim() == "")
                {
                    return false;
                }
            }
            while (skip_remeasured && line.Contains("; remeasured"));

            string[] cells = line.Split('\t');
            // A column that is missing, or a row too short to reach it, gives "", which number
            // turns into NaN.
            Func<string, string> cell = name =>
            {
                int index = Array.IndexOf(this.columns, name);
                return index >= 0 && index < cells.Length ? cells[index] : "";
            };
            Func<string, float> number = name => this.Number(cell(name));

            // Files whose first column is "P[m]" carry profile and station per row; the others use
            // the header profile and station 0.
            this.profile = this.columns[0] == "P[m]" ? number("P[m]") : this.header_profile;
            this.station = this.columns[0] == "P[m]" ? number("S[m]") : 0;
            float[] x = new float[4], y = new float[4];
            for (int k = 0; k < 4; k++)
            {
                string name = ElectrodeNames[k];
                // Tries the "[el]", "x[el]" and "[m]" columns in that order. If none exists, x is
                // NaN, and that electrode is later flagged in el_is_inf; y is NaN whenever the
                // "y[el]" column is absent.
                string column = new[] { name + "[el]", name + "x[el]", name + "[m]" }.FirstOrDefault(c => this.columns.Contains(c));
                x[k] = column == null ? float.NaN : number(column);
                y[k] = number(name + "y[el]");
            }
            if (this.filetype == 8 && this.gps_el_spac != 0)
            {
                // Turns metres into electrode numbers, for example 15 m with a spacing of 5 m
                // gives 3.
                for (int k = 0; k < 4; k++) x[k] /= this.gps_el_spac;
            }
            if (this.filetype == 9)
            {
                // Shifts every electrode number down by one, for example 1 becomes 0; NaN stays
                // NaN.
                for (int k = 0; k < 4; k++) x[k] -= 1;
            }
            this.C1_pos_x = x[0]; this.C2_pos_x = x[1]; this.P1_pos_x = x[2]; this.P2_pos_x = x[3];
            this.C1_pos_y = y[0]; this.C2_pos_y = y[1]; this.P1_pos_y = y[2]; this.P2_pos_y = y[3];
            bool[] in_B2 = new bool[4];
            float[] z = new float[4];
            if (this.filetype == 5 || this.filetype == 6)
            {
                // electrodes 1..n in the first borehole, the rest in the second borehole (BB) or
                // on the surface (BS)
                int in_borehole = this.el_dist_z != 0 ? (int)Math.Round(this.borehole_depth / this.el_dist_z) : 0;
                for (int k = 0; k < 4; k++)
                {
                    // With 10 electrodes per borehole, electrode 13 lies beyond it. For type 5, z
                    // becomes 3 and x stays 13; for type 6, z stays 13 and x becomes 3. Electrode
                    // 7, and any NaN, is not flagged, and its z equals its x.
                    in_B2[k] = x[k] > in_borehole;
                    z[k] = in_B2[k] && this.filetype == 5 ? x[k] - in_borehole : x[k];
                    if (in_B2[k] && this.filetype == 6) x[k] -= in_borehole;
                }
                // Written again because type 6 changed x above.
                this.C1_pos_x = x[0]; this.C2_pos_x = x[1]; this.P1_pos_x = x[2]; this.P2_pos_x = x[3];
            }
            // For all other file types the B2 flags stay false and z stays 0.
            this.C1_pos_B2 = in_B2[0]; this.C2_pos_B2 = in_B2[1]; this.P1_pos_B2 = in_B2[2]; this.P2_pos_B2 = in_B2[3];
            this.C1_pos_z = z[0]; this.C2_pos_z = z[1]; this.P1_pos_z = z[2]; this.P2_pos_z = z[3];
            this.el_is_inf = x.Select(float.IsNaN).ToArray();
            // For example, x = [5, NaN, 2, 3] gives [2, 3, 5, 0]: NaNs are dropped, the values are
            // sorted, and the result is padded with zeros to four entries.
            this.el_pos = x.Where(v => !float.IsNaN(v)).OrderBy(v => v).Concat(new float[4]).Take(4).ToArray();

            string pn = cell("Pn");
            // "P3" gives receiver 2; an empty or one-character cell gives 0.
            this.receiver = pn.Length > 1 ? int.Parse(pn.Substring(1)) - 1 : 0;
            this.array_value = cell("Array");
            this.current_value = number("I[mA]");
            this.potential_value = number("U[mV]");
            this.resistivity_value = number("AppRes[Ohmm]");
            this.deviation_value = number("St-dev[%]");
            // The arrays are sized anew for every row so that Recalc always sees exactly the
            // current row's windows.
            this.ip_values = new float[this.ip_windows_count];
            this.ip_devs = new float[this.ip_windows_count];
            for (int w = 0; w < this.ip_windows_count; w++)
            {
                // The columns are named "IP1[%]", "IP1-dev" and so on, counting from 1; a missing
                // column gives NaN.
                this.ip_values[w] = number("IP" + (w + 1) + "[%]");
                this.ip_devs[w] = number("IP" + (w + 1) + "-dev");
            }
            // Set from text markers anywhere in the row, not from a column.
            this.invalid_ip_data = line.Contains("; overcurrent") || line.Contains("; too low current");
            // A missing column gives 0 rather than NaN; a present but unparsable cell still gives
            // NaN.
            this.northing = cell("Northing[m]") == "" ? 0 : number("Northing[m]");
            this.easting = cell("Easting[m]") == "" ? 0 : number("Easting[m]");
            this.track = cell("Track[m]") == "" ? 0 : number("Track[m]");
            // These are kept as raw text, "" when the column is absent.
            this.lat = cell("Lat");
            this.lon = cell("Lon");
            this.alt = cell("Alt");
            this.time = cell("Time");
            this.satt = cell("Satellites");
            this.dilut = cell("Dilution");
            return true;
        }

        /// <summary>
        /// The row's IP of window (from 0); with window -1, the mean of the windows over the
        /// time from start to end [ms], each weighted by how much of it they cover.
        /// </summary>
        public float ip_val_recalc(int window, float start, float end)
        {
            return this.Recalc(this.ip_values, window, start, end);
        }

        /// <summary>
        /// The same as ip_val_recalc, applied to the row's IP deviations.
        /// </summary>
        public float ip_dev_recalc(int window, float start, float end)
        {
            return this.Recalc(this.ip_devs, window, start, end);
        }

        /// <summary>
        /// A window of 0 or more is returned directly, or 0 if it is beyond the row's windows. For
        /// example, with times [0, 10, 30], values [4, 6], start 5 and end 20, the overlaps are 5
        /// and 10, so the result is (4·5 + 6·10) / 15 ≈ 5.33. If no window overlaps the range, the
        /// result is 0.
        /// </summary>
        private float Recalc(float[] values, int window, float start, float end)
        {
            if (window >= 0)
            {
                return window < values.Length ? values[window] : 0;
            }
            double sum = 0, covered = 0;
            for (int w = 0; w < values.Length; w++)
            {
                double overlap = Math.Min(end, this.ip_windows_times[w + 1]) - Math.Max(start, this.ip_windows_times[w]);
                if (overlap > 0)
                {
                    sum += values[w] * overlap;
                    covered += overlap;
                }
            }
            return covered > 0 ? (float)(sum / covered) : 0;
        }

        public void Close()
        {
            // The reader is set to null, so a second call does nothing and any later
            // Read_Next_Line returns false.
            if (this.reader != null)
            {
                this.reader.Close();
                this.reader = null;
            }
        }
    }
}
