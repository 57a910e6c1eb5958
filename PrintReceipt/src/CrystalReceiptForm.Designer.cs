using CrystalDecisions.Shared;
namespace PrintReceipt
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using MultiProduct;

    public class CrystalReceiptForm : Form
    {
        // Instance
        private IContainer components;

        // Fields
        private DataSet ds_Receipt = new DataSet();
        private ReceiptDataSet ds_ReceiptData = new ReceiptDataSet();
        private CrystalReportViewer crystal_ReceiptViewer;
        private int i_CustomerID;
        private DataTable dt_CompanyInfo;
        private DataTable dt_Customer;
        private DataTable dt_Orders;
        private DataTable dt_ProductOption;
        private DataTable dt_Images;
        private DataTable dt_Categories;
        private Image[] aimg_OrderImages;
        private int i_InvoiceNo;
        private bool b_UsTypeTax;
        private decimal d_Shipping;
        private decimal d_Discount;
        private decimal d_Other;
        private decimal d_Total;
        private decimal d_ProductTotal;
        private decimal d_Paid;
        private decimal d_Balance;
        private decimal d_ProductTax;
        private decimal d_ShippingTax;
        private string str_CurrencyDenomination = "$";
        private bool b_AutoPrint;
        private string str_SalesNote;
        private string str_OrderDate;
        private string str_OrderTime;
        private string str_ReceiptTemplate;
        private int i_Copies = 1;

        // Methods
        public CrystalReceiptForm(int CustomerID, DataTable Customers, DataTable Orders, DataTable Images, Image[] OrderImages, DataTable Categories, DataTable ProductOption, 
            DataTable CompanyInfo, int InvoiceNo, bool UsTypeTax, decimal Discount, decimal Other, decimal ProductTotal, decimal ProductTax, decimal Shipping, decimal ShippingTax,
            decimal Total, decimal Paid, decimal Balance, string CurrencyDenomination, bool AutoPrint, int Copies, string SalesNote, string ReceiptTemplate)
        {
            this.dt_CompanyInfo = CompanyInfo;
            this.dt_Customer = Customers;
            this.dt_Orders = Orders;
            this.dt_Images = Images;
            this.dt_ProductOption = ProductOption;
            this.aimg_OrderImages = OrderImages;
            this.dt_Categories = Categories;
            this.i_CustomerID = CustomerID;
            this.i_InvoiceNo = InvoiceNo;
            this.b_UsTypeTax = UsTypeTax;
            this.d_Total = Total;
            this.d_ProductTotal = ProductTotal;
            this.d_Paid = Paid;
            this.d_Balance = Balance;
            this.d_ProductTax = ProductTax;
            this.d_ShippingTax = ShippingTax;
            this.d_Shipping = Shipping;
            this.d_Discount = Discount;
            this.d_Other = Other;
            this.b_AutoPrint = AutoPrint;
            this.i_Copies = Copies;
            this.str_CurrencyDenomination = CurrencyDenomination;
            this.str_SalesNote = SalesNote;
            DataRow[] orders = this.dt_Orders.Select("CustomerID = " + this.i_CustomerID.ToString());
            DateTime saleOrderdate = new DateTime(Convert.ToInt64(orders[0]["SalesDate"].ToString()));
            this.str_OrderDate = saleOrderdate.ToShortDateString();
            this.str_OrderTime = saleOrderdate.ToShortTimeString();
            this.str_ReceiptTemplate = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ZALVATIA\Temp\" + ReceiptTemplate;
            this.FillReceiptDataSet();
            this.InitializeComponent();
        }

        private void FillReceiptDataSet()
        {
            new MultiProductHelper();
            this.dt_Customer.Select("CustomerID = " + this.i_CustomerID.ToString());
            DataRow[] orders = this.dt_Orders.Copy().Select("CustomerID = " + this.i_CustomerID.ToString());
            foreach (DataRow order in orders)
            {
                DataRow receipt1_MainDetailsRow = this.ds_ReceiptData.Tables["Receipt1_MainDetails"].NewRow();
                receipt1_MainDetailsRow["CustomerID"] = this.i_CustomerID;
                DataRow[] productOption = this.dt_ProductOption.Select("ProductOptionID = " + order["ProductOptionID"].ToString());
                receipt1_MainDetailsRow["Product"] = productOption[0]["SizeDescription"];
                receipt1_MainDetailsRow["Price"] = productOption[0]["Price"];
                receipt1_MainDetailsRow["Category"] = this.GetCategory((int) order["ImageID"]);
                receipt1_MainDetailsRow["ImageName"] = this.GetImageName((int) order["ImageID"]);
                receipt1_MainDetailsRow["MultiImageID"] = (int) order["MultiProductID"];
                foreach (Image i in this.aimg_OrderImages)
                {
                    if ((int) i.Tag == (int) order["ImageID"])
                    {
                        receipt1_MainDetailsRow["ImageData"] = this.imageToByteArray(i);
                        break;
                    }
                }
                this.ds_ReceiptData.Tables["Receipt1_MainDetails"].Rows.Add(receipt1_MainDetailsRow);
            }
        }

        private string GetCategory(int ImageID)
        {
            DataRow[] image = this.dt_Images.Select("ImageID = " + ImageID.ToString());
            string ImageKeyWords = image[0]["KeyWords"].ToString();
            DataRow[] categories = this.dt_Categories.Select(Convert.ToInt64(ImageKeyWords.Split(new char[] { ';' })[0]) + " >= RangeStart AND " + Convert.ToInt64(ImageKeyWords.Split(new char[] { ';' })[0]) + " <= RangeStop");
            if (categories.Length > 0)
            {
                return categories[0]["Description"].ToString();
            }
            return null;
        }

        private string GetImageName(int ImageID)
        {
            DataRow[] image = this.dt_Images.Select("ImageID = " + ImageID.ToString());
            return image[0]["ImageName"].ToString();
        }

        public byte[] imageToByteArray(Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.GetBuffer();
        }

        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }

        private void LoadReceiptData(ReportDocument c_Receipt)
        {
            if (this.ds_Receipt != this.ds_ReceiptData)
            {
                this.ds_Receipt.Tables.Clear();
            }
            this.ds_Receipt = this.ds_ReceiptData;
            foreach (Table receiptTable in c_Receipt.Database.Tables)
            {
                receiptTable.SetDataSource(this.ds_Receipt.Tables[receiptTable.Name]);
            }
            c_Receipt.SetDataSource(this.ds_Receipt);
            c_Receipt.SetParameterValue("CompanyName", this.dt_CompanyInfo.Rows[0]["CompanyName"].ToString());
            c_Receipt.SetParameterValue("CompanyStreetAddress", this.dt_CompanyInfo.Rows[0]["CompanyStreetAddress"].ToString());
            c_Receipt.SetParameterValue("CompanyZip", this.dt_CompanyInfo.Rows[0]["CompanyZipCode"].ToString());
            c_Receipt.SetParameterValue("CompanyCity", this.dt_CompanyInfo.Rows[0]["CompanyCity"].ToString());
            c_Receipt.SetParameterValue("CompanyRegion", this.dt_CompanyInfo.Rows[0]["CompanyRegion"].ToString());
            c_Receipt.SetParameterValue("CompanyPhone", this.dt_CompanyInfo.Rows[0]["CompanyPhone"].ToString());
            c_Receipt.SetParameterValue("CompanyEmail", this.dt_CompanyInfo.Rows[0]["CompanyEmail"].ToString());
            c_Receipt.SetParameterValue("CompanyWebsite", this.dt_CompanyInfo.Rows[0]["CompanyWebsite"].ToString());
            c_Receipt.SetParameterValue("CompanyTaxNumber", this.dt_CompanyInfo.Rows[0]["CompanyTaxNumber"].ToString());
            DataRow[] customers = this.dt_Customer.Select("CustomerID = " + this.i_CustomerID);
            c_Receipt.SetParameterValue("Firstname", customers[0]["FirstName"].ToString());
            c_Receipt.SetParameterValue("Lastname", customers[0]["LastName"].ToString());
            c_Receipt.SetParameterValue("StreetAddress", customers[0]["StreetAddress"].ToString());
            c_Receipt.SetParameterValue("City", customers[0]["City"].ToString());
            c_Receipt.SetParameterValue("Postcode", customers[0]["Postcode"].ToString());
            c_Receipt.SetParameterValue("Region", customers[0]["Region"].ToString());
            c_Receipt.SetParameterValue("Country", customers[0]["Country"].ToString());
            c_Receipt.SetParameterValue("CustomerNote", customers[0]["CustomerComment"].ToString());
            c_Receipt.SetParameterValue("Phone", customers[0]["Phone"].ToString());
            c_Receipt.SetParameterValue("Mobile", customers[0]["MobilePhone"].ToString());
            c_Receipt.SetParameterValue("Email", customers[0]["Email"].ToString());
            c_Receipt.SetParameterValue("SalesDate", customers[0]["SaleDate"].ToString());
            c_Receipt.SetParameterValue("CustomerID", this.i_CustomerID);
            c_Receipt.SetParameterValue("InvoiceNumber", this.i_InvoiceNo);
            c_Receipt.SetParameterValue("UsTypeTax", this.b_UsTypeTax);
            c_Receipt.SetParameterValue("ShippingCost", this.d_Shipping);
            c_Receipt.SetParameterValue("Discount", this.d_Discount);
            c_Receipt.SetParameterValue("Other", this.d_Other);
            c_Receipt.SetParameterValue("Total", this.d_Total);
            c_Receipt.SetParameterValue("ProductTotal", this.d_ProductTotal);
            c_Receipt.SetParameterValue("Paid", this.d_Paid);
            c_Receipt.SetParameterValue("Balance", this.d_Balance);
            c_Receipt.SetParameterValue("ProductTax", this.d_ProductTax);
            c_Receipt.SetParameterValue("ShippingTax", this.d_ShippingTax);
            c_Receipt.SetParameterValue("CurrencySign", this.str_CurrencyDenomination);
            c_Receipt.SetParameterValue("SalesNote", this.str_SalesNote);
            c_Receipt.SetParameterValue("OrderDate", this.str_OrderDate);
            c_Receipt.SetParameterValue("OrderTime", this.str_OrderTime);
            this.crystal_ReceiptViewer.ReportSource = c_Receipt;
        }

        private void crystal_ReceiptViewer_Load(object sender, EventArgs e)
        {
            ReportDocument c_Receipt = new ReportDocument();
            c_Receipt.Load(this.str_ReceiptTemplate);
            this.LoadReceiptData(c_Receipt);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CrystalReceiptForm));
            this.crystal_ReceiptViewer = new CrystalReportViewer();
            base.SuspendLayout();
            this.crystal_ReceiptViewer.ActiveViewIndex = -1;
            this.crystal_ReceiptViewer.BorderStyle = BorderStyle.FixedSingle;
            this.crystal_ReceiptViewer.DisplayGroupTree = false;
            this.crystal_ReceiptViewer.Dock = DockStyle.Fill;
            this.crystal_ReceiptViewer.Location = new Point(0, 0);
            this.crystal_ReceiptViewer.Name = "crystal_ReceiptViewer";
            this.crystal_ReceiptViewer.SelectionFormula = "";
            this.crystal_ReceiptViewer.ShowGroupTreeButton = false;
            this.crystal_ReceiptViewer.Size = new Size(0x3f8, 0x2de);
            this.crystal_ReceiptViewer.TabIndex = 0;
            this.crystal_ReceiptViewer.ViewTimeSelectionFormula = "";
            this.crystal_ReceiptViewer.Load += new EventHandler(this.crystal_ReceiptViewer_Load);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.ClientSize = new Size(0x3f8, 0x2de);
            base.Controls.Add(this.crystal_ReceiptViewer);
            this.ForeColor = Color.Silver;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "CrystalReceiptForm";
            this.Text = "Receipt";
            base.FormClosed += new FormClosedEventHandler(this.CrystalReceiptForm_FormClosed);
            base.ResumeLayout(false);
        }

        public void PrintReceipt()
        {
            ReportDocument c_Receipt = new ReportDocument();
            c_Receipt.Load(this.str_ReceiptTemplate);
            this.LoadReceiptData(c_Receipt);
            c_Receipt.PrintToPrinter(this.i_Copies, false, 0, 0);
            this.Close();
        }

        public void SaveReceipt(string SaveFormat, string Folderpath)
        {
            ReportDocument c_Receipt = new ReportDocument();
            c_Receipt.Load(this.str_ReceiptTemplate);
            this.LoadReceiptData(c_Receipt);
            try
            {
                if (SaveFormat == "PDF")
                {
                    c_Receipt.ExportToDisk(ExportFormatType.PortableDocFormat, Folderpath + @"\" + this.i_InvoiceNo.ToString() + ".pdf");
                }
                else if (SaveFormat == "EXCEL")
                {
                    c_Receipt.ExportToDisk(ExportFormatType.Excel, Folderpath + @"\" + this.i_InvoiceNo.ToString() + ".xls");
                }
                else if (SaveFormat == "WORD")
                {
                    c_Receipt.ExportToDisk(ExportFormatType.WordForWindows, Folderpath + @"\" + this.i_InvoiceNo.ToString() + ".doc");
                }
                else if (SaveFormat == "RICH")
                {
                    c_Receipt.ExportToDisk(ExportFormatType.RichText, Folderpath + @"\" + this.i_InvoiceNo.ToString() + ".rtf");
                }
            }
            catch (Exception SaveException)
            {
                MessageBox.Show(SaveException.Message, "Error exporting files", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CrystalReceiptForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
