/*
 * These tests build binary measurement files in memory with BinaryFiles, run them through Form1's
 * converters (Convert_Bin_File, called by name through Ui.Call, or
 * Save_ASCII_File_from_memory_bitmap), then read the written text back and check header lines and
 * data rows. Each test owns a TempFolder and a Form1 for its whole body. Tests that expect a
 * message also open a Dialogs and inspect its Texts. Rows pulls the data rows out of any output,
 * so assertions can target them without depending on the header layout.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class BinaryFileTests
    {
        /// <summary>
        /// Electrode numbers in the order C1, C2, P1, P2, so the current electrodes are the outer
        /// pair 1 and 4 and the potentials the inner pair 2 and 3, matching the "1\t4\t2\t3" that
        /// rows start with.
        /// </summary>
        static readonly string[] Wenner = { "1", "4", "2", "3" };

        static string[] Rows(string text_path)
        {
            string[] lines = File.ReadAllLines(text_path);
            int start = Array.IndexOf(lines, "Measured data:") + 2;
            return lines.Skip(start).ToArray();
        }

        [Fact]
        public void ConvertBinFileWritesTheTextBesideIt()
        {
            using (var folder = new TempFolder())
            using (var form = new Form1())
            {
                var file = BinaryFiles.NewFile(0);
                BinaryFiles.AddLine(file, Wenner, new[] { 100f }, new[] { 50f });
                string bin = BinaryFiles.Save(file, folder.Path);

                // The converter writes the text file next to the .bin file and returns its path.
                string saved = (string)Ui.Call(form, "Convert_Bin_File", bin);

                // Backslashes are normalised so the path comparison does not depend on the
                // separator the converter used.
                Assert.Equal(Path.Combine(folder.Path, "TEST.2D"), saved.Replace('\\', '/'));
                string[] lines = File.ReadAllLines(saved);
                Assert.Contains("Locality: Hill", lines);
                Assert.Contains("Date: 04.05.2026", lines);
                Assert.Contains("Electrode distance: 2 m", lines);
                // Wenner a = 2 m: 2 pi a U / I
                Assert.Equal(new[] { "1\t4\t2\t3\tP1\tP2\twa\t50.0\t50.000\t100.000\t0\t25.133\t0.0" }, Rows(saved));
            }
        }

        [Fact]
        public void AFileThatDoesNotDecodeIsReportedNotThrown()
        {
            using (var folder = new TempFolder())
            using (var form = new Form1())
            using (var dialogs = new Dialogs())
            {
                // Two inputs that fail in different ways: one is only 100 bytes long, and the
                // other is 800 bytes with its leading byte altered.
                string short_file = Path.Combine(folder.Path, "SHORT.bin");
                File.WriteAllBytes(short_file, new byte[100]);
                string bad_type = Path.Combine(folder.Path, "BAD.bin");
                byte[] raw = new byte[800];
                raw[0] = 50;
                File.WriteAllBytes(bad_type, raw);

                // A file that fails to decode returns an empty path instead of throwing.
                Assert.Equal("", Ui.Call(form, "Convert_Bin_File", short_file));
                Assert.Equal("", Ui.Call(form, "Convert_Bin_File", bad_type));
                // One "does not decode" message must appear for each of the two bad inputs.
                Assert.Equal(2, dialogs.Texts.Count(t => t.Contains("does not decode")));
                // Only the two inputs remain in the folder, so a failed decode leaves no partial
                // output behind.
                Assert.Equal(new[] { "BAD.bin", "SHORT.bin" }, Directory.GetFiles(folder.Path).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void ATruncatedRecordIsSavedAsCorrupted()
        {
            using (var folder = new TempFolder())
            using (var form = new Form1())
            using (var dialogs = new Dialogs())
            {
                var file = BinaryFiles.NewFile(0);
                BinaryFiles.AddLine(file, Wenner, new[] { 100f }, new[] { 50f });
                BinaryFiles.AddLine(file, Wenner, new[] { 100f }, new[] { 50f });
                byte[] raw = file.ToArray();
                string bin = Path.Combine(folder.Path, "CUT.bin");
                // Cutting the last 10 bytes breaks the second record, so only the first line
                // converts. The output then gets a _CORRUPTED suffix and a message is shown.
                File.WriteAllBytes(bin, raw.Take(raw.Length - 10).ToArray());

                string saved = (string)Ui.Call(form, "Convert_Bin_File", bin);

                Assert.EndsWith("CUT_CORRUPTED.2D", saved);
                Assert.Single(Rows(saved));
                Assert.Contains(dialogs.Texts, t => t.Contains("corrupted"));
            }
        }

        [Fact]
        public void RemeasuredLinesAndDeletedPointsFollowTheVersionChain()
        {
            using (var folder = new TempFolder())
            using (var form = new Form1())
            {
                var file = BinaryFiles.NewFile(0, mode: 1);
                // Thirteen electrodes give C1, C2 and eleven potentials, which is the 10-receiver
                // layout that the rows' column count follows.
                string[] ten = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13" };
                int first = BinaryFiles.AddLine(file, ten, new[] { 10f, 20f }, new[] { 1f, 1f }, array: 7);
                // the PC deletes receiver 1 of the line: a copy of kind 3 with the point deleted
                file.ReadDataLine(first, BinaryFiles.En, false, false);
                // The copy starts at the current end of the data, so its offset is the length
                // before appending.
                int copy = file.length;
                file.AppendData(file.datafile, first, file.encoded_data.packet_size);
                file.Store_MeasVal_To_DFlash_Or_Mem((uint)copy, 32, 0, false, false);
                // The low nibble of the copy's second byte is kept and the high nibble is set to
                // 3, marking the copy as kind 3.
                file.datafile[copy + 1] = (byte)((file.datafile[copy + 1] & 0x0F) | 0x30);
                // Writing the copy's offset into the four bytes at first+4 links the original
                // record to its new version. This is the chain the converter follows.
                BitConverter.GetBytes(copy).CopyTo(file.datafile, first + 4);

                string saved = form.Save_ASCII_File_from_memory_bitmap(folder.Path, new DataEncoding(file.ToArray(), "TEST"), false, false);

                // receiver 1's point is gone from both versions; receiver 0's first version is
                // marked remeasured
                string[] rows = Rows(saved);
                Assert.Equal(2, rows.Length);
                Assert.StartsWith("1\t2\t3\t4\tP1\tP2\tpd\t50.0\t1.000\t10.000", rows[0]);
                Assert.EndsWith("; remeasured (maybe not all channels)", rows[0]);
                Assert.StartsWith("1\t2\t3\t4\tP1\tP2\tpd\t50.0\t1.000\t10.000", rows[1]);
                Assert.DoesNotContain("remeasured", rows[1]);
            }
        }

        [Fact]
        public void ScheduledSetsGoToNumberedFilesWithTheirOwnResistances()
        {
            using (var folder = new TempFolder())
            using (var form = new Form1())
            {
                var file = BinaryFiles.NewFile(0);
                // Scheduled start with two measurements splits the output into one file per set,
                // named with a _0 and _1 suffix.
                file.scheduledStart = true;
                file.measurements_count = 2;
                file.measuring_interval = new TimeSpan(0, 1, 30, 0);
                for (int set = 0; set < 2; set++)
                {
                    // Set 0 has readable resistances, while set 1's second value is "x", which the
                    // output shows as "-".
                    file.encoded_resistances = new Tresistance_data { meas_set_No = set, mc_count = 2, mc_count_L = 1, el_offset = 1, el_count = 2, str_resistance = new[] { "1200", set == 0 ? "350" : "x" } };
                    file.AddResistanceLine();
                    BinaryFiles.AddLine(file, Wenner, new[] { 100f + set }, new[] { 50f }, set: set);
                }

                form.Save_ASCII_File_from_memory_bitmap(folder.Path, new DataEncoding(file.ToArray(), "TEST"), false, false);

                string[] set0 = File.ReadAllLines(Path.Combine(folder.Path, "TEST_0.2D"));
                string[] set1 = File.ReadAllLines(Path.Combine(folder.Path, "TEST_1.2D"));
                Assert.Contains("Time: 10:20:30", set0);
                // Set 1's time is the start plus one interval: 10:20:30 + 1:30 = 11:50:30.
                Assert.Contains("Time: 11:50:30", set1);
                Assert.Contains("Measuring interval: 00/01:30\t(dd/hh:mm)", set0);
                Assert.Contains(set0, l => l.StartsWith("Connected MC 1+1 electrodes") && l.EndsWith("resistances[Ohm] of 2 el. from el.No 1:  1200, 350"));
                Assert.Contains(set1, l => l.EndsWith("1200, -"));
                // Each set file holds only its own resistance line, not those of other sets.
                Assert.Single(set0, l => l.StartsWith("Connected MC"));
                // The voltage is 100 + set, so 100.000 and 101.000 show which set's data landed in
                // which file.
                Assert.Contains("\t100.000\t", Rows(Path.Combine(folder.Path, "TEST_0.2D")).Single());
                Assert.Contains("\t101.000\t", Rows(Path.Combine(folder.Path, "TEST_1.2D")).Single());
            }
        }

        [Fact]
        public void MethodTextRoundTripsThroughTheBinaryLayout()
        {
            using (var folder = new TempFolder())
            using (var form = new Form1())
            {
                string text = string.Join(Environment.NewLine,
                    "Gradient\t\t;method description",
                    "C2\t\t;list of infinite electrodes",
                    "100\t\t;geometric factor limit",
                    "1\t\t;shift in borehole 'b' permission",
                    "",
                    "1 channel",
                    ";C1\tC2\tP1\tP2\tarray",
                    "1\t4\t2\t3\twa",
                    "-1.5r\t?\t2\t-\tpd",
                    "",
                    "10 channels",
                    ";C1\tC2\tP1\tP2\tP3\tP4\tP5\tP6\tP7\tP8\tP9\tP10\tP11\tarray\treceivers",
                    "1\t2\t3\t4\t5\t6\t7\t8\t9\t10\t11\t12\t13\tdd\t0123456789");
                string source = Path.Combine(folder.Path, "GRAD.SBB");
                File.WriteAllText(source, text);

                var binary = new DataEncoding(Methodfile.Encode(source, BinaryFiles.En), "GRAD");
                // The output goes to a subfolder because it keeps the name GRAD.SBB and would
                // otherwise overwrite the source.
                Directory.CreateDirectory(Path.Combine(folder.Path, "out"));
                string saved = form.Save_ASCII_File_from_memory_bitmap(Path.Combine(folder.Path, "out"), binary, false, false);

                Assert.Equal(Path.Combine(folder.Path, "out", "GRAD.SBB"), saved.Replace('\\', '/'));
                // The round trip must reproduce the method text exactly, including comments, blank
                // lines and line breaks.
                Assert.Equal(text, File.ReadAllText(saved));
                var method = new Methodfile(binary.datafile, BinaryFiles.En);
                // The first four positions decoded from the binary are compared with a raw value
                // and the Methodfile constants for a position still to be entered and an unused
                // one.
                Assert.Equal(new uint[] { 0x2FFFFA24u, Methodfile.POSITION_TO_ENTER, 2000, Methodfile.POSITION_UNUSED }, method.get_electrode_positions(1).Take(4));
            }
        }

        [Fact]
        public void EveryLayoutIsWrittenFromAFileOfItsType()
        {
            using (var folder = new TempFolder())
            using (var form = new Form1())
            {
                // Each pair is a file type code and the start of the column header that type must
                // produce.
                var headers = new[]
                {
                    Tuple.Create(0, "C1[el]\tC2[el]"), Tuple.Create(1, "C1x[el]"), Tuple.Create(2, "P[m]\tS[m]\tC1[m]"), Tuple.Create(3, "P[m]\tS[m]\tPn"),
                    Tuple.Create(4, "P[m]\tS[m]\tU[mV]"), Tuple.Create(5, "C1[el]"), Tuple.Create(6, "C1[el]"), Tuple.Create(7, "C1[el]"),
                    Tuple.Create(8, "Northing[m]"), Tuple.Create(10, "C1[el]")
                };
                foreach (var type in headers)
                {
                    var file = BinaryFiles.NewFile(type.Item1);
                    if (type.Item1 == 10)
                    {
                        // Type 10 is built from a type 8 file with its code overwritten. It is
                        // rewrapped from bytes so the new code is read back before a position is
                        // added.
                        file = BinaryFiles.NewFile(8);
                        file.fileType_Code_limited = 10;
                        file = new DataEncoding(file.ToArray(), "TEST");
                        BinaryFiles.AddPosition(file, 1, 2, 3);
                    }
                    file.encoded_data.lat = "48.1";
                    file.encoded_data.lon = "17.1";
                    BinaryFiles.AddLine(file, Wenner, new[] { 100f }, new[] { 50f });
                    // Each type writes into its own subfolder, so the single file found there is
                    // that type's output.
                    string sub = Path.Combine(folder.Path, type.Item1.ToString());
                    Directory.CreateDirectory(sub);

                    string[] lines = File.ReadAllLines(form.Save_ASCII_File_from_memory_bitmap(sub, new DataEncoding(file.ToArray(), "TEST"), false, false));

                    Assert.StartsWith(type.Item2, lines[Array.IndexOf(lines, "Measured data:") + 1]);
                    Assert.Single(Rows(Path.Combine(sub, Directory.GetFiles(sub).Single())));
                    // Only type 10 carries the added position, written as three fixed-point
                    // values.
                    if (type.Item1 == 10) Assert.Contains("1.000\t2.000\t3.000", lines);
                }
            }
        }
    }
}
