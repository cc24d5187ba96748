using System.Windows.Forms;

namespace ScrollingBoxTest
{
    /// <summary>
    /// Edits the settings; Form1's bindings show each change at once, and closing saves them for the next start.
    /// </summary>
    public partial class frmsettings : Form
    {
        public frmsettings()
        {
            InitializeComponent();
        }

        private void frmsettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.Save();
        }
    }
}
