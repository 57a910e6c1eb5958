/*
 * Shows company info and sales settings from the first row of two tables held by the database
 * client, and sends the edited values back in three arrays. The static name arrays drive both the
 * layout and the data. InitializeComponent builds one text box per company column and one check
 * box per flag, and Load and Ok walk the same arrays by index. So each name array, its label array
 * and its control array must stay the same length and order. Ok checks the numeric fields and
 * saves only when all of them pass; Cancel saves nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SoldaRa;
using ValidationControls;

namespace FenveDor
{
    /// <summary>
    /// Edits the project's company info and sales settings: the customer fields that are required,
    /// tax rates and tax style, shipping, currency, invoice start number and receipt templates.
    /// Ok saves them all on the server with UpdateSalesSettings.
    /// </summary>
    public class SalesSettings : Form
    {
        private DataBaseClient.DataBaseClient c_DbClient;
        private ValidationMethods c_ValidationMethods = new ValidationMethods();

        // Column names in the order UpdateSalesSettings takes them.
        private static string[] as_CompanyInfo = { "CompanyName", "CompanyStreetAddress", "CompanyCity", "CompanyZipCode", "CompanyRegion",
            "CompanyPhone", "CompanyFax", "CompanyEmail", "CompanyWebSite", "CompanyTaxNumber", "CompanyFreeText1", "CompanyFreeText2", "CompanyFreeText3" };
        /// <summary>
        /// These labels pair by index with as_CompanyInfo, 13 entries each.
        /// </summary>
        private static string[] as_CompanyInfoText = { "Name", "Street address", "City", "Zip code", "Region",
            "Phone", "Fax", "Email", "Web site", "Tax number", "Free text 1", "Free text 2", "Free text 3" };
        /// <summary>
        /// The flags are read and sent in this order, and as_FlagsText must match it entry for
        /// entry, 12 each.
        /// </summary>
        private static string[] as_Flags = { "LastNameRequired", "StreetAddressRequired", "CityRequired", "PostCodeRequired", "RegionRequired",
            "PhoneRequired", "MobilePhoneRequired", "EmailRequired", "EmailListOption", "UsStyleTax", "ValidateEmail", "FirstNameRequired" };
        private static string[] as_FlagsText = { "Last name required", "Street address required", "City required", "Post code required", "Region required",
            "Phone required", "Mobile phone required", "Email required", "Offer email list", "US style tax (added to prices)", "Validate email", "First name required" };
        private static string[] as_Values = { "ProductTaxRate", "ShippingTaxRate", "ShippingCost", "PrintShipOptionID", "CurrencyDenomination",
            "InvoiceStartNo", "AutoPrintInvoice", "EmailRegularExpr", "SmallestChange", "AutoReceiptTemplate", "ManualReceiptTemplate" };

        /// <summary>
        /// The arrays are sized from the name arrays at construction; InitializeComponent fills
        /// each slot.
        /// </summary>
        private TextBox[] tb_CompanyInfo = new TextBox[as_CompanyInfo.Length];
        private CheckBox[] chk_Flags = new CheckBox[as_Flags.Length];
        private GroupBox gb_CompanyInfo;
        private GroupBox gb_Customer;
        private GroupBox gb_Sales;
        private TextBox tb_ProductTaxRate;
        private TextBox tb_ShippingTaxRate;
        private TextBox tb_ShippingCost;
        private ComboBox cb_PrintShipOptionID;
        private TextBox tb_CurrencyDenomination;
        private TextBox tb_InvoiceStartNo;
        private CheckBox chk_AutoPrintInvoice;
        private TextBox tb_EmailRegularExpr;
        private TextBox tb_SmallestChange;
        private ComboBox cb_AutoReceiptTemplate;
        private ComboBox cb_ManualReceiptTemplate;
        private Button btn_Ok;
        private Button btn_Cancel;

        public SalesSettings(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            InitializeComponent();
        }

        private void SalesSettings_Load(object sender, EventArgs e)
        {
            // Each table must hold at least one row, and only the first is read.
            DataRow r_Company = c_DbClient.CompanyInfo.Rows[0];
            DataRow r_Sales = c_DbClient.SalesSettings.Rows[0];

            for (int i = 0; i < as_CompanyInfo.Length; i++)
                tb_CompanyInfo[i].Text = r_Company[as_CompanyInfo[i]].ToString();
            for (int i = 0; i < as_Flags.Length; i++)
                chk_Flags[i].Checked = r_Sales[as_Flags[i]] != DBNull.Value && Convert.ToBoolean(r_Sales[as_Flags[i]]);

            // ToString on DBNull gives an empty box.
            tb_ProductTaxRate.Text = r_Sales["ProductTaxRate"].ToString();
            tb_ShippingTaxRate.Text = r_Sales["ShippingTaxRate"].ToString();
            tb_ShippingCost.Text = r_Sales["ShippingCost"].ToString();
            tb_CurrencyDenomination.Text = r_Sales["CurrencyDenomination"].ToString();
            tb_InvoiceStartNo.Text = r_Sales["InvoiceStartNo"].ToString();
            chk_AutoPrintInvoice.Checked = r_Sales["AutoPrintInvoice"] != DBNull.Value && Convert.ToBoolean(r_Sales["AutoPrintInvoice"]);
            tb_EmailRegularExpr.Text = r_Sales["EmailRegularExpr"].ToString();
            tb_SmallestChange.Text = r_Sales["SmallestChange"].ToString();

            // DataSource is set before SelectedValue because a value can be selected only once the
            // list has items. DisplayMember is the text shown and ValueMember is the ID stored.
            cb_PrintShipOptionID.DataSource = c_DbClient.PrintShipOption;
            cb_PrintShipOptionID.DisplayMember = "PrintShipOptions";
            cb_PrintShipOptionID.ValueMember = "PrintShipOptionID";
            // A null ID leaves whatever item the binding selected.
            if (r_Sales["PrintShipOptionID"] != DBNull.Value)
                cb_PrintShipOptionID.SelectedValue = r_Sales["PrintShipOptionID"];

            // The templates are the .rpt files in the project's receipt folder on the server.
            try
            {
                // If the list cannot be fetched, the exception is swallowed and both boxes stay
                // empty, but the stored names are still set below.
                string[] as_Templates = c_DbClient.ReceiptTemplateList();
                cb_AutoReceiptTemplate.Items.AddRange(as_Templates);
                cb_ManualReceiptTemplate.Items.AddRange(as_Templates);
            }
            catch (Exception)
            {
            }
            // The text is set after the lists are filled, so a stored name that is in the list
            // gets selected. The boxes stay editable, so a name that is not in the list still
            // shows.
            cb_AutoReceiptTemplate.Text = r_Sales["AutoReceiptTemplate"].ToString();
            cb_ManualReceiptTemplate.Text = r_Sales["ManualReceiptTemplate"].ToString();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string s_Message = "";
            // Each failed check adds one line, so every error appears in a single message and
            // nothing is saved. Currency, email expression and templates are not checked.
            if (!c_ValidationMethods.isNumeric(tb_ProductTaxRate.Text, NumberStyles.Number))
                s_Message += "Product tax rate must be a number.\r\n";
            if (!c_ValidationMethods.isNumeric(tb_ShippingTaxRate.Text, NumberStyles.Number))
                s_Message += "Shipping tax rate must be a number.\r\n";
            if (!c_ValidationMethods.isNumeric(tb_ShippingCost.Text, NumberStyles.Number))
                s_Message += "Shipping cost must be a number.\r\n";
            if (!c_ValidationMethods.isNumeric(tb_SmallestChange.Text, NumberStyles.Number))
                s_Message += "Smallest change must be a number.\r\n";
            // The start number uses NumberStyles.Integer, which is narrower than the Number style
            // used for the amounts above.
            if (!c_ValidationMethods.isNumeric(tb_InvoiceStartNo.Text, NumberStyles.Integer))
                s_Message += "Invoice start number must be an integer.\r\n";
            if (s_Message != "")
            {
                TMessageBox tmb_Main = new TMessageBox();
                tmb_Main.Show(s_Message, "Error in sales settings", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }

            // Values are collected by index from the same arrays that built the controls, so the
            // positions follow the column order.
            string[] CompanyInfo = new string[as_CompanyInfo.Length];
            for (int i = 0; i < as_CompanyInfo.Length; i++)
                CompanyInfo[i] = tb_CompanyInfo[i].Text;
            bool[] b_SalesSettings = new bool[as_Flags.Length];
            for (int i = 0; i < as_Flags.Length; i++)
                b_SalesSettings[i] = chk_Flags[i].Checked;
            // These values are in the same order as as_Values. Convert.ToString turns a null
            // selection into an empty string, and the check box is sent as True or False.
            string[] SalesSettingValues = { tb_ProductTaxRate.Text, tb_ShippingTaxRate.Text, tb_ShippingCost.Text,
                Convert.ToString(cb_PrintShipOptionID.SelectedValue), tb_CurrencyDenomination.Text, tb_InvoiceStartNo.Text,
                chk_AutoPrintInvoice.Checked.ToString(), tb_EmailRegularExpr.Text, tb_SmallestChange.Text,
                cb_AutoReceiptTemplate.Text, cb_ManualReceiptTemplate.Text };

            // This is the only place the settings are saved; the form closes with OK after the
            // call returns.
            c_DbClient.UpdateSalesSettings(CompanyInfo, b_SalesSettings, SalesSettingValues);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A label and a box at the given row of a group box.
        /// </summary>
        private T AddField<T>(GroupBox Group, T Field, string Name, string Text, int Row, int Width) where T : Control
        {
            // Rows are 26 pixels apart, and each label sits 3 pixels below its box's top. For
            // example, row 2 puts the label at y 74 and the box at x 110, y 71.
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(6, 22 + Row * 26);
            lbl.Text = Text;
            Field.Name = Name;
            Field.Location = new Point(110, 19 + Row * 26);
            Field.Size = new Size(Width, 20);
            Field.BackColor = Color.FromArgb(224, 224, 224);
            Field.ForeColor = Color.FromArgb(64, 64, 64);
            Group.Controls.Add(lbl);
            Group.Controls.Add(Field);
            return Field;
        }

        /// <summary>
        /// The controls are built in code here and must exist before Load fills them. The
        /// auto-print check box takes row 10, below the ten fields in rows 0 to 9.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_CompanyInfo = new GroupBox();
            this.gb_Customer = new GroupBox();
            this.gb_Sales = new GroupBox();
            this.btn_Ok = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // gb_CompanyInfo
            // 
            this.gb_CompanyInfo.ForeColor = Color.Silver;
            this.gb_CompanyInfo.Location = new Point(12, 12);
            this.gb_CompanyInfo.Name = "gb_CompanyInfo";
            this.gb_CompanyInfo.Size = new Size(300, 370);
            this.gb_CompanyInfo.Text = "Company info";
            for (int i = 0; i < as_CompanyInfo.Length; i++)
                tb_CompanyInfo[i] = AddField(gb_CompanyInfo, new TextBox(), "tb_" + as_CompanyInfo[i], as_CompanyInfoText[i], i, 180);
            // 
            // gb_Customer
            // 
            this.gb_Customer.ForeColor = Color.Silver;
            this.gb_Customer.Location = new Point(318, 12);
            this.gb_Customer.Name = "gb_Customer";
            this.gb_Customer.Size = new Size(220, 370);
            this.gb_Customer.Text = "Customer information";
            for (int i = 0; i < as_Flags.Length; i++)
            {
                chk_Flags[i] = new CheckBox();
                chk_Flags[i].AutoSize = true;
                chk_Flags[i].Location = new Point(8, 22 + i * 26);
                chk_Flags[i].Name = "chk_" + as_Flags[i];
                chk_Flags[i].Text = as_FlagsText[i];
                this.gb_Customer.Controls.Add(chk_Flags[i]);
            }
            // 
            // gb_Sales
            // 
            this.gb_Sales.ForeColor = Color.Silver;
            this.gb_Sales.Location = new Point(544, 12);
            this.gb_Sales.Name = "gb_Sales";
            this.gb_Sales.Size = new Size(320, 370);
            this.gb_Sales.Text = "Sales";
            this.tb_ProductTaxRate = AddField(gb_Sales, new TextBox(), "tb_ProductTaxRate", "Product tax (%)", 0, 80);
            this.tb_ShippingTaxRate = AddField(gb_Sales, new TextBox(), "tb_ShippingTaxRate", "Shipping tax (%)", 1, 80);
            this.tb_ShippingCost = AddField(gb_Sales, new TextBox(), "tb_ShippingCost", "Shipping cost", 2, 80);
            this.cb_PrintShipOptionID = AddField(gb_Sales, new ComboBox(), "cb_PrintShipOptionID", "Print / ship", 3, 200);
            this.cb_PrintShipOptionID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tb_CurrencyDenomination = AddField(gb_Sales, new TextBox(), "tb_CurrencyDenomination", "Currency", 4, 80);
            this.tb_InvoiceStartNo = AddField(gb_Sales, new TextBox(), "tb_InvoiceStartNo", "Invoice start no.", 5, 80);
            this.tb_SmallestChange = AddField(gb_Sales, new TextBox(), "tb_SmallestChange", "Smallest change", 6, 80);
            this.tb_EmailRegularExpr = AddField(gb_Sales, new TextBox(), "tb_EmailRegularExpr", "Email expression", 7, 200);
            this.cb_AutoReceiptTemplate = AddField(gb_Sales, new ComboBox(), "cb_AutoReceiptTemplate", "Auto receipt", 8, 200);
            this.cb_ManualReceiptTemplate = AddField(gb_Sales, new ComboBox(), "cb_ManualReceiptTemplate", "Manual receipt", 9, 200);
            this.chk_AutoPrintInvoice = new CheckBox();
            this.chk_AutoPrintInvoice.AutoSize = true;
            this.chk_AutoPrintInvoice.Location = new Point(8, 22 + 10 * 26);
            this.chk_AutoPrintInvoice.Name = "chk_AutoPrintInvoice";
            this.chk_AutoPrintInvoice.Text = "Print receipt automatically";
            this.gb_Sales.Controls.Add(this.chk_AutoPrintInvoice);
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Location = new Point(688, 390);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(85, 34);
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel.Location = new Point(779, 390);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(85, 34);
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // SalesSettings
            // 
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ForeColor = Color.Silver;
            this.ClientSize = new Size(876, 436);
            this.Controls.Add(this.gb_CompanyInfo);
            this.Controls.Add(this.gb_Customer);
            this.Controls.Add(this.gb_Sales);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SalesSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sales Settings";
            this.Load += new EventHandler(this.SalesSettings_Load);
            this.ResumeLayout(false);
        }
    }
}
