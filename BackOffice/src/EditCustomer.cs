/*
 * Loads one row of the client's Customer table into the tagged fields of two group boxes and
 * writes the edits back. Load looks up the row by i_CustomerID, fills every field that
 * CustomerFields returns, and then hands the user and password controls to UserCheck. Save looks
 * up the row again, copies its ItemArray, overwrites only the positions of the tagged columns and
 * passes the array to UpdateCustomers. Load must run before Save, because it is what sets
 * dt_Customer, which both CustomerFields and Save read.
 */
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
        /// <summary>
        /// Set in Load and read by CustomerFields and Save, so neither of those can run before the
        /// form has loaded.
        /// </summary>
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
            // The filter is built from an int, so no quoting is needed. If no row matches, the
            // fields keep their designer values and the title stays unchanged, but the user
            // controls are still loaded.
            DataRow[] adr_Customer = dt_Customer.Select("CustomerID = " + i_CustomerID);
            if (adr_Customer.Length > 0)
            {
                this.Text = "Edit customer " + i_CustomerID;
                foreach (Control c_Field in CustomerFields())
                {
                    // A boolean True prints as "True", which matches "true" after lowercasing. A
                    // DBNull prints as an empty string and leaves the box unchecked.
                    if (c_Field is CheckBox)
                    {
                        ((CheckBox)c_Field).Checked = adr_Customer[0][(string)c_Field.Tag].ToString().ToLower() == "true";
                    }
                    else
                    {
                        // A DBNull column shows as an empty text, because DBNull's ToString
                        // returns String.Empty.
                        c_Field.Text = adr_Customer[0][(string)c_Field.Tag].ToString();
                    }
                }
            }
            UserCheck.LoadUserData(c_DbClient, cb_Username, tb_Password, lbl_Password, btn_Save);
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
                    // Only direct children of the two boxes are scanned, so a field nested in a
                    // panel is missed. Labels and other controls whose Tag is not a column name
                    // are skipped.
                    if (c_Field.Tag is string && dt_Customer.Columns.Contains((string)c_Field.Tag))
                    {
                        lc_Fields.Add(c_Field);
                    }
                }
            }
            return lc_Fields.ToArray();
        }

        private void cb_Username_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserCheck.CheckAndEnableOkButton(cb_Username, tb_Password, btn_Save);
        }

        private void tb_Password_TextChanged(object sender, EventArgs e)
        {
            UserCheck.CheckAndEnableOkButton(cb_Username, tb_Password, btn_Save);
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
                // Keeps the stored row's values at their column positions, so every column without
                // a field is passed through unchanged.
                object[] ao_Customer = adr_Customer[0].ItemArray;
                foreach (Control c_Field in CustomerFields())
                {
                    // The index is never -1, because CustomerFields only returns tags that
                    // Contains found.
                    int i_Column = dt_Customer.Columns.IndexOf((string)c_Field.Tag);
                    if (c_Field is CheckBox)
                    {
                        // Check boxes give a bool and all other fields give a string, whatever the
                        // column's type, so UpdateCustomers receives the text as typed.
                        ao_Customer[i_Column] = ((CheckBox)c_Field).Checked;
                    }
                    else
                    {
                        ao_Customer[i_Column] = c_Field.Text;
                    }
                }
                c_DbClient.UpdateCustomers(i_CustomerID, ao_Customer);
            }
            // Closes even when no row was found, so a missing customer closes without saving
            // anything.
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
