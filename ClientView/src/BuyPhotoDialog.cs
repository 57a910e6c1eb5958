/*
 * Shows a purchase dialog whose instruction text comes from the database client and whose label
 * shows the given file name; Start Over closes it.
 */
using System;
using System.Windows.Forms;

using SoldaRa;
using DataBaseClient;

namespace ClientView
{
    public partial class BuyPhotoDialog : Form
    {
        public BuyPhotoDialog(DataBaseClient.DataBaseClient DbClient, string FileName)
        {
            InitializeComponent();
            tb_Instruction.Text = DbClient.ClientViewPurchaseInstruction;
            // Replaces the designer placeholder "Number" with the file name passed in by the
            // caller.
            lbl_PhotoNumber.Text = FileName;
        }

        private void btn_StartOver_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        
    }
}
