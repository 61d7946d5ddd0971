using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using FTD2XX_NET;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// The open link to the instrument or to the radio modem: an FTDI device ("usb" the
    /// instrument, "radio" the radio modem) or a serial port. Commands travel in frames: 0xAA,
    /// the payload's length (ushort, little-endian), the payload, and the sum of the payload's
    /// bytes modulo 256; a reply comes back framed the same way.
    /// </summary>
    public class DevicePort
    {
        public const string PORT_USB = "usb", PORT_RADIO = "radio";
        private const string DESCRIPTION_INSTRUMENT = "Instrument", DESCRIPTION_RADIO = "Radio modem";
        private const byte FRAME_START = 0xAA;
        private const int XBEE_PACKETS_BEFORE_RESET = 20000;

        public bool StandAloneTestVersion = false;
        public int connected;
        public string opened_port_name = "";
        public int Read_Timeout = 1000;
        public int xbee_tr_packets_from_reset;

        private FTDI ftdi;
        private SerialPort serial;

        /// <summary>
        /// The ports that can be chosen: the FTDI devices found and the serial ports.
        /// </summary>
        public static List<string> Port_Names()
        {
            var names = new List<string>();
            var ftdi = new FTDI();
            uint count = 0;
            ftdi.GetNumberOfDevices(ref count);
            var devices = new FTDI.FT_DEVICE_INFO_NODE[count];
            if (count != 0 && ftdi.GetDeviceList(devices) == FTDI.FT_STATUS.FT_OK)
            {
                if (devices.Any(d => d.Description == DESCRIPTION_INSTRUMENT)) names.Add(PORT_USB);
                if (devices.Any(d => d.Description.ToLower().Contains("radio"))) names.Add(PORT_RADIO);
            }
            names.AddRange(SerialPort.GetPortNames());
            return names;
        }

        /// <summary>
        /// Opens the port of the name (see Port_Names); true when it is open.
        /// </summary>
        public bool Open(string port_name)
        {
            this.Close();
            try
            {
                if (port_name == PORT_USB || port_name == PORT_RADIO)
                {
                    this.ftdi = new FTDI();
                    if (this.ftdi.OpenByDescription(port_name == PORT_USB ? DESCRIPTION_INSTRUMENT : DESCRIPTION_RADIO) != FTDI.FT_STATUS.FT_OK)
                    {
                        this.ftdi = null;
                        return false;
                    }
                    this.ftdi.SetBaudRate(38400);
                }
                else
                {
                    this.serial = new SerialPort(port_name, 38400);
                    this.serial.Open();
                }
            }
            catch (Exception)
            {
                this.serial = null;
                return false;
            }
            this.connected = 1;
            this.opened_port_name = port_name.ToLower();
            return true;
        }

        public void Close()
        {
            if (this.ftdi != null)
            {
                this.ftdi.Close();
                this.ftdi = null;
            }
            if (this.serial != null)
            {
                this.serial.Close();
                this.serial = null;
            }
            this.connected = 0;
            this.opened_port_name = "";
        }

        public void SetBaudRate(int baud_rate)
        {
            if (this.ftdi != null)
            {
                this.ftdi.SetBaudRate((uint)baud_rate);
            }
            if (this.serial != null)
            {
                this.serial.BaudRate = baud_rate;
            }
        }

        private bool Write(byte[] data, int count)
        {
            if (this.connected == 0)
            {
                return false;
            }
            try
            {
                if (this.ftdi != null)
                {
                    uint written = 0;
                    return this.ftdi.Write(data, count, ref written) == FTDI.FT_STATUS.FT_OK && written == count;
                }
                this.serial.Write(data, 0, count);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads up to count bytes into data from index, waiting at most timeout_ms for them;
        /// returns how many came.
        /// </summary>
        private int Read(byte[] data, int index, int count, int timeout_ms)
        {
            if (this.connected == 0 || count <= 0)
            {
                return 0;
            }
            try
            {
                if (this.ftdi != null)
                {
                    byte[] part = new byte[count];
                    uint read = 0;
                    this.ftdi.SetTimeouts((uint)Math.Max(timeout_ms, 1), 1000);
                    this.ftdi.Read(part, (uint)count, ref read);
                    Array.Copy(part, 0, data, index, read);
                    return (int)read;
                }
                int got = 0;
                DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
                while (got < count && DateTime.Now < end)
                {
                    if (this.serial.BytesToRead == 0)
                    {
                        System.Threading.Thread.Sleep(1);
                        continue;
                    }
                    got += this.serial.Read(data, index + got, Math.Min(count - got, this.serial.BytesToRead));
                }
                return got;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sends the first length characters of text.
        /// </summary>
        public bool TransmitString(string text, int length)
        {
            byte[] data = Encoding.ASCII.GetBytes(text.Substring(0, Math.Min(length, text.Length)));
            return this.Write(data, data.Length);
        }

        /// <summary>
        /// Receives bytes up to and including a carriage return, waiting at most timeout_ms;
        /// returns how many came.
        /// </summary>
        public int ReceiveString(byte[] buffer, int timeout_ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
            int count = 0;
            while (count < buffer.Length)
            {
                int wait = (int)(end - DateTime.Now).TotalMilliseconds;
                if (wait <= 0 || this.Read(buffer, count, 1, wait) == 0)
                {
                    break;
                }
                if (buffer[count++] == '\r')
                {
                    break;
                }
            }
            return count;
        }

        /// <summary>
        /// Whatever has come, up to the buffer's size, waiting at most timeout_ms for it.
        /// </summary>
        public int Receive(byte[] buffer, int timeout_ms)
        {
            int available = 0;
            if (this.ftdi != null)
            {
                uint bytes = 0;
                this.ftdi.GetRxBytesAvailable(ref bytes);
                available = (int)bytes;
            }
            else if (this.serial != null)
            {
                available = this.serial.BytesToRead;
            }
            return this.Read(buffer, 0, Math.Min(Math.Max(available, 1), buffer.Length), timeout_ms);
        }

        private bool Send_Frame(byte[] payload, int length)
        {
            byte[] frame = new byte[length + 4];
            frame[0] = FRAME_START;
            frame[1] = (byte)length;
            frame[2] = (byte)(length >> 8);
            Array.Copy(payload, 0, frame, 3, length);
            frame[frame.Length - 1] = (byte)payload.Take(length).Sum(b => b);
            return this.Write(frame, frame.Length);
        }

        /// <summary>
        /// The payload of the next frame that comes within timeout_ms, or null.
        /// </summary>
        private byte[] Receive_Frame(int timeout_ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
            byte[] one = new byte[2];
            do
            {
                int wait = (int)(end - DateTime.Now).TotalMilliseconds;
                if (wait <= 0 || this.Read(one, 0, 1, wait) == 0)
                {
                    return null;
                }
            }
            while (one[0] != FRAME_START);
            if (this.Read(one, 0, 2, Math.Max((int)(end - DateTime.Now).TotalMilliseconds, 1)) != 2)
            {
                return null;
            }
            int length = one[0] | one[1] << 8;
            byte[] payload = new byte[length + 1];
            if (this.Read(payload, 0, length + 1, Math.Max((int)(end - DateTime.Now).TotalMilliseconds, 1)) != length + 1)
            {
                return null;
            }
            if ((byte)payload.Take(length).Sum(b => b) != payload[length])
            {
                return null;
            }
            Array.Resize(ref payload, length);
            return payload;
        }

        /// <summary>
        /// Sends tx_length bytes of tx_buffer as a command and waits timeout_ms for the reply,
        /// trying repeats times in all; the reply goes to rx_buffer (made larger when needed)
        /// and its length to rx_size.
        /// </summary>
        public bool Transmit_Receive_repeated(ref byte[] rx_buffer, ref int rx_size, byte[] tx_buffer, int tx_length, int repeats, int timeout_ms)
        {
            byte[] command = new byte[tx_length];
            Array.Copy(tx_buffer, command, tx_length);
            for (int attempt = 0; attempt < Math.Max(repeats, 1); attempt++)
            {
                byte[] stale = new byte[256];
                while (this.Receive(stale, 0) > 0)
                {
                    // drop what a late reply left
                }
                if (!this.Send_Frame(command, tx_length))
                {
                    return false;
                }
                if (this.opened_port_name == PORT_RADIO)
                {
                    this.xbee_tr_packets_from_reset++;
                }
                byte[] reply = this.Receive_Frame(timeout_ms);
                if (reply != null && reply.Length >= 2)
                {
                    if (rx_buffer.Length < reply.Length)
                    {
                        rx_buffer = new byte[reply.Length];
                    }
                    Array.Copy(reply, rx_buffer, reply.Length);
                    rx_size = reply.Length;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a command that gets no reply.
        /// </summary>
        public bool Transmit_once(byte[] tx_buffer, int tx_length)
        {
            return this.Send_Frame(tx_buffer, tx_length);
        }

        /// <summary>
        /// Resets the radio modem's statistics (its duty cycle count) once
        /// xbee_tr_packets_from_reset packets went out since the last reset: command mode, ATWR,
        /// ATCN. True when done or not due.
        /// </summary>
        public bool XBee_Reset_Duty_Cycle()
        {
            if (this.xbee_tr_packets_from_reset < XBEE_PACKETS_BEFORE_RESET)
            {
                return true;
            }
            byte[] reply = new byte[64];
            System.Threading.Thread.Sleep(1100); // silence before "+++", from the modem's specification
            foreach (string command in new[] { "+++", "ATWR\r", "ATCN\r" })
            {
                if (!this.TransmitString(command, command.Length) || this.ReceiveString(reply, 2000) != 3 || reply[0] != 'O' || reply[1] != 'K')
                {
                    return false;
                }
            }
            this.xbee_tr_packets_from_reset = 0;
            return true;
        }
    }
}
