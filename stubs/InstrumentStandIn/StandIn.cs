// Stand-in for the instrument (a resistivity meter) and its radio modem, for runs and tests
// without the device. It listens on 127.0.0.1:PORT for the instrument and on PORT+1 for the
// radio modem; the FTDI replacement (stubs/FTD2XX_NET) connects there. The data memory and the
// method memory are the files of two folders. Everything it answers is computed from what it is
// sent and from those files.
//
// Start: mono InstrumentStandIn.exe PORT DATA_FOLDER METHOD_FOLDER [RESISTIVITY] [--console N]
// RESISTIVITY (ohm-m, 100 when left out) is the homogeneous half-space it measures.
//
// Frames, both ways: 0xAA, payload length (ushort, little-endian), payload, checksum (the sum of
// the payload's bytes, modulo 256). A request's payload is a command byte and its arguments; the
// reply's payload echoes the command byte at [0] and an error code at [1] (0 none, 17 file
// error, 19 no such file, 21 end of file, 35 unknown command, 61 stopped by PC), then its data.
//
// Commands:
//   0x01 identify                                  -> serial number, char[16]
//   0x02 list: memory (0 data, 1 methods)          -> count, then per file: name char[16],
//        type, hours, minutes, seconds, day, month, year - 2000, locality char[32],
//        length int, number (60 bytes each)
//   0x03 read: memory, number, offset int, count ushort -> the bytes
//   0x04 delete: memory, number
//   0x05 write a method file: offset int, total int, bytes (named by its header)
//   0x06 set the clock: hours, minutes, seconds, day, month, year - 2000
//   0x07 switch off (the connection closes)
//   0x08 firmware: offset int, total int, bytes    -> at the end the sum of all bytes, uint
//   0x09 set the power level of the instrument's radio modem: level (0-4)
//   0x10 status                                    -> STOP pushed (0/1), battery off pulse and
//        in pulse [mV] (ushort each)
//   0x11 identify the connected cable              -> type, electrodes (ushort), on L side
//        (ushort), B1 (ushort)
//   0x12 accessories off, 0x14 ADC calibration
//   0x13 resistance test: 13 electrode numbers (ushort, 0xFFFF none), 13 states (0 off)
//                                                  -> 13 resistances [ohm] (float, NaN where
//        no electrode of the cable is switched)
//   0x15 measure: array code (ushort: bit 4 + r receiver r), stacking, IP windows count, pulse
//        [ms] (ushort), IP window length [ms] (ushort), x of C1, C2, P1..P11 [mm] (13 int), y of
//        them [mm] (13 int); 0x7FFFFFFF marks an electrode far away
//                                                  -> per receiver of the array: the receiver,
//        U [mV], I [mA], Uout [V], deviation [%], IP of each window [%] (float), then the GPS
//        position: latitude, longitude (double); it takes the pulse length times the stacking
//   0x16 full-wave point: polarity, pulse [ms] (ushort), delay [ms] (ushort), sample rate [Hz]
//        (ushort), x of C1, C2, P1, P2 [mm] (4 int, 0x7FFFFFFF far away)
//                                                  -> Uout [V] (float), samples (ushort), the U
//        samples [mV], then the I samples [mA] (float), over the pulse and the delay after it
//   27, 228 STOP (no reply): the next measurement answers 61 (stopped by PC)
//
// The radio modem (PORT+1) passes frames to the instrument as above. "+++" puts it into command
// mode ("OK\r"); there "ATxx\r" answers the value of xx and "\r", "ATxx value\r" sets it and
// answers "OK\r", ATWR stores, ATCN answers "OK\r" and goes back to passing frames. It knows SH,
// SL, DH, DL, BD, RO, D6, D7, D8, PR, SM, RR and PL. The instrument's console lines go out over the
// radio link: every N seconds with --console N on the command line, and on Console_Line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace InstrumentStandIn
{
    public class StandIn
    {
        public const byte ERR_NONE = 0, ERR_FILE_ERROR = 17, ERR_FILE_NOT_EXIST = 19, ERR_FILE_EOF = 21, ERR_BAD_COMMAND = 35, ERR_STOPPED_BY_PC = 61;
        private const int HEADER_LENGTH = 724;

        public string SerialNumber = "AII-0042";
        public int AresRadioPower = -1;
        public bool StopPushed;
        public byte CableType = 1;
        public int CableCount = 48;
        /// <summary>
        /// Error code the cable identification answers with (0 none).
        /// </summary>
        public byte CableError;
        public double Resistivity = 100;
        public int Measurements;
        private bool stop_received;
        /// <summary>
        /// The radio modem's settings (hex text); ATWR stores them, counted in Writes.
        /// </summary>
        public Dictionary<string, string> Modem = new Dictionary<string, string>
        {
            { "SH", "13A200" }, { "SL", "40A1B2C3" }, { "DH", "0" }, { "DL", "FFFF" }, { "BD", "3" }, { "RO", "3" }, { "D6", "0" },
            { "D7", "1" }, { "D8", "0" }, { "PR", "1FFF" }, { "SM", "0" }, { "RR", "0" }, { "PL", "4" }
        };
        public int Writes;
        /// <summary>
        /// While set, the radio modem answers nothing in command mode.
        /// </summary>
        public bool RadioMute;
        private readonly List<Stream> radio_sessions = new List<Stream>();
        public DateTime? Clock;
        public bool SwitchedOff;
        public int FirmwareLength;
        /// <summary>
        /// While set, requests get no reply.
        /// </summary>
        public bool Silent;

        private readonly string[] memories;
        private TcpListener instrument, radio;
        private byte[] upload = new byte[0];

        public StandIn(string data_folder, string method_folder)
        {
            this.memories = new[] { data_folder, method_folder };
        }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: InstrumentStandIn.exe PORT DATA_FOLDER METHOD_FOLDER [--console SECONDS]");
                Environment.Exit(2);
            }
            var stand_in = new StandIn(args[1], args[2]);
            int option = Array.IndexOf(args, "--console");
            if (args.Length > 3 && option != 3)
            {
                stand_in.Resistivity = double.Parse(args[3], System.Globalization.CultureInfo.InvariantCulture);
            }
            Console.WriteLine("instrument stand-in on 127.0.0.1:" + stand_in.Start(int.Parse(args[0])));
            int every = option > 0 && args.Length > option + 1 ? int.Parse(args[option + 1]) : 0;
            for (int line = 1; ; line++)
            {
                Thread.Sleep(every > 0 ? every * 1000 : Timeout.Infinite);
                stand_in.Console_Line(DateTime.Now.ToString("HH:mm:ss") + " console line " + line + ", battery 12.6 V");
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0: any free port) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            this.instrument = new TcpListener(IPAddress.Loopback, port);
            this.instrument.Start();
            Serve(this.instrument, this.Instrument_Session);
            int instrument_port = ((IPEndPoint)this.instrument.LocalEndpoint).Port;
            this.radio = new TcpListener(IPAddress.Loopback, instrument_port + 1);
            this.radio.Start();
            Serve(this.radio, this.Radio_Session);
            return instrument_port;
        }

        public void Stop()
        {
            this.instrument.Stop();
            this.radio.Stop();
        }

        /// <summary>
        /// Sends a line of the instrument's console over the radio link.
        /// </summary>
        public void Console_Line(string text)
        {
            byte[] line = Encoding.ASCII.GetBytes(text + "\r\n");
            lock (this.radio_sessions)
            {
                foreach (Stream stream in this.radio_sessions)
                {
                    try
                    {
                        stream.Write(line, 0, line.Length);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        private void Radio_Session(NetworkStream stream)
        {
            lock (this.radio_sessions) this.radio_sessions.Add(stream);
            try
            {
                while (true)
                {
                    int first = stream.ReadByte();
                    if (first < 0) return;
                    if (first == 0xAA)
                    {
                        byte[] head = Read_Exactly(stream, 2);
                        byte[] payload = head == null ? null : Read_Exactly(stream, head[0] | head[1] << 8);
                        byte[] sum = payload == null ? null : Read_Exactly(stream, 1);
                        if (sum == null) return;
                        if (!this.Silent && payload.Length != 0 && (byte)payload.Sum(b => b) == sum[0] && !this.Stop_Frame(payload))
                        {
                            lock (this.radio_sessions) Write_Frame(stream, this.Answer(payload));
                        }
                    }
                    else if (first == '+' && stream.ReadByte() == '+' && stream.ReadByte() == '+')
                    {
                        if (this.RadioMute) continue;
                        lock (this.radio_sessions) this.radio_sessions.Remove(stream);
                        Reply(stream, "OK");
                        this.Command_Mode(stream);
                        lock (this.radio_sessions) this.radio_sessions.Add(stream);
                    }
                }
            }
            finally
            {
                lock (this.radio_sessions) this.radio_sessions.Remove(stream);
            }
        }

        private static void Reply(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r");
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// AT commands until ATCN.
        /// </summary>
        private void Command_Mode(Stream stream)
        {
            while (true)
            {
                var command = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) != '\r')
                {
                    if (b < 0) throw new IOException("closed");
                    command.Append((char)b);
                }
                string text = command.ToString().Trim().ToUpperInvariant();
                if (!text.StartsWith("AT") || text.Length < 4)
                {
                    Reply(stream, "ERROR");
                    continue;
                }
                string name = text.Substring(2, 2), value = text.Substring(4).Trim();
                if (name == "CN")
                {
                    Reply(stream, "OK");
                    return;
                }
                if (name == "WR")
                {
                    this.Writes++;
                    Reply(stream, "OK");
                }
                else if (!this.Modem.ContainsKey(name))
                {
                    Reply(stream, "ERROR");
                }
                else if (value == "")
                {
                    Reply(stream, this.Modem[name]);
                }
                else
                {
                    this.Modem[name] = value.TrimStart('0') == "" ? "0" : value.TrimStart('0');
                    Reply(stream, "OK");
                }
            }
        }

        private static void Serve(TcpListener listener, Action<NetworkStream> session)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() =>
                        {
                            using (client)
                            {
                                try
                                {
                                    session(client.GetStream());
                                }
                                catch (IOException)
                                {
                                }
                            }
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                    // stopped
                }
                catch (ObjectDisposedException)
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Instrument_Session(NetworkStream stream)
        {
            while (true)
            {
                byte[] request = Read_Frame(stream);
                if (request == null)
                {
                    return;
                }
                if (this.Silent || request.Length == 0 || this.Stop_Frame(request))
                {
                    continue;
                }
                byte[] reply = this.Answer(request);
                Write_Frame(stream, reply);
                if (request[0] == 0x07)
                {
                    return;
                }
            }
        }

        private bool Stop_Frame(byte[] request)
        {
            if (request.Length == 2 && request[0] == 27 && request[1] == 228)
            {
                this.stop_received = true;
                return true;
            }
            return false;
        }

        public static byte[] Read_Frame(Stream stream)
        {
            int start;
            do
            {
                start = stream.ReadByte();
                if (start < 0) return null;
            }
            while (start != 0xAA);
            byte[] head = Read_Exactly(stream, 2);
            if (head == null) return null;
            byte[] payload = Read_Exactly(stream, head[0] | head[1] << 8);
            byte[] sum = Read_Exactly(stream, 1);
            if (payload == null || sum == null) return null;
            return (byte)payload.Sum(b => b) == sum[0] ? payload : new byte[0];
        }

        private static byte[] Read_Exactly(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = stream.Read(data, got, count - got);
                if (n == 0) return null;
                got += n;
            }
            return data;
        }

        public static void Write_Frame(Stream stream, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 4];
            frame[0] = 0xAA;
            frame[1] = (byte)payload.Length;
            frame[2] = (byte)(payload.Length >> 8);
            payload.CopyTo(frame, 3);
            frame[frame.Length - 1] = (byte)payload.Sum(b => b);
            stream.Write(frame, 0, frame.Length);
        }

        private FileInfo[] Files(int memory)
        {
            return new DirectoryInfo(this.memories[memory]).GetFiles().OrderBy(f => f.Name).ToArray();
        }

        private byte[] Answer(byte[] request)
        {
            var reply = new List<byte> { request[0], ERR_NONE };
            switch (request[0])
            {
                case 0x01:
                    reply.AddRange(Text(this.SerialNumber, 16));
                    break;
                case 0x02:
                    {
                        FileInfo[] files = this.Files(request[1]);
                        reply.Add((byte)files.Length);
                        for (int i = 0; i < files.Length; i++)
                        {
                            byte[] header = new byte[HEADER_LENGTH];
                            using (FileStream f = files[i].OpenRead()) f.Read(header, 0, header.Length);
                            string name = Encoding.ASCII.GetString(header, 414, 16).TrimEnd('\0');
                            reply.AddRange(Text(name == "" ? Path.GetFileNameWithoutExtension(files[i].Name) : name, 16));
                            reply.Add(header[0]);
                            for (int k = 20; k < 26; k++) reply.Add(header[k]);
                            reply.AddRange(header.Skip(430).Take(32));
                            reply.AddRange(BitConverter.GetBytes((int)files[i].Length));
                            reply.Add((byte)i);
                        }
                        break;
                    }
                case 0x03:
                    {
                        FileInfo[] files = this.Files(request[1]);
                        if (request[2] >= files.Length)
                        {
                            reply[1] = ERR_FILE_NOT_EXIST;
                            break;
                        }
                        byte[] content = File.ReadAllBytes(files[request[2]].FullName);
                        int offset = BitConverter.ToInt32(request, 3);
                        int count = BitConverter.ToUInt16(request, 7);
                        if (offset >= content.Length)
                        {
                            reply[1] = ERR_FILE_EOF;
                            break;
                        }
                        reply.AddRange(content.Skip(offset).Take(count));
                        break;
                    }
                case 0x04:
                    {
                        FileInfo[] files = this.Files(request[1]);
                        if (request[2] >= files.Length)
                        {
                            reply[1] = ERR_FILE_NOT_EXIST;
                            break;
                        }
                        files[request[2]].Delete();
                        break;
                    }
                case 0x05:
                case 0x08:
                    {
                        int offset = BitConverter.ToInt32(request, 1);
                        int total = BitConverter.ToInt32(request, 5);
                        if (offset == 0) this.upload = new byte[total];
                        if (offset + request.Length - 9 > this.upload.Length)
                        {
                            reply[1] = ERR_FILE_ERROR;
                            break;
                        }
                        Array.Copy(request, 9, this.upload, offset, request.Length - 9);
                        if (offset + request.Length - 9 < total)
                        {
                            break;
                        }
                        if (request[0] == 0x08)
                        {
                            this.FirmwareLength = total;
                            reply.AddRange(BitConverter.GetBytes((uint)this.upload.Sum(b => (long)b)));
                        }
                        else if (total < HEADER_LENGTH)
                        {
                            reply[1] = ERR_FILE_ERROR;
                        }
                        else
                        {
                            string name = Encoding.ASCII.GetString(this.upload, 414, 16).TrimEnd('\0');
                            File.WriteAllBytes(Path.Combine(this.memories[1], (name == "" ? "METHOD" : name) + ".bin"), this.upload);
                        }
                        break;
                    }
                case 0x06:
                    this.Clock = new DateTime(2000 + request[6], request[5], request[4], request[1], request[2], request[3]);
                    break;
                case 0x07:
                    this.SwitchedOff = true;
                    break;
                case 0x09:
                    this.AresRadioPower = request[1];
                    break;
                case 0x10:
                    reply.Add((byte)(this.StopPushed ? 1 : 0));
                    reply.AddRange(BitConverter.GetBytes((ushort)12600));
                    reply.AddRange(BitConverter.GetBytes((ushort)12400));
                    break;
                case 0x11:
                    reply[1] = this.CableError;
                    reply.Add(this.CableType);
                    reply.AddRange(BitConverter.GetBytes((ushort)this.CableCount));
                    reply.AddRange(BitConverter.GetBytes((ushort)0));
                    reply.AddRange(BitConverter.GetBytes((ushort)0));
                    break;
                case 0x13:
                    for (int k = 0; k < 13; k++)
                    {
                        int electrode = BitConverter.ToUInt16(request, 1 + 2 * k);
                        bool switched = electrode != 0xFFFF && request[27 + k] != 0 && electrode >= 1 && electrode <= this.CableCount;
                        // contact resistance grows along the cable
                        reply.AddRange(BitConverter.GetBytes(switched ? 500f + 10f * electrode : float.NaN));
                    }
                    break;
                case 0x15:
                    if (this.stop_received)
                    {
                        this.stop_received = false;
                        reply[1] = ERR_STOPPED_BY_PC;
                        break;
                    }
                    reply.AddRange(this.Measure(request));
                    break;
                case 0x16:
                    reply.AddRange(this.Full_Wave(request));
                    break;
                case 0x12:
                case 0x14:
                    break;
                default:
                    reply[1] = ERR_BAD_COMMAND;
                    break;
            }
            return reply.ToArray();
        }

        /// <summary>
        /// U and I of the receivers over a homogeneous half-space: U = rho I G / (2 pi), G from
        /// the distances of the current and potential electrodes; IP decays with time after the
        /// pulse; a GPS position that moves on with each measurement.
        /// </summary>
        private byte[] Measure(byte[] request)
        {
            int array_code = BitConverter.ToUInt16(request, 1);
            int windows = request[4];
            // a measurement takes its pulses
            Thread.Sleep(BitConverter.ToUInt16(request, 5) * Math.Max((int)request[3], 1));
            int window_length = BitConverter.ToUInt16(request, 7);
            double[] x = new double[13], y = new double[13];
            bool[] far = new bool[13];
            for (int k = 0; k < 13; k++)
            {
                int xmm = BitConverter.ToInt32(request, 9 + 4 * k), ymm = BitConverter.ToInt32(request, 61 + 4 * k);
                far[k] = xmm == int.MaxValue;
                x[k] = xmm / 1000.0;
                y[k] = ymm / 1000.0;
            }
            const float u_out = 50f, current = 50f;
            var reply = new List<byte>();
            for (int r = 0; r < 10; r++)
            {
                if ((array_code & (16 << r)) == 0)
                {
                    continue;
                }
                double g = 0;
                foreach (int[] pair in new[] { new[] { 0, r + 2, 1 }, new[] { 1, r + 2, -1 }, new[] { 0, r + 3, -1 }, new[] { 1, r + 3, 1 } })
                {
                    if (far[pair[0]] || far[pair[1]]) continue;
                    double distance = Math.Sqrt((x[pair[0]] - x[pair[1]]) * (x[pair[0]] - x[pair[1]]) + (y[pair[0]] - y[pair[1]]) * (y[pair[0]] - y[pair[1]]));
                    g += pair[2] / Math.Max(distance, 0.001);
                }
                reply.Add((byte)r);
                reply.AddRange(BitConverter.GetBytes((float)(this.Resistivity * current * g / (2 * Math.PI))));
                reply.AddRange(BitConverter.GetBytes(current));
                reply.AddRange(BitConverter.GetBytes(u_out));
                reply.AddRange(BitConverter.GetBytes(0.1f));
                for (int w = 0; w < windows; w++)
                {
                    // chargeability 10 %, decaying with a time constant of one second
                    reply.AddRange(BitConverter.GetBytes((float)(10 * Math.Exp(-(w + 0.5) * window_length / 1000.0))));
                }
            }
            this.Measurements++;
            reply.AddRange(BitConverter.GetBytes(48.15 + this.Measurements * 1e-5));
            reply.AddRange(BitConverter.GetBytes(17.1));
            return reply.ToArray();
        }

        /// <summary>
        /// The samples of a current pulse and of the delay after it: the half-space's U while
        /// the current flows, then its IP decay.
        /// </summary>
        private byte[] Full_Wave(byte[] request)
        {
            int polarity = request[1] == 0 ? -1 : 1;
            int pulse = BitConverter.ToUInt16(request, 2), delay = BitConverter.ToUInt16(request, 4), rate = BitConverter.ToUInt16(request, 6);
            double[] x = new double[4];
            bool[] far = new bool[4];
            for (int k = 0; k < 4; k++)
            {
                int mm = BitConverter.ToInt32(request, 8 + 4 * k);
                far[k] = mm == int.MaxValue;
                x[k] = mm / 1000.0;
            }
            double g = 0;
            foreach (int[] pair in new[] { new[] { 0, 2, 1 }, new[] { 1, 2, -1 }, new[] { 0, 3, -1 }, new[] { 1, 3, 1 } })
            {
                if (!far[pair[0]] && !far[pair[1]]) g += pair[2] / Math.Max(Math.Abs(x[pair[0]] - x[pair[1]]), 0.001);
            }
            const float current = 50f;
            double u0 = this.Resistivity * current * g / (2 * Math.PI);
            int samples = (int)Math.Min((long)(pulse + delay) * rate / 1000, 8000);
            var u = new List<byte>();
            var i = new List<byte>();
            for (int n = 0; n < samples; n++)
            {
                double t = n * 1000.0 / rate;
                bool on = t < pulse;
                u.AddRange(BitConverter.GetBytes((float)(polarity * (on ? u0 : 0.1 * u0 * Math.Exp(-(t - pulse) / 1000.0)))));
                i.AddRange(BitConverter.GetBytes(on ? polarity * current : 0f));
            }
            var reply = new List<byte>();
            reply.AddRange(BitConverter.GetBytes(50f));
            reply.AddRange(BitConverter.GetBytes((ushort)samples));
            reply.AddRange(u);
            reply.AddRange(i);
            return reply.ToArray();
        }

        private static byte[] Text(string text, int size)
        {
            byte[] bytes = new byte[size];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(size, text.Length), bytes, 0);
            return bytes;
        }
    }
}
