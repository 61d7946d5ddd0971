using System;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    public partial class Form5 : Form
    {
        public string mac_addr;

        public Form5(string address)
        {
            throw new NotImplementedException();
        }
    }
}
