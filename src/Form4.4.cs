using System;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    public partial class Form4 : Form
    {
        private void Redraw_page()
        {
            throw new NotImplementedException();
        }

        private void Display_Meas_Results()
        {
            throw new NotImplementedException();
        }

        private void Display_Meas_Results(ushort array)
        {
            throw new NotImplementedException();
        }

        private void FindMeasPoints(ref uint offset, out uint next_offset, int max_count, out ushort measured_arrays)
        {
            throw new NotImplementedException();
        }

        private void Close_this_Form()
        {
            throw new NotImplementedException();
        }

        private void Error_Handler(string message)
        {
            throw new NotImplementedException();
        }

        private bool Error_Check(byte error_code)
        {
            throw new NotImplementedException();
        }

        private bool GetStatus()
        {
            throw new NotImplementedException();
        }

        private void MC_Roll_Increase_Pos()
        {
            throw new NotImplementedException();
        }

        private bool Save_Data_File()
        {
            throw new NotImplementedException();
        }

        private bool Switch_electrodes_for_res_test(ushort[] electrodes, byte[] states)
        {
            throw new NotImplementedException();
        }
    }
}
