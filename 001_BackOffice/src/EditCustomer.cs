using System;
using System.Data;
using System.Windows.Forms;

namespace BackOffice
{
    /// <summary>
    /// Edits a customer's details. Each field carries its Customer column name in Tag; the row is
    /// written back whole through UpdateCustomers, so the other columns (CustomerID, SaleDate,
    /// CcPurchaseID...) keep their values.
    /// </summary>
    public partial class EditCustomer : Form
    {
        private DataBaseClient.DataBaseClient c_DbClient;
        private int i_CustomerID;
        private DataTable dt_Customer;

        public EditCustomer(DataBaseClient.DataBaseClient DbClient, int CustomerID)
        {
            c_DbClient = DbClient;
            i_CustomerID = CustomerID;
            InitializeComponent();
        }

        private void EditCustomer_Load(object sender, EventArgs e)
        {
            dt_Customer = c_DbClient.Customer;
            DataRow[] adr_Customer = dt_Customer.Select("CustomerID = " + i_CustomerID);
            if (adr_Customer.Length > 0)
            {
                this.Text = "Edit customer " + i_CustomerID;
                foreach (Control c_Field in CustomerFields())
                {
                    if (c_Field is CheckBox)
                    {
                        ((CheckBox)c_Field).Checked = adr_Customer[0][(string)c_Field.Tag].ToString().ToLower() == "true";
                    }
                    else
                    {
                        c_Field.Text = adr_Customer[0][(string)c_Field.Tag].ToString();
                    }
                }
            }
            LoadUserData();
        }

        /// <summary>
        /// The fields of both group boxes that name a column of the Customer table.
        /// </summary>
        private Control[] CustomerFields()
        {
            System.Collections.Generic.List<Control> lc_Fields = new System.Collections.Generic.List<Control>();
            foreach (GroupBox gb in new GroupBox[] { gb_Customer, gb_Billing })
            {
                foreach (Control c_Field in gb.Controls)
                {
                    if (c_Field.Tag is string && dt_Customer.Columns.Contains((string)c_Field.Tag))
                    {
                        lc_Fields.Add(c_Field);
                    }
                }
            }
            return lc_Fields.ToArray();
        }

        private void LoadUserData()
        {
            cb_Username.DataSource = c_DbClient.TeamMembers;
            cb_Username.DisplayMember = "TMUserName";

            if (Properties.Settings.Default.LastSelectedUsernameIndex < cb_Username.Items.Count)
            {
                cb_Username.SelectedIndex = Properties.Settings.Default.LastSelectedUsernameIndex;
            }
            tb_Password.Enabled = Properties.Settings.Default.RequirePasswordOnUpdates;
            tb_Password.Visible = Properties.Settings.Default.RequirePasswordOnUpdates;
            lbl_Password.Visible = Properties.Settings.Default.RequirePasswordOnUpdates;
            btn_Save.Enabled = !Properties.Settings.Default.RequirePasswordOnUpdates;
        }

        private void CheckAndEnableOkButton()
        {
            //Check password if UI selected
            DataRowView drv_Username = (DataRowView)cb_Username.SelectedItem;
            if (drv_Username != null)
            {
                string s_Password = drv_Username["TMPassword"].ToString();
                if (s_Password == tb_Password.Text || !Properties.Settings.Default.RequirePasswordOnUpdates)
                {
                    btn_Save.Enabled = true;
                    Properties.Settings.Default.LastSelectedUsernameIndex = cb_Username.SelectedIndex;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    btn_Save.Enabled = false;
                }
            }
        }

        private void cb_Username_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAndEnableOkButton();
        }

        private void tb_Password_TextChanged(object sender, EventArgs e)
        {
            CheckAndEnableOkButton();
        }

        /// <summary>
        /// Starts from the stored row in the server's column order and replaces only the edited
        /// columns.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            DataRow[] adr_Customer = dt_Customer.Select("CustomerID = " + i_CustomerID);
            if (adr_Customer.Length > 0)
            {
                object[] ao_Customer = adr_Customer[0].ItemArray;
                foreach (Control c_Field in CustomerFields())
                {
                    int i_Column = dt_Customer.Columns.IndexOf((string)c_Field.Tag);
                    if (c_Field is CheckBox)
                    {
                        ao_Customer[i_Column] = ((CheckBox)c_Field).Checked;
                    }
                    else
                    {
                        ao_Customer[i_Column] = c_Field.Text;
                    }
                }
                c_DbClient.UpdateCustomers(i_CustomerID, ao_Customer);
            }
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
