using System;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// Shows a radio modem's MAC address and takes a new one of at most 16 hex digits.
    /// </summary>
    public partial class Form5 : Form
    {
        public string mac_addr;

        public Form5(string address)
        {
            InitializeComponent();
            this.mac_addr = address;
            this.textBox_mac.Text = address;
        }

        private void textBox_mac_KeyPress(object sender, KeyPressEventArgs e)
        {
            // hex digits only; MaxLength keeps it to 16
            if (!Uri.IsHexDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            this.mac_addr = this.textBox_mac.Text.ToUpperInvariant();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
