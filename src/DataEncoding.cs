using System;
using System.Globalization;
using System.Text;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// The instrument's binary file (memory bitmap) of measured data or of a method, decoded.
    /// </summary>
    /// <remarks>
    /// Layout. All numbers little-endian; strings ASCII, padded with zeros.
    ///
    /// Header, bytes 0-723:
    ///   0 byte    fileType_Code (Form4.File_Type: 0 2D, 1 3D, 2 VES, 3 RP, 4 SP, 5 BB, 6 BS,
    ///             7 UDS, 8 GPS, 9 GPS with switchbox, 10 UDS 3D; 96-100 method files)
    ///   1 byte    subtype: GPS mode of code 8 and 9 (0 continuous, 1 single); the
    ///             Methodfile.File_Type of a method file
    ///   2 ushort  measurements_count (sets of a scheduled start; 1 otherwise)
    ///   4 byte    1 = scheduled start
    ///   5 byte    flags: 1 reverse cable orientation, 2 GPS time source, 4 exact geometric factor
    ///   6 byte    filtering [Hz] (16 = 16.66 Hz)
    ///   7 byte    measurement mode (0 1 channel, 1 10 channels, 2 5 channels)
    ///   8 ushort  pulse length [ms]
    ///  10 byte    IP windows count (at most 10)
    ///  11 byte    stacking
    ///  12 ushort  output power [W]
    ///  14 ushort  minimal potential [mV]
    ///  16 byte    maximal error [%]
    ///  17 byte    infinite electrodes count (at most 2)
    ///  18 byte    dummy electrodes count (at most 16)
    ///  19 byte    used receivers count (at most 10)
    ///  20 byte[6] start: hours, minutes, seconds, day, month, year - 2000
    ///  26 byte[3] measuring interval of a scheduled start: days, hours, minutes
    ///  29 byte    used electrodes count (at most 4)
    ///  30 ushort  profile number
    ///  32 reserved
    ///  40 double[22] xLoc, yLoc, el_dist_x, el_dist_y, length_x, length_y, s_min_x, s_max_x,
    ///             s_min_y, s_max_y, step_p, step_s, coefficient_a, coefficient_na,
    ///             borehole_cable_spacing, bb_dist_s_spac, borehole_depth,
    ///             borehole_electrode_distance, surface_length, first_el_distance, profile0,
    ///             station0 [m]
    /// 216 ushort[10] IP window lengths [ms]
    /// 236 2 x (char[4] name, double x, double y) infinite electrodes [m]
    /// 276 byte[10] used receivers
    /// 286 ushort[16] dummy electrodes
    /// 318 4 x (char[4] name, double x, double y) used electrodes [m]
    /// 398 char[16] device ID, 414 char[16] file name, 430 char[32] locality,
    /// 462 char[32] operator, 494 char[64] note, 558 char[32] method name, 590 char[16] array
    /// name, 606 char[8] direction, 614 char[16] edge, 630 char[32] method: infinite electrodes,
    /// 662 char[16] method: geometric limit, 678 char[16] method: shift; 694-723 reserved.
    ///
    /// Records from byte 724, each starting with the same 8 bytes:
    ///  +0 ushort  kind (bits 15-12) and the record's length in bytes (bits 11-0)
    ///  +2 ushort  packet id
    ///  +4 int     offset of the newer version of this record, 0 when there is none
    /// Kinds: 1 data, 2 newer version of a data record written by the instrument, 3 a copy made
    /// by the PC (a point deleted or measured again), 4 resistances, 5 electrode position
    /// (GPS single), 6 method line. Versions (2 and 3) are reached through +4 of the record they
    /// replace; a scan that meets one in passing skips it.
    ///
    /// Data record (1, 2, 3), 458 + 80 x IP windows count bytes:
    ///   8 byte    measurement set
    ///   9 byte    direction ('x' or 'y', UDS 2D)
    ///  10 ushort  reserved
    ///  12 uint    array code: bits 3-0 the array (ArrayNames), bit 4 + r receiver r used
    ///  16 uint[13] x of C1, C2, P1..P11, 68 uint[13] y: Methodfile's position code
    ///             (electrode numbers for the [el] layouts, metres otherwise)
    /// 120 float   dx (S), 124 float dy (P) [m]
    /// 128 byte[10] measured order of the receivers (255 not measured, 254 deleted)
    /// 138 ushort  reserved
    /// 140 10 x receiver: float U [mV], I [mA], Uout [V], deviation [%], apparent resistivity
    ///             (NaN: computed from U, I and the positions), int EP [mV], then per IP window
    ///             float IP [%], IP deviation
    ///  .. char[32] note, char[12] latitude, char[12] longitude, char[8] altitude, char[8]
    ///             time, char[2] satellites, char[4] dilution (latitude empty: no fix)
    /// Resistance record (4), 36 + 4 x count bytes: 8 byte set, 9 byte cable type, 10 ushort
    /// cables count, 12 ushort on L side, 14 ushort B1, 16 ushort first electrode, 18 byte count,
    /// 19 byte laying direction, 20 int[4] first electrode X, Y, B, S [el], 36 float[count]
    /// resistances [Ohm] (NaN: not measured).
    /// Position record (5), 34 bytes: 8 double x, 16 double y, 24 double z [m], 32 reserved.
    /// Method line (6), 68 bytes: 8 byte type (0 1 channel, 1 10 channels, 2 5 channels,
    /// 3 electrode positions), 9 byte channel, 10 ushort array code, 12 uint[13] positions
    /// (positions lines: x, y, z as Methodfile's position code), 64 reserved.
    /// </remarks>
    public class DataEncoding
    {
        public const int HEADER_LENGTH = 724;
        public const int KIND_DATA = 1, KIND_INSTRUMENT_VERSION = 2, KIND_PC_COPY = 3, KIND_RESISTANCE = 4, KIND_POSITION = 5, KIND_METHOD_LINE = 6;
        public const byte ORDER_NOT_MEASURED = 255, ORDER_DELETED = 254;
        public static readonly string[] ArrayNames = { "gen", "wa", "wb", "wg", "ws", "dd", "edd", "pd", "rpd", "pp", "mgm" };
        public static readonly string[] ElectrodeNames = { "C1", "C2", "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "P11" };
        private static readonly string[] MeasurementModes = { "1 channel", "10 channels", "5 channels" };

        // fileType_Code (Form4.File_Type) -> fileType_Code_limited (Form1.File_Type) and extension;
        // method files: fileType_Code_limited is 70 + Methodfile.File_Type.
        private static readonly int[] LimitedCodes = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 8, 2 };
        public static readonly string[] Extensions = { "2D", "3D", "VES", "RP", "SP", "BB", "BS", "UD", "GPS", "GMC", "U3D" };
        public static readonly string[] MethodExtensions = { "S2D", "S3D", "SU3", "SRP", "SVE", "SBB", "SBS", "SUD", "SGP", "", "SGS" };

        /// <summary>
        /// The UTM settings of the GPS to UTM options; UTM_zone_No int.MaxValue picks the zone
        /// from each position.
        /// </summary>
        internal static UTM utm = new UTM();

        public byte[] datafile;
        public int length;
        public bool corrupted;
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
        public int[] used_receivers = new int[10];
        public double coefficient_a;
        public double coefficient_na;
        public int used_el_count;
        public el_No_Name_XY[] used_el = new el_No_Name_XY[4];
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
        public el_No_Name_XY[] inf_el = new el_No_Name_XY[2];
        public int filtering;
        public int output_power;
        public int potential_optimization;
        public int error_optimization;
        public int stacking;
        public int Dummy_El_Count_Max = 16;
        public double elposx;
        public double elposy;
        public double elposz;
        public int lastPacketID;
        public Tmeas_data encoded_data;
        public Tresistance_data encoded_resistances;
        public DateTime start_time = new DateTime(2000, 1, 1);
        public TimeSpan measuring_interval;
        public ushort[] dummy_electrodes = new ushort[16];
        public int dummy_count;
        public string method_inf_electrodes = "";
        public string method_geom_limit = "";
        public string method_shift = "";
        private int subtype;

        /// <summary>
        /// Decodes a file as the instrument stores it; name is the file's name without extension.
        /// </summary>
        public DataEncoding(byte[] raw, string name)
        {
            this.datafile = raw;
            this.length = raw.Length;
            this.fileName = name;
            if (raw.Length >= HEADER_LENGTH)
            {
                Decode_Header();
                this.corrupted = !Records_Fit();
            }
            Init_Encoded_Data();
        }

        /// <summary>
        /// Starts a new file of the type code with the header of the method (or an empty header
        /// without one); records are added with AppendData and the other writers.
        /// </summary>
        public DataEncoding(int type_code, Methodfile methodfile, string name)
        {
            this.datafile = new byte[HEADER_LENGTH];
            if (methodfile != null)
            {
                Array.Copy(methodfile.raw, this.datafile, HEADER_LENGTH);
                Decode_Header();
                // the method's list of infinite electrodes, such as "C2, P2"
                string[] infinite = this.method_inf_electrodes.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                this.inf_el_count = Math.Min(infinite.Length, 2);
                for (int i = 0; i < this.inf_el_count; i++) this.inf_el[i].name = infinite[i];
            }
            this.fileName = name;
            this.length = HEADER_LENGTH;
            if (type_code < 70)
            {
                // a GPS single method starts a single-mode GPS file
                this.subtype = this.subtype == (int)Methodfile.File_Type.type_GPS_SINGLE_set ? 1 : 0;
            }
            Set_Type(type_code);
            if (this.measurements_count == 0) this.measurements_count = 1;
            Encode_Header();
            Init_Encoded_Data();
        }

        private void Set_Type(int type_code)
        {
            this.fileType_Code = type_code;
            if (type_code >= 70)
            {
                this.fileType_Code_limited = 70 + this.subtype;
                this.fileType_NameExtension = MethodExtensions[this.subtype];
            }
            else
            {
                this.fileType_Code_limited = LimitedCodes[type_code];
                if (this.fileType_Code_limited == 8 && this.subtype == 1) this.fileType_Code_limited = 10;
                this.fileType_NameExtension = Extensions[type_code];
                this.gps_mode = this.subtype == 1 ? "single" : "continuous";
            }
        }

        private void Init_Encoded_Data()
        {
            Prepare_Encoded_Data();
            this.encoded_resistances = new Tresistance_data();
            this.encoded_resistances.str_resistance = new string[0];
        }

        #region Header

        private void Decode_Header()
        {
            byte[] b = this.datafile;
            this.subtype = b[1];
            Set_Type(b[0]);
            this.measurements_count = BitConverter.ToUInt16(b, 2);
            this.scheduledStart = b[4] == 1;
            this.reverse_cable_orientation = (b[5] & 1) != 0;
            this.time_source = (b[5] & 2) != 0;
            this.geometric_factor = (b[5] & 4) != 0 ? "exact" : "approximate";
            this.filtering = b[6];
            this.measurement_mode_index_lim3 = Math.Min((int)b[7], 2);
            this.measurement_mode = MeasurementModes[this.measurement_mode_index_lim3];
            this.pulse_length = BitConverter.ToUInt16(b, 8);
            this.ip_windows_count = Math.Min((int)b[10], 10);
            this.stacking = b[11];
            this.output_power = BitConverter.ToUInt16(b, 12);
            this.potential_optimization = BitConverter.ToUInt16(b, 14);
            this.error_optimization = b[16];
            this.inf_el_count = Math.Min((int)b[17], 2);
            this.dummy_count = Math.Min((int)b[18], 16);
            this.used_receivers_count = Math.Min((int)b[19], 10);
            try
            {
                this.start_time = new DateTime(2000 + b[25], b[24], b[23], b[20], b[21], b[22]);
            }
            catch (ArgumentOutOfRangeException)
            {
                this.start_time = new DateTime(2000, 1, 1);
            }
            this.measuring_interval = new TimeSpan(b[26], b[27], b[28], 0);
            this.meas_interval = b[26].ToString("00") + "/" + b[27].ToString("00") + ":" + b[28].ToString("00");
            this.used_el_count = Math.Min((int)b[29], 4);
            this.profileNo = BitConverter.ToUInt16(b, 30);
            double[] d = new double[22];
            for (int i = 0; i < d.Length; i++) d[i] = BitConverter.ToDouble(b, 40 + 8 * i);
            this.xLoc = d[0]; this.yLoc = d[1]; this.el_dist_x = d[2]; this.el_dist_y = d[3];
            this.length_x = d[4]; this.length_y = d[5]; this.s_min_x = d[6]; this.s_max_x = d[7];
            this.s_min_y = d[8]; this.s_max_y = d[9]; this.step_p = d[10]; this.step_s = d[11];
            this.coefficient_a = d[12]; this.coefficient_na = d[13]; this.borehole_cable_spacing = d[14];
            this.bb_dist_s_spac = d[15]; this.borehole_depth = d[16]; this.borehole_electrode_distance = d[17];
            this.surface_length = d[18]; this.first_el_distance = d[19]; this.profile0 = d[20]; this.station0 = d[21];
            for (int i = 0; i < 2; i++) this.inf_el[i] = Read_Named_Position(236 + 20 * i);
            for (int i = 0; i < 10; i++) this.used_receivers[i] = b[276 + i];
            for (int i = 0; i < 16; i++) this.dummy_electrodes[i] = BitConverter.ToUInt16(b, 286 + 2 * i);
            for (int i = 0; i < 4; i++) this.used_el[i] = Read_Named_Position(318 + 20 * i);
            this.device_ID = Read_String(398, 16);
            string stored_name = Read_String(414, 16);
            if (stored_name != "" && this.fileName == "") this.fileName = stored_name;
            this.locality = Read_String(430, 32);
            this.operator_string = Read_String(462, 32);
            this.note = Read_String(494, 64);
            this.methodName = Read_String(558, 32);
            this.arrayName = Read_String(590, 16);
            this.direction = Read_String(606, 8);
            this.edge = Read_String(614, 16);
            this.method_inf_electrodes = Read_String(630, 32);
            this.method_geom_limit = Read_String(662, 16);
            this.method_shift = Read_String(678, 16);
        }

        /// <summary>
        /// Writes the header fields into bytes 0-723 of datafile.
        /// </summary>
        public void Encode_Header()
        {
            byte[] b = this.datafile;
            b[0] = (byte)this.fileType_Code;
            b[1] = (byte)(this.fileType_Code >= 70 ? this.fileType_Code_limited - 70 : (this.fileType_Code_limited == 10 ? 1 : this.subtype));
            Write(b, 2, (ushort)this.measurements_count);
            b[4] = (byte)(this.scheduledStart ? 1 : 0);
            b[5] = (byte)((this.reverse_cable_orientation ? 1 : 0) | (this.time_source ? 2 : 0) | (this.geometric_factor == "exact" ? 4 : 0));
            b[6] = (byte)this.filtering;
            b[7] = (byte)this.measurement_mode_index_lim3;
            Write(b, 8, (ushort)this.pulse_length);
            b[10] = (byte)this.ip_windows_count;
            b[11] = (byte)this.stacking;
            Write(b, 12, (ushort)this.output_power);
            Write(b, 14, (ushort)this.potential_optimization);
            b[16] = (byte)this.error_optimization;
            b[17] = (byte)this.inf_el_count;
            b[18] = (byte)this.dummy_count;
            b[19] = (byte)this.used_receivers_count;
            b[20] = (byte)this.start_time.Hour; b[21] = (byte)this.start_time.Minute; b[22] = (byte)this.start_time.Second;
            b[23] = (byte)this.start_time.Day; b[24] = (byte)this.start_time.Month; b[25] = (byte)(this.start_time.Year - 2000);
            b[26] = (byte)this.measuring_interval.Days; b[27] = (byte)this.measuring_interval.Hours; b[28] = (byte)this.measuring_interval.Minutes;
            b[29] = (byte)this.used_el_count;
            Write(b, 30, (ushort)this.profileNo);
            double[] d = { this.xLoc, this.yLoc, this.el_dist_x, this.el_dist_y, this.length_x, this.length_y, this.s_min_x, this.s_max_x,
                this.s_min_y, this.s_max_y, this.step_p, this.step_s, this.coefficient_a, this.coefficient_na, this.borehole_cable_spacing,
                this.bb_dist_s_spac, this.borehole_depth, this.borehole_electrode_distance, this.surface_length, this.first_el_distance,
                this.profile0, this.station0 };
            for (int i = 0; i < d.Length; i++) Write(b, 40 + 8 * i, d[i]);
            for (int i = 0; i < 2; i++) Write_Named_Position(236 + 20 * i, this.inf_el[i]);
            for (int i = 0; i < 10; i++) b[276 + i] = (byte)this.used_receivers[i];
            for (int i = 0; i < 16; i++) Write(b, 286 + 2 * i, this.dummy_electrodes[i]);
            for (int i = 0; i < 4; i++) Write_Named_Position(318 + 20 * i, this.used_el[i]);
            Write_String(398, 16, this.device_ID);
            Write_String(414, 16, this.fileName);
            Write_String(430, 32, this.locality);
            Write_String(462, 32, this.operator_string);
            Write_String(494, 64, this.note);
            Write_String(558, 32, this.methodName);
            Write_String(590, 16, this.arrayName);
            Write_String(606, 8, this.direction);
            Write_String(614, 16, this.edge);
            Write_String(630, 32, this.method_inf_electrodes);
            Write_String(662, 16, this.method_geom_limit);
            Write_String(678, 16, this.method_shift);
        }

        public void Set_IP_window_length(int window, int length_ms)
        {
            Write(this.datafile, 216 + 2 * window, (ushort)length_ms);
        }

        public int Dummy_El_Count
        {
            get { return this.dummy_count; }
        }

        public string Get_Time_Of_Scheduled_Meas(int meas_set)
        {
            return (this.start_time + Scheduled_Offset(meas_set)).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public string Get_Date_Of_Scheduled_Meas(int meas_set)
        {
            return (this.start_time + Scheduled_Offset(meas_set)).ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        private TimeSpan Scheduled_Offset(int meas_set)
        {
            return this.scheduledStart ? TimeSpan.FromTicks(this.measuring_interval.Ticks * meas_set) : TimeSpan.Zero;
        }

        public double Get_IP_window_length(int window)
        {
            return BitConverter.ToUInt16(this.datafile, 216 + 2 * window);
        }

        public string Get_Dummy_El_Name(CultureInfo culture, int index)
        {
            return this.dummy_electrodes[index].ToString(culture);
        }

        #endregion

        #region Records

        private int Kind(int start)
        {
            return BitConverter.ToUInt16(this.datafile, start) >> 12;
        }

        private int Record_Length(int start)
        {
            return BitConverter.ToUInt16(this.datafile, start) & 0x0FFF;
        }

        /// <summary>
        /// True where a whole record of a known kind starts at start.
        /// </summary>
        private bool Record_At(int start)
        {
            if (start < HEADER_LENGTH || start + 8 > this.length) return false;
            int kind = Kind(start);
            int len = Record_Length(start);
            return kind >= KIND_DATA && kind <= KIND_METHOD_LINE && len >= 8 && start + len <= this.length;
        }

        private bool Records_Fit()
        {
            int p = HEADER_LENGTH;
            while (p < this.length)
            {
                if (!Record_At(p)) return false;
                p += Record_Length(p);
            }
            return true;
        }

        /// <summary>
        /// Decodes the data line at start into encoded_data. Repetition serie 0 is the record
        /// itself, serie k the k-th newer version along the +4 chain; remeasured says a newer
        /// version follows. With newest, serie 0 is the newest version and nothing follows. With
        /// deleted_too, deleted receivers stay in used_receivers; without it, a receiver deleted
        /// in the newest version is left out of the older ones too. Returns the length of the record
        /// at start, or 0 at the end of the data or when serie passes the last version. A record
        /// that is not a data line (resistances, or a version met in passing) decodes with no
        /// receivers and remeasured set, so the callers' repetition rule steps over it.
        /// </summary>
        public int DecodeNextDataLine(int start, out int serie_count, CultureInfo culture, int serie, bool newest, bool deleted_too)
        {
            serie_count = 0;
            if (!Record_At(start)) return 0;
            int record_length = Record_Length(start);
            int kind = Kind(start);
            if (kind != KIND_DATA)
            {
                if (serie > 0) return 0;
                Clear_Encoded_Data(kind <= KIND_RESISTANCE ? this.datafile[start + 8] : this.encoded_data.meas_set_No);
                this.encoded_data.remeasured = true;
                return record_length;
            }
            int[] versions = Versions(start);
            serie_count = versions.Length;
            int version = newest ? versions.Length - 1 : serie;
            if (version >= versions.Length) return 0;
            ReadDataLine(versions[version], culture, newest, deleted_too);
            this.encoded_data.remeasured = version < versions.Length - 1;
            for (int r = 0; r < 10 && !deleted_too; r++)
            {
                // a point deleted in the newest version is left out of the older ones too
                if (this.datafile[versions[versions.Length - 1] + 128 + r] == ORDER_DELETED)
                {
                    this.encoded_data.used_receivers[r] = false;
                }
            }
            return record_length;
        }

        /// <summary>
        /// Offset of the newest version of the data record at start.
        /// </summary>
        public int Newest_Version(int start)
        {
            int[] versions = Versions(start);
            return versions[versions.Length - 1];
        }

        private int[] Versions(int start)
        {
            var list = new System.Collections.Generic.List<int> { start };
            int next = BitConverter.ToInt32(this.datafile, start + 4);
            while (next != 0 && Record_At(next) && !list.Contains(next))
            {
                list.Add(next);
                next = BitConverter.ToInt32(this.datafile, next + 4);
            }
            return list.ToArray();
        }

        private void Clear_Encoded_Data(int meas_set)
        {
            Prepare_Encoded_Data();
            this.encoded_data.meas_set_No = meas_set;
            for (int i = 0; i < 10; i++) this.encoded_data.measured_order[i] = ORDER_NOT_MEASURED;
        }

        private void Prepare_Encoded_Data()
        {
            int ipw = this.ip_windows_count;
            this.encoded_data = new Tmeas_data
            {
                used_receivers = new bool[10], measured_order = new uint[10], u = new float[10], i = new float[10], r = new float[10],
                u_out = new float[10], u_error = new float[10], u_pot = new int[10], ip = new float[10, ipw], ip_error = new float[10, ipw],
                x_pos = new uint[13], y_pos = new uint[13], x_str = new string[13], y_str = new string[13], el_names = (string[])ElectrodeNames.Clone(),
                utmcoordinates = new double[] { double.NaN, double.NaN, double.NaN }, note = "", lat = "", lon = "", alt = "", time = "",
                satellites = "", horiz_dilution = "", array = "", direction = ""
            };
        }

        /// <summary>
        /// Decodes the one data record at start (no versions followed) into encoded_data and
        /// returns its length, 0 where no data record starts.
        /// </summary>
        public int ReadDataLine(int start, CultureInfo culture, bool newest, bool deleted_too)
        {
            if (!Record_At(start) || Kind(start) == KIND_RESISTANCE || Kind(start) >= KIND_POSITION) return 0;
            byte[] b = this.datafile;
            Prepare_Encoded_Data();
            Tmeas_data d = this.encoded_data;
            d.packet_size = Record_Length(start);
            d.meas_set_No = b[start + 8];
            d.direction = b[start + 9] == 0 ? "" : ((char)b[start + 9]).ToString();
            d.array_code = BitConverter.ToUInt32(b, start + 12);
            d.array = ArrayNames[Math.Min((int)(d.array_code & 0xF), ArrayNames.Length - 1)];
            for (int k = 0; k < 13; k++)
            {
                d.x_pos[k] = BitConverter.ToUInt32(b, start + 16 + 4 * k);
                d.y_pos[k] = BitConverter.ToUInt32(b, start + 68 + 4 * k);
                d.x_str[k] = Methodfile.Position_Text(d.x_pos[k], culture);
                d.y_str[k] = Methodfile.Position_Text(d.y_pos[k], culture);
            }
            d.dx = BitConverter.ToSingle(b, start + 120);
            d.dy = BitConverter.ToSingle(b, start + 124);
            int p = start + 140;
            for (int r = 0; r < 10; r++)
            {
                d.measured_order[r] = b[start + 128 + r];
                bool used = (d.array_code & (16u << r)) != 0;
                if (used) d.receivers_count++;
                if (used && d.measured_order[r] < ORDER_DELETED) d.receivers_measured++;
                d.used_receivers[r] = used && (deleted_too || d.measured_order[r] != ORDER_DELETED);
                d.u[r] = BitConverter.ToSingle(b, p);
                d.i[r] = BitConverter.ToSingle(b, p + 4);
                d.u_out[r] = BitConverter.ToSingle(b, p + 8);
                d.u_error[r] = BitConverter.ToSingle(b, p + 12);
                d.r[r] = BitConverter.ToSingle(b, p + 16);
                if (float.IsNaN(d.r[r])) d.r[r] = (float)Apparent_Resistivity(d, r);
                d.u_pot[r] = BitConverter.ToInt32(b, p + 20);
                p += 24;
                for (int w = 0; w < this.ip_windows_count; w++)
                {
                    d.ip[r, w] = BitConverter.ToSingle(b, p);
                    d.ip_error[r, w] = BitConverter.ToSingle(b, p + 4);
                    p += 8;
                }
            }
            d.note = Read_String(p, 32);
            d.lat = Read_String(p + 32, 12);
            d.lon = Read_String(p + 44, 12);
            d.alt = Read_String(p + 56, 8);
            d.time = Read_String(p + 64, 8);
            d.satellites = Read_String(p + 72, 2);
            d.horiz_dilution = Read_String(p + 74, 4);
            d.gps_fixed = d.lat != "";
            if (d.gps_fixed)
            {
                double lat = double.Parse(d.lat, CultureInfo.InvariantCulture);
                double lon = double.Parse(d.lon, CultureInfo.InvariantCulture);
                int zone = utm.UTM_zone_No == int.MaxValue ? utm.LatLon_To_zoneNo(lat, lon) : utm.UTM_zone_No;
                double[] grid = utm.LatLon_To_UTM(lat, lon, zone);
                d.utmcoordinates = new double[] { grid[0], grid[1], zone };
            }
            this.encoded_data = d;
            return d.packet_size;
        }

        /// <summary>
        /// Length of a data record with this file's IP windows count.
        /// </summary>
        public int Data_Line_Length
        {
            get { return 458 + 80 * this.ip_windows_count; }
        }

        /// <summary>
        /// Geometric factor times U/I for receiver r, from the positions in metres ([el]
        /// layouts: electrode number times the electrode distance); infinite electrodes drop out.
        /// </summary>
        private double Apparent_Resistivity(Tmeas_data d, int r)
        {
            double[] x = new double[4], y = new double[4];
            bool[] inf = new bool[4];
            int[] slots = { 0, 1, r + 2, r + 3 };
            bool el_units = this.fileType_Code_limited != 2 && this.fileType_Code_limited != 8;
            for (int k = 0; k < 4; k++)
            {
                uint xc = d.x_pos[slots[k]], yc = d.y_pos[slots[k]];
                inf[k] = xc == Methodfile.POSITION_UNUSED || xc == Methodfile.POSITION_TO_ENTER;
                x[k] = Methodfile.Position_Metres(xc) * (el_units ? this.el_dist_x : 1.0);
                y[k] = yc == Methodfile.POSITION_UNUSED ? 0 : Methodfile.Position_Metres(yc) * (el_units ? this.el_dist_y : 1.0);
            }
            double g = 0;
            int[,] pairs = { { 0, 2, 1 }, { 1, 2, -1 }, { 0, 3, -1 }, { 1, 3, 1 } };
            for (int k = 0; k < 4; k++)
            {
                int c = pairs[k, 0], pp = pairs[k, 1];
                if (inf[c] || inf[pp]) continue;
                double dist = Math.Sqrt((x[c] - x[pp]) * (x[c] - x[pp]) + (y[c] - y[pp]) * (y[c] - y[pp]));
                g += pairs[k, 2] / dist;
            }
            if (g == 0 || d.i[r] == 0) return double.NaN;
            return 2 * Math.PI / g * d.u[r] / d.i[r];
        }

        /// <summary>
        /// U of receiver at the record at start; used tells the receiver belongs to the record's
        /// array, deleted that the PC deleted its point.
        /// </summary>
        public float Get_U(uint start, int receiver, out bool used, out bool deleted)
        {
            uint array_code = BitConverter.ToUInt32(this.datafile, (int)start + 12);
            used = (array_code & (16u << receiver)) != 0;
            deleted = this.datafile[start + 128 + receiver] == ORDER_DELETED;
            return BitConverter.ToSingle(this.datafile, (int)start + 140 + receiver * (24 + 8 * this.ip_windows_count));
        }

        /// <summary>
        /// Electrode position record (GPS single) at start into elposx/y/z.
        /// </summary>
        public bool DecodeNextPositionLine(int start, CultureInfo culture)
        {
            if (!Record_At(start) || Kind(start) != KIND_POSITION) return false;
            this.elposx = BitConverter.ToDouble(this.datafile, start + 8);
            this.elposy = BitConverter.ToDouble(this.datafile, start + 16);
            this.elposz = BitConverter.ToDouble(this.datafile, start + 24);
            return true;
        }

        /// <summary>
        /// Resistance record at start into encoded_resistances; returns its length, 0 where no
        /// resistance record starts.
        /// </summary>
        public int DecodeNextResistanceLine(int start, CultureInfo culture)
        {
            if (!Record_At(start) || Kind(start) != KIND_RESISTANCE) return 0;
            byte[] b = this.datafile;
            Tresistance_data t = new Tresistance_data();
            t.meas_set_No = b[start + 8];
            t.mc_type = b[start + 9];
            t.mc_count = BitConverter.ToUInt16(b, start + 10);
            t.mc_count_L = BitConverter.ToUInt16(b, start + 12);
            t.mc_count_B1 = BitConverter.ToUInt16(b, start + 14);
            t.el_offset = BitConverter.ToUInt16(b, start + 16);
            t.el_count = b[start + 18];
            t.laying_direction = b[start + 19];
            t.first_el_posX = BitConverter.ToInt32(b, start + 20);
            t.first_el_posY = BitConverter.ToInt32(b, start + 24);
            t.first_el_posB = BitConverter.ToInt32(b, start + 28);
            t.first_el_posS = BitConverter.ToInt32(b, start + 32);
            t.mc_pos = "electrode X " + t.first_el_posX + ", Y " + t.first_el_posY;
            t.str_resistance = new string[t.el_count];
            for (int i = 0; i < t.el_count; i++)
            {
                float ohm = BitConverter.ToSingle(b, start + 36 + 4 * i);
                t.str_resistance[i] = float.IsNaN(ohm) ? "-" : ohm.ToString("0", culture);
            }
            this.encoded_resistances = t;
            return Record_Length(start);
        }

        #endregion

        #region Writers

        /// <summary>
        /// Appends count bytes of source from offset as a new record and gives it the next packet
        /// id; grows datafile as needed.
        /// </summary>
        public void AppendData(byte[] source, int offset, int count)
        {
            byte[] record = new byte[count];
            Array.Copy(source, offset, record, 0, count);
            if (this.length + count > this.datafile.Length)
            {
                Array.Resize(ref this.datafile, Math.Max(this.length + count, this.datafile.Length * 2));
            }
            Array.Copy(record, 0, this.datafile, this.length, count);
            this.lastPacketID++;
            Write(this.datafile, this.length + 2, (ushort)this.lastPacketID);
            Write(this.datafile, this.length + 4, 0);
            this.length += count;
        }

        /// <summary>
        /// A new data record (kind 1) of encoded_data's set, direction, array code, positions,
        /// note and GPS fields, with no receiver measured yet; append it with AppendData and fill
        /// it with Store_MeasVal_To_DFlash_Or_Mem.
        /// </summary>
        public byte[] Encode_Data_Line()
        {
            Tmeas_data d = this.encoded_data;
            byte[] b = new byte[this.Data_Line_Length];
            Write(b, 0, (ushort)((KIND_DATA << 12) | b.Length));
            b[8] = (byte)d.meas_set_No;
            b[9] = (byte)(string.IsNullOrEmpty(d.direction) ? 0 : d.direction[0]);
            Write(b, 12, d.array_code);
            for (int k = 0; k < 13; k++)
            {
                Write(b, 16 + 4 * k, d.x_pos == null ? Methodfile.POSITION_UNUSED : d.x_pos[k]);
                Write(b, 68 + 4 * k, d.y_pos == null ? Methodfile.POSITION_UNUSED : d.y_pos[k]);
            }
            Write(b, 120, (float)d.dx);
            Write(b, 124, (float)d.dy);
            for (int r = 0; r < 10; r++)
            {
                b[128 + r] = ORDER_NOT_MEASURED;
                Write(b, 140 + r * (24 + 8 * this.ip_windows_count) + 16, float.NaN);
            }
            int p = 140 + 10 * (24 + 8 * this.ip_windows_count);
            Write_String(b, p, 32, d.note);
            Write_String(b, p + 32, 12, d.lat);
            Write_String(b, p + 44, 12, d.lon);
            Write_String(b, p + 56, 8, d.alt);
            Write_String(b, p + 64, 8, d.time);
            Write_String(b, p + 72, 2, d.satellites);
            Write_String(b, p + 74, 4, d.horiz_dilution);
            return b;
        }

        /// <summary>
        /// For the receivers whose bits (16 &lt;&lt; r) are set in array, in the record at offset:
        /// with measured, stores encoded_data's U, I, Uout, deviation, EP and IP of the receiver
        /// with measured order value; without, deletes the receiver's point. The file lives in the
        /// PC's memory, so to_flash changes nothing here.
        /// </summary>
        public void Store_MeasVal_To_DFlash_Or_Mem(uint offset, ushort array, int value, bool measured, bool to_flash)
        {
            Tmeas_data d = this.encoded_data;
            for (int r = 0; r < 10; r++)
            {
                if ((array & (16 << r)) == 0) continue;
                int p = (int)offset + 140 + r * (24 + 8 * this.ip_windows_count);
                if (!measured)
                {
                    this.datafile[offset + 128 + r] = ORDER_DELETED;
                    continue;
                }
                this.datafile[offset + 128 + r] = (byte)value;
                Write(this.datafile, p, d.u[r]);
                Write(this.datafile, p + 4, d.i[r]);
                Write(this.datafile, p + 8, d.u_out[r]);
                Write(this.datafile, p + 12, d.u_error[r]);
                Write(this.datafile, p + 16, d.r == null ? float.NaN : d.r[r]);
                Write(this.datafile, p + 20, d.u_pot == null ? 0 : d.u_pot[r]);
                for (int w = 0; w < this.ip_windows_count; w++)
                {
                    Write(this.datafile, p + 24 + 8 * w, d.ip[r, w]);
                    Write(this.datafile, p + 28 + 8 * w, d.ip_error[r, w]);
                }
            }
        }

        /// <summary>
        /// Appends encoded_resistances as a resistance record.
        /// </summary>
        public void AddResistanceLine()
        {
            Tresistance_data t = this.encoded_resistances;
            byte[] b = new byte[36 + 4 * t.el_count];
            Write(b, 0, (ushort)((KIND_RESISTANCE << 12) | b.Length));
            b[8] = (byte)t.meas_set_No;
            b[9] = (byte)t.mc_type;
            Write(b, 10, (ushort)t.mc_count);
            Write(b, 12, (ushort)t.mc_count_L);
            Write(b, 14, (ushort)t.mc_count_B1);
            Write(b, 16, (ushort)t.el_offset);
            b[18] = (byte)t.el_count;
            b[19] = (byte)t.laying_direction;
            Write(b, 20, t.first_el_posX);
            Write(b, 24, t.first_el_posY);
            Write(b, 28, t.first_el_posB);
            Write(b, 32, t.first_el_posS);
            for (int i = 0; i < t.el_count; i++)
            {
                float ohm;
                if (t.str_resistance == null || i >= t.str_resistance.Length || !float.TryParse(t.str_resistance[i], NumberStyles.Float, CultureInfo.InvariantCulture, out ohm))
                {
                    ohm = float.NaN;
                }
                Write(b, 36 + 4 * i, ohm);
            }
            AppendData(b, 0, b.Length);
        }

        /// <summary>
        /// The file's bytes: the header as the fields hold it and the records.
        /// </summary>
        public byte[] ToArray()
        {
            Encode_Header();
            byte[] bytes = new byte[this.length];
            Array.Copy(this.datafile, bytes, this.length);
            return bytes;
        }

        #endregion

        #region Bytes

        private el_No_Name_XY Read_Named_Position(int offset)
        {
            return new el_No_Name_XY { name = Read_String(offset, 4), x = BitConverter.ToDouble(this.datafile, offset + 4), y = BitConverter.ToDouble(this.datafile, offset + 12) };
        }

        private void Write_Named_Position(int offset, el_No_Name_XY el)
        {
            Write_String(offset, 4, el.name);
            Write(this.datafile, offset + 4, el.x);
            Write(this.datafile, offset + 12, el.y);
        }

        private string Read_String(int offset, int size)
        {
            return Read_String(this.datafile, offset, size);
        }

        internal static string Read_String(byte[] b, int offset, int size)
        {
            int n = 0;
            while (n < size && b[offset + n] != 0) n++;
            return Encoding.ASCII.GetString(b, offset, n);
        }

        private void Write_String(int offset, int size, string text)
        {
            Write_String(this.datafile, offset, size, text);
        }

        internal static void Write_String(byte[] b, int offset, int size, string text)
        {
            Array.Clear(b, offset, size);
            if (text == null) return;
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Array.Copy(bytes, 0, b, offset, Math.Min(size, bytes.Length));
        }

        internal static void Write(byte[] b, int offset, ushort value) { BitConverter.GetBytes(value).CopyTo(b, offset); }
        internal static void Write(byte[] b, int offset, int value) { BitConverter.GetBytes(value).CopyTo(b, offset); }
        internal static void Write(byte[] b, int offset, uint value) { BitConverter.GetBytes(value).CopyTo(b, offset); }
        internal static void Write(byte[] b, int offset, float value) { BitConverter.GetBytes(value).CopyTo(b, offset); }
        internal static void Write(byte[] b, int offset, double value) { BitConverter.GetBytes(value).CopyTo(b, offset); }

        #endregion
    }
}
