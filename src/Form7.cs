using System;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    public partial class Form7 : Form
    {
        public string methodFileName;
        public string filePath;
        public string dataFileName;

        public Form7(DevicePort io_port)
        {
            throw new NotImplementedException();
        }
    }
}
