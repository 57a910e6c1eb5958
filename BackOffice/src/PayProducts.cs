/*
 * Shows and records a payment for one customer. ShowForm must be the entry point: it stores the
 * customer, tax style and product sum, builds a PaymentCalculation with the customer ID, fills the
 * editable fields and opens the form modally, and Load runs during that call. Leaving the
 * Discount, Other or Shipping field recalculates the costs through the overload without the
 * customer ID and refreshes every figure. Pay recalculates once more from the fields, then adds or
 * updates the customer's Payments row and logs any nonzero received amount, all under one
 * timestamp.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Interfaces;
using PaymentCalculations;
using ValidationControls;

namespace BackOffice
{
    /// <summary>
    /// Takes a payment for a customer's order. Discount (percent), Other and Shipping can be
    /// changed; the totals, taxes, earlier payments and balance come from PaymentCalculation. The
    /// customer's Payments row is added or updated, and the received amount goes to the PaymentLog.
    /// </summary>
    public partial class PayProducts : Form
    {
        private DataBaseClient.DataBaseClient c_DbClient;
        /// <summary>
        /// Null until ShowForm creates it, and UpdateFigures and the Pay handler both dereference
        /// it.
        /// </summary>
        private PaymentCalculation c_PayCalc;
        private ValidationMethods c_ValidationMethods = new ValidationMethods();

        /// <summary>
        /// These three keep ShowForm's arguments so that every later SetOrderCosts call can pass
        /// them again. The product sum is shown only in a label and cannot be edited.
        /// </summary>
        private int i_CustomerID;
        private bool b_UsStyleTax;
        private decimal d_ProductSum;

        public PayProducts(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the payment for the customer with the given costs, as SetOrderCosts found them.
        /// </summary>
        public void ShowForm(int CustomerID, bool UsStyleTax, decimal ProductSum, decimal Discount, decimal Other, decimal Shipping)
        {
            i_CustomerID = CustomerID;
            b_UsStyleTax = UsStyleTax;
            d_ProductSum = ProductSum;
            c_PayCalc = new PaymentCalculation(c_DbClient);
            // Only this first call gets the customer ID; every later recalculation uses the
            // overload without it.
            c_PayCalc.SetOrderCosts(CustomerID, UsStyleTax, ProductSum, Discount, Other, Shipping);

            // N2 adds group separators, for example 1234.5 shows as "1,234.50" under an en-US
            // culture. FieldValue checks the text with NumberStyles.Number, which allows those
            // separators.
            lbl_ProductSum.Text = ProductSum.ToString("N2");
            tb_Discount.Text = Discount.ToString("N2");
            tb_Other.Text = Other.ToString("N2");
            tb_Shipping.Text = Shipping.ToString("N2");
            // Runs before ShowDialog, so the totals and balance are already filled in when the
            // form appears.
            UpdateFigures();
            // Blocks until Close is called by Pay or Cancel; the Load handler runs inside this
            // call.
            ShowDialog();
        }

        private void PayProducts_Load(object sender, EventArgs e)
        {
            // Lists the enum names in declaration order and leaves out UNDEFINED, so index 0 is
            // the first real method.
            foreach (string s_PaymentMethod in Enum.GetNames(typeof(PAYMENTMETHOD)))
            {
                if (s_PaymentMethod != PAYMENTMETHOD.UNDEFINED.ToString())
                {
                    cb_PaymentType.Items.Add(s_PaymentMethod);
                }
            }
            // An earlier payment of the customer preselects its payment type
            DataRow[] adr_Payment = c_DbClient.Payments.Select("CustomerID = " + i_CustomerID);
            // A stored type that is no longer among the listed names falls back to the first
            // entry, as does a customer with no earlier payment.
            if (adr_Payment.Length > 0 && cb_PaymentType.Items.Contains(adr_Payment[0]["PaymentType"].ToString()))
            {
                cb_PaymentType.SelectedItem = adr_Payment[0]["PaymentType"].ToString();
            }
            else
            {
                cb_PaymentType.SelectedIndex = 0;
            }
            UserCheck.LoadUserData(c_DbClient, cb_Username, tb_Password, lbl_Password, btn_Pay);
        }

        private void cb_Username_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserCheck.CheckAndEnableOkButton(cb_Username, tb_Password, btn_Pay);
        }

        private void tb_Password_TextChanged(object sender, EventArgs e)
        {
            UserCheck.CheckAndEnableOkButton(cb_Username, tb_Password, btn_Pay);
        }

        /// <summary>
        /// A field that is not a number counts as 0, as in PaymentCalculation.
        /// </summary>
        private decimal FieldValue(TextBox tb_Field)
        {
            // If the text is not a number it is replaced by "0.00" in the box itself, so "abc"
            // becomes 0 and the user sees the reset. Convert.ToDecimal parses with the current
            // culture.
            if (c_ValidationMethods.isNumeric(tb_Field.Text, NumberStyles.Number))
            {
                return Convert.ToDecimal(tb_Field.Text);
            }
            tb_Field.Text = "0.00";
            return 0;
        }

        /// <summary>
        /// Recalculates from the edited fields. The received amount is set to the new balance.
        /// </summary>
        private void UpdateFigures()
        {
            // Reading each field through FieldValue also resets any invalid text in it before the
            // figures are shown.
            c_PayCalc.SetOrderCosts(b_UsStyleTax, d_ProductSum, FieldValue(tb_Discount), FieldValue(tb_Other), FieldValue(tb_Shipping));
            lbl_ProductTotal.Text = c_PayCalc.ProductTotal.ToString("N2");
            lbl_ProductTax.Text = c_PayCalc.ProductTax.ToString("N2");
            lbl_ShippingTax.Text = c_PayCalc.ShippingTax.ToString("N2");
            lbl_Total.Text = c_PayCalc.Total.ToString("N2");
            lbl_Paid.Text = c_PayCalc.PreviousPaid.ToString("N2");
            lbl_Balance.Text = c_PayCalc.Balance.ToString("N2");
            // Overwrites any amount already typed into Received each time Discount, Other or
            // Shipping is left.
            tb_Received.Text = c_PayCalc.Balance.ToString("N2");
        }

        private void tb_Discount_Leave(object sender, EventArgs e)
        {
            UpdateFigures();
        }

        private void tb_Other_Leave(object sender, EventArgs e)
        {
            UpdateFigures();
        }

        private void tb_Shipping_Leave(object sender, EventArgs e)
        {
            UpdateFigures();
        }

        private void tb_Received_Leave(object sender, EventArgs e)
        {
            // Only resets invalid text; the value is discarded and nothing is recalculated.
            FieldValue(tb_Received);
        }

        /// <summary>
        /// Stores the costs in the customer's Payments row (added on the first payment, updated
        /// after that) and logs the received amount.
        /// </summary>
        private void btn_Pay_Click(object sender, EventArgs e)
        {
            // The fields are read as they stand when Pay is clicked. SetOrderCosts is called
            // directly rather than through UpdateFigures, so the typed received amount is not
            // replaced by the balance.
            decimal d_Received = FieldValue(tb_Received);
            c_PayCalc.SetOrderCosts(b_UsStyleTax, d_ProductSum, FieldValue(tb_Discount), FieldValue(tb_Other), FieldValue(tb_Shipping));

            string s_Username = "";
            // When no user is selected, SelectedItem is null and the receiver is stored as an
            // empty string.
            DataRowView drv_Username = (DataRowView)cb_Username.SelectedItem;
            if (drv_Username != null)
            {
                s_Username = drv_Username["TMUserName"].ToString();
            }
            string s_PaymentType = cb_PaymentType.Text;
            // One tick value serves as UpdateDate, PaymentDate and PayDate, so the payment and its
            // log entry carry the same instant.
            long l_Now = DateTime.Now.Ticks;

            if (c_DbClient.Payments.Select("CustomerID = " + i_CustomerID).Length == 0)
            {
                DataRow dr_Payment = c_DbClient.Payments.NewRow();
                dr_Payment["CustomerID"] = i_CustomerID;
                dr_Payment["ShippingCost"] = c_PayCalc.Shipping;
                dr_Payment["Discount"] = c_PayCalc.Discount;
                dr_Payment["OtherCost"] = c_PayCalc.Other;
                dr_Payment["UpdateDate"] = l_Now;
                dr_Payment["PaymentType"] = s_PaymentType;
                dr_Payment["PaymentDate"] = l_Now;
                dr_Payment["PaymentReceiver"] = s_Username;
                dr_Payment["ProductTotal"] = c_PayCalc.ProductTotal;
                dr_Payment["ProductTax"] = c_PayCalc.ProductTax;
                dr_Payment["ShippingTax"] = c_PayCalc.ShippingTax;
                dr_Payment["GrandTotal"] = c_PayCalc.Total;
                c_DbClient.AddPayment(dr_Payment);
            }
            else
            {
                // The arguments are positional and must follow UpdatePayment's parameter order;
                // l_Now appears twice, filling the same two dates the new row sets.
                c_DbClient.UpdatePayment(i_CustomerID, c_PayCalc.Discount, c_PayCalc.Other, l_Now, s_PaymentType, l_Now, s_Username,
                    c_PayCalc.ProductTotal, c_PayCalc.ProductTax, c_PayCalc.Shipping, c_PayCalc.ShippingTax, c_PayCalc.Total);
            }

            // A received amount of 0 writes no log entry, so Pay can update the costs alone; a
            // negative amount is still logged.
            if (d_Received != 0)
            {
                DataRow dr_PaymentLog = c_DbClient.PaymentLog.NewRow();
                dr_PaymentLog["CustomerID"] = i_CustomerID;
                dr_PaymentLog["ReceivedPayment"] = d_Received;
                dr_PaymentLog["ReceivedUsername"] = s_Username;
                dr_PaymentLog["PayDate"] = l_Now;
                c_DbClient.AddPaymentLog(dr_PaymentLog);
            }
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
