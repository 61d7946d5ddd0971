using System;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// The open link to the instrument or to the radio modem.
    /// </summary>
    public class DevicePort
    {
        public bool StandAloneTestVersion = false;
        public int connected;
        public string opened_port_name = "";
        public int Read_Timeout;
        public int xbee_tr_packets_from_reset;

        public bool TransmitString(string text, int length)
        {
            throw new NotImplementedException();
        }

        public int ReceiveString(byte[] buffer, int timeout_ms)
        {
            throw new NotImplementedException();
        }

        public int Receive(byte[] buffer, int count)
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }

        public void SetBaudRate(int baud_rate)
        {
            throw new NotImplementedException();
        }

        public void XBee_Reset_Duty_Cycle()
        {
            throw new NotImplementedException();
        }

        public bool Transmit_Receive_repeated(ref byte[] rx_buffer, ref int rx_size, byte[] tx_buffer, int tx_length, int repeats, int timeout_ms)
        {
            throw new NotImplementedException();
        }

        public bool Transmit_once(byte[] tx_buffer, int tx_length)
        {
            throw new NotImplementedException();
        }
    }
}
