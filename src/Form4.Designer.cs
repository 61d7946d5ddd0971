using System;

namespace ARESII_Data_Transfer {
    partial class Form4 {

        private void InitializeComponent()
        {
            throw new NotImplementedException();
        }

        public bool ADC_Calibration()
        {
            //ADC_Calibration
            if (io_port.StandAloneTestVersion){return true;}

            //Variables
            Byte[] byteDatabuff = new Byte[64];

            //If there is an error actually return with false
            byteDatabuff[0] = 0x14;//ADC calibration
            byteDatabuff[1] = 0x01;//Number of tries - always one
            int intReqSize = 2;
            if ((!io_port.Transmit_Receive_repeated(ref byteDatabuff, ref intReqSize, byteDatabuff, 2,2,2250)) || byteDatabuff[0] != 0x14) { Error_Handler("The ARES II connection failed (#26)"); return false; }
            if (Error_Check(byteDatabuff[1])) { return false; }

            return true;
        }

    }
}
