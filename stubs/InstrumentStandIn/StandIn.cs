// Stand-in for the instrument (a resistivity meter) and its radio modem, for runs and tests
// without the device. It listens on 127.0.0.1:PORT for the instrument and on PORT+1 for the
// radio modem; the FTDI replacement (stubs/FTD2XX_NET) connects there. The data memory and the
// method memory are the files of two folders. Everything it answers is computed from what it is
// sent and from those files.
//
// Start: mono InstrumentStandIn.exe PORT DATA_FOLDER METHOD_FOLDER
//
// Frames, both ways: 0xAA, payload length (ushort, little-endian), payload, checksum (the sum of
// the payload's bytes, modulo 256). A request's payload is a command byte and its arguments; the
// reply's payload echoes the command byte at [0] and an error code at [1] (0 none, 17 file
// error, 19 no such file, 21 end of file, 35 unknown command), then its data.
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
//   0x12 accessories off, 0x14 ADC calibration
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
        public const byte ERR_NONE = 0, ERR_FILE_ERROR = 17, ERR_FILE_NOT_EXIST = 19, ERR_FILE_EOF = 21, ERR_BAD_COMMAND = 35;
        private const int HEADER_LENGTH = 724;

        public string SerialNumber = "AII-0042";
        public DateTime? Clock;
        public bool SwitchedOff;
        public int FirmwareLength;
        /// <summary>
        /// While set, requests get no reply.
        /// </summary>
        public bool Silent;

        private readonly string[] memories;
        private TcpListener instrument;
        private byte[] upload = new byte[0];

        public StandIn(string data_folder, string method_folder)
        {
            this.memories = new[] { data_folder, method_folder };
        }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: InstrumentStandIn.exe PORT DATA_FOLDER METHOD_FOLDER");
                Environment.Exit(2);
            }
            var stand_in = new StandIn(args[1], args[2]);
            Console.WriteLine("instrument stand-in on 127.0.0.1:" + stand_in.Start(int.Parse(args[0])));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0: any free port) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            this.instrument = new TcpListener(IPAddress.Loopback, port);
            this.instrument.Start();
            Serve(this.instrument, this.Instrument_Session);
            return ((IPEndPoint)this.instrument.LocalEndpoint).Port;
        }

        public void Stop()
        {
            this.instrument.Stop();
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
                if (this.Silent || request.Length == 0)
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
                case 0x12:
                case 0x14:
                    break;
                default:
                    reply[1] = ERR_BAD_COMMAND;
                    break;
            }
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
