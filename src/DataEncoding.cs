using System;
using System.Globalization;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// The instrument's binary file (memory bitmap) of measured data or of a method.
    /// </summary>
    public class DataEncoding
    {
        public byte[] datafile;
        public int length;
        public string fileName = "";
        public int fileType_Code;
        public int fileType_Code_limited;
        public string fileType_NameExtension = "";
        public int measurements_count;
        public bool scheduledStart;
        public string meas_interval = "";
        public string device_ID = "";
        public string locality = "";
        public string operator_string = "";
        public string note = "";
        public string gps_mode = "";
        public string arrayName = "";
        public string methodName = "";
        public int profileNo;
        public double profile0;
        public double station0;
        public double xLoc;
        public double yLoc;
        public string direction = "";
        public double el_dist_x;
        public double el_dist_y;
        public double length_x;
        public double length_y;
        public double s_min_x;
        public double s_max_x;
        public double s_min_y;
        public double s_max_y;
        public string edge = "";
        public double step_p;
        public double step_s;
        public string measurement_mode = "";
        public int measurement_mode_index_lim3;
        public int used_receivers_count;
        public int[] used_receivers;
        public double coefficient_a;
        public double coefficient_na;
        public int used_el_count;
        public el_No_Name_XY[] used_el;
        public double borehole_cable_spacing;
        public double bb_dist_s_spac;
        public double borehole_depth;
        public double borehole_electrode_distance;
        public double surface_length;
        public double first_el_distance;
        public bool reverse_cable_orientation;
        public bool time_source;
        public int pulse_length;
        public int ip_windows_count;
        public string geometric_factor = "";
        public int inf_el_count;
        public el_No_Name_XY[] inf_el;
        public int filtering;
        public int output_power;
        public int potential_optimization;
        public int error_optimization;
        public int stacking;
        public int Dummy_El_Count_Max;
        public double elposx;
        public double elposy;
        public double elposz;
        public int lastPacketID;
        public Tmeas_data encoded_data;
        public Tresistance_data encoded_resistances;

        public int Dummy_El_Count
        {
            get { throw new NotImplementedException(); }
        }

        public string Get_Time_Of_Scheduled_Meas(int meas_set)
        {
            throw new NotImplementedException();
        }

        public string Get_Date_Of_Scheduled_Meas(int meas_set)
        {
            throw new NotImplementedException();
        }

        public double Get_IP_window_length(int window)
        {
            throw new NotImplementedException();
        }

        public string Get_Dummy_El_Name(CultureInfo culture, int index)
        {
            throw new NotImplementedException();
        }

        public bool DecodeNextPositionLine(int start, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public int DecodeNextResistanceLine(int start, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public int DecodeNextDataLine(int start, out int serie_count, CultureInfo culture, int serie, bool newest, bool deleted_too)
        {
            throw new NotImplementedException();
        }

        public int ReadDataLine(int start, CultureInfo culture, bool newest, bool deleted_too)
        {
            throw new NotImplementedException();
        }

        public bool Get_U(uint start, int receiver, out bool used, out bool deleted)
        {
            throw new NotImplementedException();
        }

        public void AppendData(byte[] source, int offset, int count)
        {
            throw new NotImplementedException();
        }

        public void Store_MeasVal_To_DFlash_Or_Mem(uint offset, ushort array, int value, bool store_u, bool store_ip)
        {
            throw new NotImplementedException();
        }

        public void AddResistanceLine()
        {
            throw new NotImplementedException();
        }
    }
}
