using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BackOffice
{
    /// <summary>
    /// Marks ordered products as collected by the customer. The user handing them out is chosen
    /// (with the password when RequirePasswordOnUpdates is set), and the server stamps that user
    /// and the time on every order row of the products.
    /// </summary>
    public partial class CollectingProducts : Form
    {
        private DataBaseClient.DataBaseClient c_DbClient;
        private int[] ai_OrderIDs;
        private bool b_ToggleMode;

        public CollectingProducts(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            InitializeComponent();
        }

        /// <summary>
        /// ToggleMode true flips the collected state of the given orders, false marks them all
        /// collected. An empty list returns at once.
        /// </summary>
        public void ShowForm(int[] OrderIDs, bool ToggleMode)
        {
            if (OrderIDs.Length == 0)
            {
                return;
            }
            ai_OrderIDs = OrderIDs;
            b_ToggleMode = ToggleMode;
            if (ToggleMode)
            {
                lbl_Info.Text = "Toggle the collected state of the selected product.";
                btn_OK.Text = "Toggle collected";
            }
            else
            {
                lbl_Info.Text = "Mark all " + OrderIDs.Length + " products of the customer as collected.";
                btn_OK.Text = "Mark collected";
            }
            tb_Password.Text = "";
            UserCheck.LoadUserData(c_DbClient, cb_Username, tb_Password, lbl_Password, btn_OK);
            ShowDialog();
        }

        private void cb_Username_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserCheck.CheckAndEnableOkButton(cb_Username, tb_Password, btn_OK);
        }

        private void tb_Password_TextChanged(object sender, EventArgs e)
        {
            UserCheck.CheckAndEnableOkButton(cb_Username, tb_Password, btn_OK);
        }

        /// <summary>
        /// The grid passes one order row per product. A multi-photo product has a row per photo,
        /// all sharing its MultiProductID, so every row of the product is included.
        /// </summary>
        private int[] ProductOrderIDs(int[] OrderIDs)
        {
            DataTable dt_Orders = c_DbClient.Orders;
            List<int> li_OrderIDs = new List<int>();
            foreach (int OrderID in OrderIDs)
            {
                DataRow[] adr_Order = dt_Orders.Select("OrderID = " + OrderID);
                if (adr_Order.Length > 0 && adr_Order[0]["MultiProductID"] != DBNull.Value)
                {
                    foreach (DataRow dr in dt_Orders.Select("MultiProductID = " + adr_Order[0]["MultiProductID"]))
                    {
                        if (!li_OrderIDs.Contains((int)dr["OrderID"]))
                        {
                            li_OrderIDs.Add((int)dr["OrderID"]);
                        }
                    }
                }
                else if (!li_OrderIDs.Contains(OrderID))
                {
                    li_OrderIDs.Add(OrderID);
                }
            }
            return li_OrderIDs.ToArray();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string s_Username = "";
            DataRowView drv_Username = (DataRowView)cb_Username.SelectedItem;
            if (drv_Username != null)
            {
                s_Username = drv_Username["TMUserName"].ToString();
            }
            c_DbClient.ToggleCollected(ProductOrderIDs(ai_OrderIDs), b_ToggleMode, s_Username);
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
