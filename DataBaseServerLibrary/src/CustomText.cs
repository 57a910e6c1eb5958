/*
 * Dialog showing two multiline instruction text boxes, public so callers can read or set their
 * text; Ok closes it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DataBaseServerLibrary
{
    public partial class CustomText : Form
    {
        public CustomText()
        {
            InitializeComponent();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CustomText_Load(object sender, EventArgs e)
        {
            // Puts each caret at the start with nothing selected, so neither text shows
            // highlighted when the form opens.
            this.tb_CustomerInstruction.Select(0, 0);
            this.tb_PurchaseInstruction.Select(0, 0);
        }
    }
}
