/*
 * Declares data containers with no behaviour. Two of them are protobuf-net contracts, a header and
 * a per-point record, that can be written to and read from the protobuf wire format. The other
 * three are unserialized structs: a measurement set, a resistance record, and an electrode's name,
 * number and coordinates. Counts and arrays are independent fields, so whoever fills them must
 * keep them in step. All five are structs whose arrays are references, so copying one shares its
 * arrays with the copy.
 */
using System.Windows.Forms;
using ZedGraph;
using ProtoBuf;
using FTD2XX_NET;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// Each ProtoMember number is the field's tag on the wire. Changing or reusing a tag stops data
    /// written with the old numbering from reading back correctly, while field names can change
    /// freely.
    /// </summary>
    [ProtoContract]
    public struct FWDataHeader
    {
        [ProtoMember(1)]
        public string FileName;
        [ProtoMember(2)]
        public string Locality;
        [ProtoMember(3)]
        public string Operator;
        [ProtoMember(4)]
        public string Note;
        [ProtoMember(5)]
        public string MethodFileName;
        [ProtoMember(6)]
        public ushort Potential;
        [ProtoMember(7)]
        public ushort SampleRate;
    };

    /// <summary>
    /// Tags follow the same wire rule as the header. The lengths of USample and ISample are not
    /// tied to Samples by any code here.
    /// </summary>
    [ProtoContract]
    public struct FWMeasuredPoint
    {
        [ProtoMember(1)]
        public ushort PosC1;
        [ProtoMember(2)]
        public ushort PosC2;
        [ProtoMember(3)]
        public ushort PosP1;
        [ProtoMember(4)]
        public ushort PosP2;
        [ProtoMember(5)]
        public ushort Polarity;
        [ProtoMember(6)]
        public uint PulseLength;
        [ProtoMember(7)]
        public uint DelayLength;
        [ProtoMember(8)]
        public uint Samples;
        [ProtoMember(9)]
        public float[] USample;
        [ProtoMember(10)]
        public float[] ISample;
        [ProtoMember(11)]
        public bool PointMeasured;
        [ProtoMember(12)]
        public ushort UOut;

    };

    /// <summary>
    /// Not a protobuf contract, so it has no fixed wire format here. In a default instance every
    /// array and string is null, so each must be assigned before it is indexed.
    /// </summary>
    public struct Tmeas_data
    {
        public float[] test;
        public int packet_size;
        public bool remeasured;
        public int meas_set_No;
        public uint array_code;
        public uint array_measured;      // Used for poll-dipole and composite arrays
        public uint array_not_measured;  // Used for poll-dipole and composite arrays
        public bool[] used_receivers;
        public int[] used_receivers_index;
        public bool[] used_electrodes;
        public int[] used_electrodes_index;
        public uint receivers_count;
        public uint electrodes_count;
        public uint receivers_measured;
        public string direction;
        public string array;
        public uint[] measured_order;
        public float[] u;
        public float[] i;
        public float[] r;
        public byte[] r_log_dec;
        public byte[] r_log;
        public float[] u_out;
        /// <summary>
        /// Two-dimensional, so each value takes two indices, and both bounds are fixed when the
        /// array is allocated.
        /// </summary>
        public float[,] ip;
        public int[] u_pot;
        public float[] u_error;
        public float[,] ip_error;
        public double dx;
        public double dy;
        public uint[] x_pos;
        public int[] x_pos_val; // store easyElectrode values   
        public uint[] y_pos;
        public bool[] x_pos_2ndBore;
        public string[] x_str; // store strings with D versions (for new easyElectrode and pegs)
        public string[] y_str; // store strings with D versions (for new easyElectrode pegs)
        public bool[] el_has_position;
        public string[] el_names;
        public string note;
        public byte[] gps_raw_data;
        public bool gps_fixed;
        public string lat;
        public string lon;
        public string alt;
        public string time;
        public string satellites;
        public string horiz_dilution;
        /// <summary>
        /// Filled in the order Northing, Easting, Zone (UTM.LatLon_To_UTM's order, the columns
        /// Northing[m] and Easting[m] of the text files), so the array needs three elements.
        /// </summary>
        public double[] utmcoordinates;  // Northing / Easting / Zone
    }

    /// <summary>
    /// Has no serialization attributes. str_resistance is its only array and stays null until it is
    /// assigned.
    /// </summary>
    public struct Tresistance_data
    {
        public int meas_set_No;
        public int mc_type;
        public int mc_count;
        public int mc_count_L;
        public int mc_count_B1;
        public string mc_pos;
        public int el_offset;
        public int el_count;
        public string[] str_resistance;
        public int first_el_posX;
        public int first_el_posY;
        public int first_el_posB;
        public int first_el_posS;
        public int laying_direction;
    }

    /// <summary>
    /// Pairs an electrode's name and number with double-precision x and y. A default instance has a
    /// null name and zero values.
    /// </summary>
    public struct el_No_Name_XY
    {
        public string name;
        public int number;
        public double x;
        public double y;
    }
}
