/*
 * Converts method files between the instrument's binary layout and the tab-separated method text,
 * in both directions. The constructor walks the fixed-length line records after the binary header.
 * It keeps each record's positions, array code and channel in arrays indexed by line, and renders
 * each record as text through Line_Text and Position_Text. Encode reads the four header lines and
 * then the lines under each section name. It packs each line into a record with Parse_Position and
 * appends it to a DataEncoding whose header it fills first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// A method file: what the instrument measures, line by line. Read from the binary method
    /// layout (DataEncoding's header and its method line records); Encode turns the method text
    /// file, the layout Form1.Save_ASCII_File_from_memory_bitmap writes for it, into that layout.
    /// </summary>
    public class Methodfile
    {
        /// <summary>
        /// Kinds of method set, numbered as fileType_Code_limited minus 70 (see get_filetype and
        /// Encode); 9 has no member.
        /// </summary>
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

        // Position code of a method line slot: bits 31-29 colour, bits 27-0 millimetres, two's
        // complement on bit 27.
        public const uint POSITION_UNUSED = 0xFFFFFFFEu;
        public const uint POSITION_TO_ENTER = 0xFFFFFFFFu;
        private const string COLOUR_LETTERS = " rgbywk";
        /// <summary>
        /// Each method line record: bytes 0-1 a kind and length word, byte 8 the line type, byte 9
        /// the channel, bytes 10-11 the array code, then 13 four-byte position codes from byte 12.
        /// </summary>
        private const int LINE_LENGTH = 68;
        private static readonly string[] SectionNames = { "1 channel", "10 channels", "5 channels", "Electrodes positions" };

        public Dataline[] datalines;
        public byte[] raw;
        private DataEncoding header;
        /// <summary>
        /// These three arrays run parallel to datalines, one entry per record, indexed by the same
        /// line number.
        /// </summary>
        private uint[][] positions;
        private int[] array_codes;
        private int[] channels;

        public Methodfile(byte[] raw, CultureInfo culture)
        {
            this.raw = raw;
            this.header = new DataEncoding(raw, "");
            var lines = new List<Dataline>();
            var slots = new List<uint[]>();
            var arrays = new List<int>();
            var channel_list = new List<int>();
            // Records follow the header back to back; a tail shorter than one record is left
            // unread.
            for (int p = DataEncoding.HEADER_LENGTH; p + LINE_LENGTH <= raw.Length; p += LINE_LENGTH)
            {
                uint[] pos = new uint[13];
                for (int k = 0; k < 13; k++) pos[k] = BitConverter.ToUInt32(raw, p + 12 + 4 * k);
                int type = raw[p + 8];
                int array_code = BitConverter.ToUInt16(raw, p + 10);
                slots.Add(pos);
                arrays.Add(array_code);
                channel_list.Add(raw[p + 9]);
                lines.Add(new Dataline { type = type, text = Line_Text(type, pos, array_code, raw[p + 9], culture) });
            }
            this.datalines = lines.ToArray();
            this.positions = slots.ToArray();
            this.array_codes = arrays.ToArray();
            this.channels = channel_list.ToArray();
        }

        public string get_note
        {
            get { return this.header.note; }
        }

        public string get_inf_electrodes
        {
            get { return this.header.method_inf_electrodes; }
        }

        public string get_geom_limit_string
        {
            get { return this.header.method_geom_limit; }
        }

        public string get_shift_string
        {
            get { return this.header.method_shift; }
        }

        public File_Type get_filetype
        {
            // Inverts the 70 + type that Encode stores, e.g. a limited code of 74 gives
            // type_VES_set.
            get { return (File_Type)(this.header.fileType_Code_limited - 70); }
        }

        public uint[] get_electrode_positions(int line)
        {
            // A copy, so callers can change the returned slots without changing this method file.
            return (uint[])this.positions[line].Clone();
        }

        public int get_data_line_array(int line)
        {
            return this.array_codes[line];
        }

        /// <summary>
        /// Type 3 shows three positions only. Type 0 shows four positions, the array name and, only
        /// in a VES set, the channel. Other types show all 13 positions, the array name and the
        /// receiver digits. Example: array code 0x32 names ArrayNames[2] from its low four bits
        /// (clamped to the last name if past the end), and bits 4 and 5 give receivers "01".
        /// </summary>
        private string Line_Text(int type, uint[] pos, int array_code, int channel, CultureInfo culture)
        {
            var cells = new List<string>();
            if (type == 3)
            {
                for (int k = 0; k < 3; k++) cells.Add(Position_Text(pos[k], culture));
                return string.Join("\t", cells);
            }
            int count = type == 0 ? 4 : 13;
            for (int k = 0; k < count; k++) cells.Add(Position_Text(pos[k], culture));
            cells.Add(DataEncoding.ArrayNames[Math.Min(array_code & 0xF, DataEncoding.ArrayNames.Length - 1)]);
            if (type == 0)
            {
                if (this.header.fileType_Code_limited - 70 == (int)File_Type.type_VES_set) cells.Add(channel.ToString(culture));
            }
            else
            {
                string receivers = "";
                for (int r = 0; r < 10; r++) if ((array_code & (16 << r)) != 0) receivers += r.ToString(culture);
                cells.Add(receivers);
            }
            return string.Join("\t", cells);
        }

        /// <summary>
        /// Text of a position code: "-" unused, "?" to be entered, else the value (metres, or
        /// electrode number) with its colour letter (r g b y w k).
        /// </summary>
        public static string Position_Text(uint code, CultureInfo culture)
        {
            if (code == POSITION_UNUSED) return "-";
            if (code == POSITION_TO_ENTER) return "?";
            // The top three bits pick the colour letter; colour 0 is the space, which trims to an
            // empty suffix.
            string colour = COLOUR_LETTERS[(int)(code >> 29)].ToString().Trim();
            return Position_Metres(code).ToString("0.###", culture) + colour;
        }

        public static double Position_Metres(uint code)
        {
            // Bit 27 is the sign of a 28-bit millimetre value and is extended into the top bits:
            // 0x0FFFFC18 becomes -1000 mm, that is -1 m. Any colour bits are discarded.
            int mm = (code & 0x08000000u) != 0 ? unchecked((int)(code & 0x0FFFFFFFu | 0xF0000000u)) : (int)(code & 0x0FFFFFFFu);
            return mm / 1000.0;
        }

        public static uint Parse_Position(string text, CultureInfo culture)
        {
            text = text.Trim();
            if (text == "-" || text == "") return POSITION_UNUSED;
            if (text == "?") return POSITION_TO_ENTER;
            uint colour = 0;
            // Only a trailing letter from the colour table (not its space at index 0) counts as a
            // colour, and it is cut off before the number is parsed.
            int letter = COLOUR_LETTERS.IndexOf(text[text.Length - 1]);
            if (letter > 0)
            {
                colour = (uint)letter << 29;
                text = text.Substring(0, text.Length - 1);
            }
            // Metres are rounded to whole millimetres and kept in the low 28 bits: "1.5r" gives
            // 1500 with colour 1, 0x200005DC, and "-1" gives 0x0FFFFC18, which Position_Metres
            // reads back as -1 m.
            int mm = (int)Math.Round(double.Parse(text, NumberStyles.Float, culture) * 1000);
            return ((uint)mm & 0x0FFFFFFFu) | colour;
        }

        /// <summary>
        /// The binary method layout of a method text file; its type comes from its extension
        /// (DataEncoding.MethodExtensions).
        /// </summary>
        public static byte[] Encode(string path, CultureInfo culture)
        {
            string extension = Path.GetExtension(path).TrimStart('.');
            // The line type is the index of the file's extension in MethodExtensions, compared
            // without case; empty entries never match.
            int type = Array.FindIndex(DataEncoding.MethodExtensions, e => e != "" && string.Equals(e, extension, StringComparison.OrdinalIgnoreCase));
            if (type < 0) throw new FormatException("Not a method file: " + path);
            string[] text = File.ReadAllLines(path);
            // The first four lines give note, method_inf_electrodes (where "0" is stored as
            // empty), method_geom_limit and method_shift; method lines start at the fifth.
            if (text.Length < 4) throw new FormatException("Method file too short: " + path);

            // Set codes by type: 0 gives 100, 4 gives 98, 5 gives 96, 6 gives 97, any other 99.
            int set_code = type == 0 ? 100 : type == 4 ? 98 : type == 5 ? 96 : type == 6 ? 97 : 99;
            byte[] head = new byte[DataEncoding.HEADER_LENGTH];
            head[1] = (byte)type;
            var encoding = new DataEncoding(head, "");
            encoding.fileName = Path.GetFileNameWithoutExtension(path);
            encoding.fileType_Code = set_code;
            encoding.fileType_Code_limited = 70 + type;
            encoding.measurements_count = 1;
            encoding.start_time = File.GetLastWriteTime(path);
            encoding.note = Value_Of(text[0]);
            encoding.method_inf_electrodes = Value_Of(text[1]) == "0" ? "" : Value_Of(text[1]);
            encoding.method_geom_limit = Value_Of(text[2]);
            encoding.method_shift = Value_Of(text[3]);
            encoding.Encode_Header();

            int section = -1;
            for (int i = 4; i < text.Length; i++)
            {
                string line = text[i].Trim();
                // Blank lines and lines starting with ";" are skipped; a line equal to a section
                // name sets the line type for the lines after it.
                if (line == "" || line.StartsWith(";")) continue;
                int named = Array.IndexOf(SectionNames, line);
                if (named >= 0)
                {
                    section = named;
                    continue;
                }
                if (section < 0) throw new FormatException("Method line before its section: " + line);
                string[] cells = line.Split('\t');
                byte[] record = new byte[LINE_LENGTH];
                // The first word holds the record kind in its top four bits and the record length,
                // 68, in its low twelve.
                DataEncoding.Write(record, 0, (ushort)((DataEncoding.KIND_METHOD_LINE << 12) | LINE_LENGTH));
                record[8] = (byte)section;
                int count = section == 3 ? 3 : section == 0 ? 4 : 13;
                // All 13 slots are written; slots past the section's count get POSITION_UNUSED.
                for (int k = 0; k < 13; k++)
                {
                    DataEncoding.Write(record, 12 + 4 * k, k < count ? Parse_Position(cells[k], culture) : POSITION_UNUSED);
                }
                if (section != 3)
                {
                    // The array name follows the positions at cell index count; its index in
                    // ArrayNames becomes the array code's low bits.
                    int array_code = Array.IndexOf(DataEncoding.ArrayNames, cells[count].Trim());
                    if (array_code < 0) throw new FormatException("Unknown array: " + cells[count]);
                    if (section == 0 && cells.Length > count + 1)
                    {
                        // A one-channel line may carry a channel number after the array name;
                        // without it, byte 9 stays 0.
                        record[9] = byte.Parse(cells[count + 1].Trim(), culture);
                    }
                    if (section != 0)
                    {
                        // Each receiver digit r sets bit 4 + r, so "01" adds 0x30, the pattern
                        // Line_Text reads back.
                        foreach (char r in cells[count + 1].Trim()) array_code |= 16 << (r - '0');
                    }
                    DataEncoding.Write(record, 10, (ushort)array_code);
                }
                encoding.AppendData(record, 0, LINE_LENGTH);
            }
            return encoding.ToArray();
        }

        /// <summary>
        /// A header line's value: the text before its ";comment".
        /// </summary>
        private static string Value_Of(string line)
        {
            int comment = line.IndexOf(';');
            // Example: "12.5\t; limit" gives "12.5"; without a ';', the whole line is used, minus
            // trailing tabs and spaces.
            return (comment >= 0 ? line.Substring(0, comment) : line).TrimEnd('\t', ' ');
        }
    }
}
