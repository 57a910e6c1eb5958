using System;
using System.Data;
using System.Windows.Forms;

namespace BackOffice
{
    /// <summary>
    /// Shows the credit card details stored with a purchase. A CcPurchaseID of 0 or below (checkout
    /// stores 0) or one without a CC row means no card was given.
    /// </summary>
    public partial class CCDetails : Form
    {
        private DataBaseClient.DataBaseClient c_DbClient;
        private int i_CcPurchaseID;

        public CCDetails(DataBaseClient.DataBaseClient DbClient, int CcPurchaseID)
        {
            c_DbClient = DbClient;
            i_CcPurchaseID = CcPurchaseID;
            InitializeComponent();
        }

        private void CCDetails_Load(object sender, EventArgs e)
        {
            DataRow[] adr_CC = new DataRow[0];
            if (i_CcPurchaseID > 0)
            {
                adr_CC = c_DbClient.CC.Select("CCID = " + i_CcPurchaseID);
            }
            lbl_NoCard.Visible = adr_CC.Length == 0;
            foreach (Control c_Field in this.Controls)
            {
                // Value labels carry their CC column name in Tag
                if (c_Field.Tag is string)
                {
                    if (adr_CC.Length == 0)
                    {
                        c_Field.Text = "";
                    }
                    else if (adr_CC[0][(string)c_Field.Tag] is bool)
                    {
                        c_Field.Text = (bool)adr_CC[0][(string)c_Field.Tag] ? "Yes" : "No";
                    }
                    else
                    {
                        c_Field.Text = adr_CC[0][(string)c_Field.Tag].ToString();
                    }
                }
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
