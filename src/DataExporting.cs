using System;
using System.Collections.Generic;
using System.Globalization;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// Reads an ASCII measurement file, as Form1.Save_ASCII_File_from_memory_bitmap writes it,
    /// header first and then row by row, for the export formats of Form2.
    /// </summary>
    public class DataExporting
    {
        // header
        public string file_name = "";
        public string file_locality = "";
        public string file_note = "";
        public string measurement_date = "";
        public string measurement_time = "";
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
        public float[] ip_windows_lengths;
        public float[] ip_windows_times;
        public float[] inf_el_pos_x;
        public float[] inf_el_pos_y;
        public List<string> list_of_used_arrays = new List<string>();
        public int NumberOfElectrodesPositionsInFile;
        public float[][] electrodesPositions;

        // row
        public float profile;
        public float station;
        public float C1_pos_x, C1_pos_y, C1_pos_z;
        public float C2_pos_x, C2_pos_y, C2_pos_z;
        public float P1_pos_x, P1_pos_y, P1_pos_z;
        public float P2_pos_x, P2_pos_y, P2_pos_z;
        public bool C1_pos_B2, C2_pos_B2, P1_pos_B2, P2_pos_B2;
        public float[] el_pos;
        public bool[] el_is_inf;
        public string array_value = "";
        public string array_name = "";
        public int receiver;
        public string used_receivers = "";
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

        public DataExporting(string path, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public bool Read_Next_Line(bool skip_invalid)
        {
            throw new NotImplementedException();
        }

        public float ip_val_recalc(int window, float start, float end)
        {
            throw new NotImplementedException();
        }

        public float ip_dev_recalc(int window, float start, float end)
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }
    }
}
