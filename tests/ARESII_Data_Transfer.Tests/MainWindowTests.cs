/*
 * Opens the main window (Form1) directly, pumps pending messages once, and checks the window title
 * and the texts of the four top menu items, with access-key ampersands removed.
 */
using System.Linq;
using System.Windows.Forms;
using ARESII_Data_Transfer;
using Xunit;

namespace ARESII_Data_Transfer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithItsMenus()
        {
            using (var form = new Form1())
            {
                form.Show();
                Application.DoEvents();
                // The menu strip is looked for among the form's controls and their direct
                // children; Single fails if there is none or more than one.
                var menu = form.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.OfType<Control>())).OfType<MenuStrip>().Single();
                Assert.Equal(new[] { "File", "Firmware Upgr.", "Options", "Radio control" }, menu.Items.OfType<ToolStripMenuItem>().Select(i => i.Text.Replace("&", "")).ToArray());
                Assert.Equal("ARES II Control Interface v1.7", form.Text);
                form.Close();
            }
        }
    }
}
