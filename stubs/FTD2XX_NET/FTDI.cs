// Stand-in for FTDI's D2XX driver wrapper (FTD2XX_NET), which no package registry serves.
// Instead of USB it carries the same bytes over TCP to the instrument stand-in
// (stubs/InstrumentStandIn) at the address in the environment variable FTD2XX_STANDIN
// (host:port). It lists two devices: the instrument at that port and the radio modem at the
// port after it. With the variable unset it finds no device, as the driver does with nothing
// plugged in. Only the members DevicePort calls are here.
using System;
using System.Net.Sockets;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE = 1,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_IO_ERROR = 4
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
            public string SerialNumber;
        }

        private static readonly string[] Descriptions = { "Instrument", "Radio modem" };

        private TcpClient client;
        private NetworkStream stream;
        private uint read_timeout = 1000;

        public bool IsOpen
        {
            get { return this.client != null && this.client.Connected; }
        }

        private static bool Address(out string host, out int port)
        {
            host = "";
            port = 0;
            string address = Environment.GetEnvironmentVariable("FTD2XX_STANDIN");
            if (string.IsNullOrEmpty(address) || address.IndexOf(':') < 0)
            {
                return false;
            }
            host = address.Substring(0, address.LastIndexOf(':'));
            return int.TryParse(address.Substring(address.LastIndexOf(':') + 1), out port);
        }

        public FT_STATUS GetNumberOfDevices(ref uint devices)
        {
            string host;
            int port;
            // Counts two devices whenever the environment variable parses, without checking that
            // anything listens; the driver counts the FTDI devices actually attached.
            devices = Address(out host, out port) ? (uint)Descriptions.Length : 0;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] list)
        {
            string host;
            int port;
            if (!Address(out host, out port))
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            for (int i = 0; i < list.Length && i < Descriptions.Length; i++)
            {
                list[i] = new FT_DEVICE_INFO_NODE { Description = Descriptions[i], SerialNumber = "SI" + i };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            string host;
            int port;
            int index = Array.IndexOf(Descriptions, description);
            if (index < 0 || !Address(out host, out port))
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            try
            {
                this.client = new TcpClient();
                this.client.NoDelay = true;
                this.client.Connect(host, port + index);
                this.stream = this.client.GetStream();
                return FT_STATUS.FT_OK;
            }
            catch (SocketException)
            {
                this.client = null;
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
        }

        /// <summary>
        /// The baud rate is ignored and nothing is configured; the driver's SetBaudRate sets the
        /// device's serial rate.
        /// </summary>
        public FT_STATUS SetBaudRate(uint baud_rate)
        {
            return this.IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        /// <summary>
        /// Only the read timeout is kept and the write timeout is ignored, whereas the driver
        /// applies both to the device.
        /// </summary>
        public FT_STATUS SetTimeouts(uint read_timeout, uint write_timeout)
        {
            this.read_timeout = read_timeout;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] data, int count, ref uint written)
        {
            written = 0;
            if (!this.IsOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            try
            {
                this.stream.Write(data, 0, count);
                written = (uint)count;
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        /// <summary>
        /// Reads up to count bytes, waiting at most the read timeout for them; fewer bytes than
        /// asked for means the timeout passed.
        /// </summary>
        public FT_STATUS Read(byte[] data, uint count, ref uint read)
        {
            read = 0;
            if (!this.IsOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            DateTime end = DateTime.Now.AddMilliseconds(this.read_timeout);
            try
            {
                while (read < count)
                {
                    int wait = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (this.client.Available == 0 && (wait <= 0 || !this.client.Client.Poll(wait * 1000, SelectMode.SelectRead)))
                    {
                        break;
                    }
                    int got = this.stream.Read(data, (int)read, (int)(count - read));
                    if (got == 0)
                    {
                        return FT_STATUS.FT_IO_ERROR;
                    }
                    read += (uint)got;
                }
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        public FT_STATUS GetRxBytesAvailable(ref uint available)
        {
            available = this.IsOpen ? (uint)this.client.Available : 0;
            return this.IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS Close()
        {
            if (this.client != null)
            {
                this.client.Close();
                this.client = null;
            }
            return FT_STATUS.FT_OK;
        }
    }
}
