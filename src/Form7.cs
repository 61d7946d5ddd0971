/*
 * Collects the inputs of a full-wave measurement in a dialog and, once they pass its checks, hands
 * them back in public fields. The caller sets filePath and may set methodFileName before showing
 * it. Form7_Load prefills the method box, and the browse button can replace it. button_OK_Click
 * validates, then fills dataFileName, methodFileName and header and closes with OK.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ARESII_Data_Transfer
{
    /// <summary>
    /// The inputs of a full-wave measurement: its data file, its method file and its header.
    /// </summary>
    public partial class Form7 : Form
    {
        public const string FULL_WAVE_EXTENSION = "fwd";

        public string methodFileName;
        public string filePath;
        public string dataFileName;
        public FWDataHeader header;
        private DevicePort io_port;

        public Form7(DevicePort io_port)
        {
            InitializeComponent();
            this.io_port = io_port;
        }

        private void Form7_Load(object sender, EventArgs e)
        {
            // A caller that never set methodFileName gets an empty box rather than null text.
            this.textBox_method.Text = this.methodFileName ?? "";
        }

        private void button_method_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = this.filePath;
            dialog.Title = "Select the method file";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox_method.Text = dialog.FileName;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            ushort potential, sample_rate;
            if (this.textBox_file.Text.Trim() == "")
            {
                MessageBox.Show("Enter the name of the data file.");
                return;
            }
            if (!File.Exists(this.textBox_method.Text))
            {
                MessageBox.Show("Select an existing method file.");
                return;
            }
            // Both numbers must fit a ushort (0 to 65535), so negatives, decimals and blanks fail;
            // a sample rate of 0 is refused, while a potential of 0 passes.
            if (!ushort.TryParse(this.textBox_potential.Text, out potential) || !ushort.TryParse(this.textBox_sample_rate.Text, out sample_rate) || sample_rate == 0)
            {
                MessageBox.Show("Enter the minimal potential [mV] and the sample rate [Hz] as whole numbers.");
                return;
            }
            string name = this.textBox_file.Text.Trim();
            // An extension is added only when the name has none: "line7" becomes "line7.fwd",
            // while "line7.dat" is kept as typed.
            if (Path.GetExtension(name) == "")
            {
                name += "." + FULL_WAVE_EXTENSION;
            }
            this.dataFileName = this.filePath + "\\" + name;
            this.methodFileName = this.textBox_method.Text;
            // The header keeps only the method file's bare name; backslashes become slashes first,
            // so the folder part is dropped even where only '/' counts as a separator.
            this.header = new FWDataHeader
            {
                FileName = name,
                Locality = this.textBox_locality.Text,
                Operator = this.textBox_operator.Text,
                Note = this.textBox_note.Text,
                MethodFileName = Path.GetFileName(this.methodFileName.Replace('\\', '/')),
                Potential = potential,
                SampleRate = sample_rate
            };
            // The public fields are filled only on this path, so callers should read them only
            // after ShowDialog returned OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
