using System;
using System.Globalization;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// A method file: what the instrument measures, line by line.
    /// </summary>
    public class Methodfile
    {
        public enum File_Type
        {
            type_UDS_set = 0,
            type_UDS_2D_set = 1,
            type_UDS_3D_set = 2,
            type_UDS_3D_circle_set = 3,
            type_VES_set = 4,
            type_BB_set = 5,
            type_BS_set = 6,
            type_INLINE_ROUND_set = 7,
            type_GPS_MULTI_set = 8,
            type_GPS_SINGLE_set = 10
        }

        /// <summary>
        /// One method line: its kind (0 1 channel, 1 10 channels, 2 5 channels, 3 electrode
        /// positions) and its text as the method text file holds it.
        /// </summary>
        public struct Dataline
        {
            public int type;
            public string text;
        }

        public Dataline[] datalines;

        public Methodfile(byte[] raw, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public string get_note
        {
            get { throw new NotImplementedException(); }
        }

        public string get_inf_electrodes
        {
            get { throw new NotImplementedException(); }
        }

        public string get_geom_limit_string
        {
            get { throw new NotImplementedException(); }
        }

        public string get_shift_string
        {
            get { throw new NotImplementedException(); }
        }

        public File_Type get_filetype
        {
            get { throw new NotImplementedException(); }
        }

        public uint[] get_electrode_positions(int line)
        {
            throw new NotImplementedException();
        }

        public int get_data_line_array(int line)
        {
            throw new NotImplementedException();
        }
    }
}
