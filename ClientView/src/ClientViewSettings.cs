/*
 * Settings dialog that loads the virtual-keyboard flag and category font size from the
 * application's Settings.Default into its controls, then writes both back, saves and closes when
 * Ok is clicked.
 */
using System;
using System.Windows.Forms;

namespace ClientView
{
    public partial class ClientViewSettings : Form
    {
        public ClientViewSettings()
        {
            InitializeComponent();
        }

        private void ClientViewSettings_Load(object sender, EventArgs e)
        {
            chk_UseVirtualKeyboard.Checked = ClientView.Properties.Settings.Default.VirtualKeyboard;
            // The NumericUpDown has no Minimum or Maximum set, so it keeps 0 to 100; a stored size
            // outside that range throws here.
            nud_CategoryFontSize.Value = ClientView.Properties.Settings.Default.CategoryFontSize;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            ClientView.Properties.Settings.Default.VirtualKeyboard = chk_UseVirtualKeyboard.Checked;
            ClientView.Properties.Settings.Default.CategoryFontSize = nud_CategoryFontSize.Value;
            // Save persists the values, so the next Load shows what was chosen here.
            ClientView.Properties.Settings.Default.Save();
            this.Close();
        }
        
        
    }
}
