/*
 * Lets staff browse customers and their orders, and act on them. The client-mode constructor
 * copies images, sales settings and orders from the shared database client into local tables. It
 * binds the customer grid straight to the client's table, and the order grid through a
 * BindingSource over a table built by DistinctDataTable on MultiProductID. Selecting a customer
 * filters that BindingSource by CustomerID and recomputes the payment labels through
 * PaymentCalculation, while CellFormatting turns the stored IDs and tick counts into thumbnails,
 * names, prices and dates. Modal dialogs handle collecting, paying, editing and receipts, with a
 * rebind afterwards, and a worker thread fills the print queue while a timer reports its progress.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValidationControls;
using System.Globalization;
using System.Threading;
using DataBaseClient;
using DataBaseServerLibrary;
using System.IO;
using MultiProduct;
using SoldaRa;
using ImageControls;
using System.Drawing.Drawing2D;
using DebugAndLog;
using PaymentCalculations;
using PrintReceipt;
using Microsoft.PointOfService;
using TMessageBox = SoldaRa.TMessageBox;

namespace BackOffice
{
    public partial class BackOffice : Form
    {
        private ValidationMethods c_ValidationMethods = new ValidationMethods();
        /// <summary>
        /// Built with the database client in each constructor; c_PayProducts is replaced with a
        /// fresh instance on every payment click.
        /// </summary>
        private CollectingProducts c_CollectingProducts;
        private PayProducts c_PayProducts;
        private RemoveProduct c_RemoveProduct;
        private MultiProductHelper c_MultiProductHelper = new MultiProductHelper();
        /// <summary>
        /// Keeps the most recent preview popup, so CellMouseLeave can close it.
        /// </summary>
        private ImagePreviewPopup c_ImagePopup;
        /// <summary>
        /// Rebuilt by every BindOrderDetailsData call, so the CustomerID filter set by
        /// PopulateOrderDetails lives on the old instance and is not carried over to the new one.
        /// </summary>
        private BindingSource OrdersBindingSource;
        private AddProduct c_AddProduct;
        /// <summary>
        /// A Thread object can be started only once, so btn_PreparePrint_Click replaces it whenever
        /// it has left the Unstarted state.
        /// </summary>
        private Thread th_PreparePrint;
        private TMessageBox c_TMessageBox = new TMessageBox();

        /// <summary>
        /// Written by the worker thread in THREAD_PreparePrint and read by the timer on the UI
        /// thread to show progress.
        /// </summary>
        int i_Photos2Prepare;
        int i_PhotosCompleted;

        /// <summary>
        /// Both values come from the first SalesSettings row and are read only at construction;
        /// Reload does not refresh them.
        /// </summary>
        string str_CurrencySign;
        Boolean b_UsStyleTax;

        /// <summary>
        /// Cached results of the last UpdateShowedPrices call; the receipt button passes these
        /// cached values, so the receipt shows the amounts from the last refresh.
        /// </summary>
        decimal d_Shipping;
        decimal d_Discount;
        decimal d_Other;
        decimal d_Total;
        decimal d_ProductTotal;
        decimal d_Paid;
        decimal d_Balance;
        decimal d_ProductTax;
        decimal d_ShippingTax;

        private DataBaseClient.DataBaseClient c_DbClient;
        private DataTable dt_LocalImagesDataTable;
        private DataTable dt_LocalSalesSettingsDataTable;
        private DataTable dt_LocalOrdersDataTable;
        /// <summary>
        /// Same order rows as dt_LocalOrdersDataTable, passed through DistinctDataTable on
        /// MultiProductID; only this table is bound to the grid, while lookups and counts use the
        /// full table.
        /// </summary>
        private DataTable dt_LocalOrdersDataTableView;

        public BackOffice()
        {
            InitializeComponent();
            str_CurrencySign = dt_LocalSalesSettingsDataTable.Rows[0]["CurrencyDenomination"].ToString();
            b_UsStyleTax = (Boolean)dt_LocalSalesSettingsDataTable.Rows[0]["UsStyleTax"];
            c_CollectingProducts = new CollectingProducts(c_DbClient);
            c_PayProducts = new PayProducts(c_DbClient);
            c_RemoveProduct = new RemoveProduct(c_DbClient);

            // For printer checks, made for COM port printing
            PosExplorer THISexplorer = new PosExplorer();
            // PosExplorer lists the POS printers registered for OPOS, and only the number of
            // matching devices is taken here.
            DeviceCollection deviceCollection = THISexplorer.GetDevices(DeviceType.PosPrinter, DeviceCompatibilities.Opos);
            int i = deviceCollection.Count;
            i.ToString();
        }
        /// <summary>
        /// Client mode construction of the form
        /// </summary>
        /// <param name="LKey"></param>
        /// <param name="DbClient"></param>
        public BackOffice(LicensKey LKey, DataBaseClient.DataBaseClient DbClient)
        {
            // The client must be set first, because each helper below receives it in its
            // constructor.
            this.c_DbClient = DbClient;
            c_CollectingProducts = new CollectingProducts(c_DbClient);
            c_PayProducts = new PayProducts(c_DbClient);
            c_RemoveProduct = new RemoveProduct(c_DbClient);

            // Copies are taken here so that the settings row read two lines down exists before the
            // controls are built; SalesSettings must have at least one row or the Rows[0] access
            // throws.
            this.dt_LocalImagesDataTable = this.c_DbClient.Images.Copy();
            this.dt_LocalSalesSettingsDataTable = this.c_DbClient.SalesSettings.Copy();
            this.dt_LocalOrdersDataTable = this.c_DbClient.Orders.Copy();
            str_CurrencySign = dt_LocalSalesSettingsDataTable.Rows[0]["CurrencyDenomination"].ToString();
            b_UsStyleTax = (Boolean)dt_LocalSalesSettingsDataTable.Rows[0]["UsStyleTax"];

            // The grids exist only after InitializeComponent, so every grid setting and the first
            // binding come after this call.
            this.InitializeComponent();
            // Created but not started, so the button handler and the timer can read its state
            // without a null check.
            th_PreparePrint = new Thread(new ParameterizedThreadStart(THREAD_PreparePrint));
            this.dgv_Customers.AutoGenerateColumns = false;
            this.dgv_OrderDetails.AutoGenerateColumns = false;
            // Renames the designer's CustID column so every Cells["CustomerID"] lookup on the
            // customer grid resolves; the field still has its designer name.
            this.dgv_Customers.Columns["CustID"].Name = "CustomerID";
            // First binding, before any DataPropertyName is set; BackOffice_Load maps the columns
            // and binds again.
            BindOrderDetailsData();
            // These replace the designer cell styles with silver rows and dark text, swapped on
            // selection.
            this.dgv_OrderDetails.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            this.dgv_OrderDetails.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_OrderDetails.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_OrderDetails.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Silver;
            this.dgv_Customers.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            this.dgv_Customers.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_Customers.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_Customers.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Silver;
        }
        /// <summary>
        /// Remembers which customer rows are selected, rebuilds both data sources from the database
        /// client, and then reselects the same row positions. This is the refresh step that every
        /// dialog-opening handler runs after the dialog closes.
        /// </summary>
        private void BindOrderDetailsData()
        {
            DataGridViewSelectedRowCollection dgvSelectedRowCollection = dgv_Customers.SelectedRows;
            // MultiSelect is off on the customer grid, so this array holds at most one index.
            int[] SelectedIndex = new int[dgvSelectedRowCollection.Count];
            for (int i = 0; i < dgvSelectedRowCollection.Count; i++)
            {
                SelectedIndex[i] = dgvSelectedRowCollection[0].Index;
            }
            OrdersBindingSource = new BindingSource();
            // Re-copies the orders from the client, so changes made by the dialogs show up in the
            // grid.
            dt_LocalOrdersDataTable = c_DbClient.Orders.Copy();
            dt_LocalOrdersDataTableView = c_MultiProductHelper.DistinctDataTable(dt_LocalOrdersDataTable.Copy(), "MultiProductID").Copy();
            OrdersBindingSource.DataSource = dt_LocalOrdersDataTableView;
            dgv_OrderDetails.DataSource = OrdersBindingSource;
            dgv_OrderDetails.Refresh();
            // Customers are bound to the client's own table, not a copy, unlike the orders.
            dgv_Customers.DataSource = c_DbClient.Customer;
            foreach (int RowIndex in SelectedIndex)
            {
                // The selection is restored by row position, not by CustomerID, so it depends on
                // the rebound rows keeping their order.
                dgv_Customers.Rows[RowIndex].Selected = true;
            }
        }
        private void PopulateOrderDetails(int CustomerID)
        {
            try
            {
                // This is a DataView row-filter expression; for customer 42 it becomes "CustomerID
                // = 42". If it throws, the error is logged and the previous filter stays in place.
                OrdersBindingSource.Filter = "CustomerID = " + CustomerID;
            }
            catch (Exception ex)
            {
                Debugging DebugOut = new Debugging();
                DebugOut.CatchException("PopulateOrderDetails",ex.Message, ex); 
                Console.Write(ex.Message);
            }
        }
        /// <summary>
        /// Recomputes every amount for the selected customer through PaymentCalculation, caches it
        /// in the d_ fields and writes it to the labels. When nothing is selected,
        /// GetSelectedCustomerID returns 0 and the calculation runs for customer 0.
        /// </summary>
        private void UpdateShowedPrices()
        {
            PaymentCalculation c_PayCalc = new PaymentCalculation(c_DbClient);
            c_PayCalc.SetOrderCosts(GetSelectedCustomerID());
            d_Shipping = c_PayCalc.Shipping;
            d_Discount = c_PayCalc.Discount;
            d_Other = c_PayCalc.Other;
            d_Total = c_PayCalc.Total;
            d_ProductTotal = c_PayCalc.ProductSum;
            d_Paid = c_PayCalc.PreviousPaid;
            d_Balance = c_PayCalc.Balance;
            d_ProductTax = c_PayCalc.ProductTax;
            d_ShippingTax = c_PayCalc.ShippingTax;

            // "N2" gives two decimals with the culture's group separator, e.g. 1234.5 shows as
            // "1,234.50" in en-US; no currency sign is added here, unlike the Price column.
            lbl_Discount.Text = d_Discount.ToString("N2");
            lbl_Other.Text = d_Other.ToString("N2");
            lbl_Sum.Text = d_ProductTotal.ToString("N2");
            lbl_Shipping.Text = d_Shipping.ToString("N2");
            lbl_ProductTax.Text = d_ProductTax.ToString("N2");
            lbl_ShippingTax.Text = d_ShippingTax.ToString("N2");
            lbl_AmountPaid.Text = d_Paid.ToString("N2");
            lbl_Total.Text = d_Total.ToString("N2");
            lbl_Balance.Text = d_Balance.ToString("N2");
        }
        private void UpdateTotal()
        {
            UpdateShowedPrices();
        }
        /// <summary>
        /// The argument is not read; the customer comes from GetSelectedCustomerID inside
        /// UpdateShowedPrices, which reads the same selected row.
        /// </summary>
        private void PopulatePaymentDetails(int CustomerID)
        {
            UpdateShowedPrices();
        }
        /// <summary>
        /// Adds one option price per order row of the customer in the local orders table, without
        /// reading Quantity. Two orders with options priced 10 and 15 give 25. Every
        /// ProductOptionID must exist in ProductOption, or the [0] index throws.
        /// </summary>
        private decimal CalculateSum(int CustomerID)
        {
            decimal d_CalculatedSum = 0;
            DataRow[] adr_OrdersRows = dt_LocalOrdersDataTable.Select("CustomerID = " + CustomerID);
            foreach (DataRow dr_Order in adr_OrdersRows)
            {
                int i_ProdOptID = Convert.ToInt32(dr_Order["ProductOptionID"].ToString());
                DataRow[] adr_ProdOpt = c_DbClient.ProductOption.Select("ProductOptionID = " + i_ProdOptID);
                d_CalculatedSum += Convert.ToDecimal(adr_ProdOpt[0]["Price"].ToString());
            }
            return d_CalculatedSum;
        }
        /// <summary>
        /// Runs on every customer selection change: it filters the order grid to the selected
        /// customer and refreshes the payment labels.
        /// </summary>
        private void UpdateOrderAndPaymentDetails()
        {
            int i_CustomerID;
            DataGridViewSelectedRowCollection dgvSelectedRowCollection = dgv_Customers.SelectedRows;
            if (dgvSelectedRowCollection.Count > 0)
            {
                try
                {
                    // A DBNull cell passes this null check, but its ToString() is empty, so
                    // Convert.ToInt32 throws FormatException; the catch logs it and the grid keeps
                    // its old filter.
                    if (dgvSelectedRowCollection[0].Cells["CustomerID"].Value != null)
                    {
                        i_CustomerID = Convert.ToInt32(dgvSelectedRowCollection[0].Cells["CustomerID"].Value.ToString());
                        PopulateOrderDetails(i_CustomerID);
                        PopulatePaymentDetails(i_CustomerID);
                    }
                }
                catch (Exception ex)
                {
                    Debugging DebugOut = new Debugging();
                    DebugOut.CatchException("UpdateOrderAndPaymentDetails", ex.Message, ex); 
                    Console.Write(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns 0 when no row is selected or when the ID cell cannot be converted; callers pass
        /// that 0 on as a customer ID.
        /// </summary>
        private int GetSelectedCustomerID()
        {
            int i_CustomerID = 0;
            DataGridViewSelectedRowCollection dgvSelectedRowCollection = dgv_Customers.SelectedRows;
            if (dgvSelectedRowCollection.Count > 0)
            {
                try
                {
                    i_CustomerID = Convert.ToInt32(dgvSelectedRowCollection[0].Cells["CustomerID"].Value.ToString());
                }
                catch (Exception ex)
                {
                    Debugging DebugOut = new Debugging();
                    DebugOut.CatchException("GetSelectedCustomerID", ex.Message, ex); 
                    Console.Write(ex.Message);
                }
            }
            return i_CustomerID;
        }
        private void BackOffice_Load(object sender, EventArgs e)
        {
            // A read-only Fill column takes the leftover width, so the auto-sized columns keep
            // their content width.
            DataGridViewTextBoxColumn c_Filler = new DataGridViewTextBoxColumn();
            c_Filler.Name = "Filler";
            c_Filler.HeaderText = "";
            c_Filler.ReadOnly = true;
            c_Filler.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv_Customers.Columns.Add(c_Filler);
            dgv_Customers.Columns["CCData"].DataPropertyName = "CcPurchaseID";
            // "CustomerID" resolves only because the constructor renamed the CustID column.
            dgv_Customers.Columns["CustomerID"].DataPropertyName = "CustomerID";
            dgv_Customers.Columns["FirstName"].DataPropertyName = "FirstName";
            dgv_Customers.Columns["LastName"].DataPropertyName = "LastName";
            dgv_Customers.Columns["StreetAddress"].DataPropertyName = "StreetAddress";
            dgv_Customers.Columns["Postcode"].DataPropertyName = "Postcode";
            dgv_Customers.Columns["City"].DataPropertyName = "City";
            dgv_Customers.Columns["Region"].DataPropertyName = "Region";
            dgv_Customers.Columns["Email"].DataPropertyName = "Email";
            dgv_Customers.Columns["Phone"].DataPropertyName = "Phone";
            dgv_Customers.Columns["MobilePhone"].DataPropertyName = "MobilePhone";
            dgv_Customers.Columns["CustomerComment"].DataPropertyName = "CustomerComment";
            dgv_Customers.Columns["BillingFirstName"].DataPropertyName = "BillingFirstName";
            dgv_Customers.Columns["BillingLastName"].DataPropertyName = "BillingLastName";
            dgv_Customers.Columns["BillingStreetAddress"].DataPropertyName = "BillingStreetAddress";
            dgv_Customers.Columns["BillingPostCode"].DataPropertyName = "BillingPostcode";
            dgv_Customers.Columns["BillingCity"].DataPropertyName = "BillingCity";
            dgv_Customers.Columns["BillingRegion"].DataPropertyName = "BillingRegion";
            dgv_Customers.Columns["BillingEmail"].DataPropertyName = "BillingEmail";
            dgv_Customers.Columns["BillingPhone"].DataPropertyName = "BillingPhone";
            dgv_Customers.Columns["EmailList"].DataPropertyName = "EmailList";
            dgv_Customers.Columns["SaleDate"].DataPropertyName = "SaleDate";
            dgv_Customers.Columns["CollectionQuestion"].DataPropertyName = "CollectionQuestion";
            dgv_Customers.Columns["CollectionAnswer"].DataPropertyName = "CollectionAnswer";

            dgv_OrderDetails.Columns["OrderID"].DataPropertyName = "OrderID";
            dgv_OrderDetails.Columns["CustomerID"].DataPropertyName = "CustomerID";
            // The Filename, ImageID and Photo columns all bind ImageID, and Price, Description and
            // Product Option all bind ProductOptionID; CellFormatting turns the shared ID into
            // each column's own text or image.
            dgv_OrderDetails.Columns["ProductFilename"].DataPropertyName = "ImageID";
            dgv_OrderDetails.Columns["ImageID"].DataPropertyName = "ImageID";
            dgv_OrderDetails.Columns["ProductThumbnail"].DataPropertyName = "ImageID";
            dgv_OrderDetails.Columns["ProductOptionID"].DataPropertyName = "ProductOptionID";
            dgv_OrderDetails.Columns["Comment"].DataPropertyName = "Comment";
            dgv_OrderDetails.Columns["Price"].DataPropertyName = "ProductOptionID";
            dgv_OrderDetails.Columns["Description"].DataPropertyName = "ProductOptionID";
            dgv_OrderDetails.Columns["Quantity"].DataPropertyName = "Quantity";
            dgv_OrderDetails.Columns["IndividualLayoutFile"].DataPropertyName = "IndividualLayoutFile";
            dgv_OrderDetails.Columns["SoldBy"].DataPropertyName = "SoldBy";
            dgv_OrderDetails.Columns["Collected"].DataPropertyName = "Collected";
            dgv_OrderDetails.Columns["MarkedCollectedBy"].DataPropertyName = "MarkedCollectedBy";
            dgv_OrderDetails.Columns["CollectionDate"].DataPropertyName = "CollectionDate";
            dgv_OrderDetails.Columns["SalesDate"].DataPropertyName = "SalesDate";
            dgv_OrderDetails.Columns["MultiProductID"].DataPropertyName = "MultiProductID";
            // Rebinding after the mapping lets the grids read the mapped columns (Mono binds them
            // only when the data source is set).
            BindOrderDetailsData();
            UpdateOrderAndPaymentDetails();

            // The menu text comes from the persisted user setting and replaces the designer's
            // placeholder text.
            if (global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates)
            {
                requirePasswordOToolStripMenuItem.Text = "Require password on updates - On";
            }
            else
            {
                requirePasswordOToolStripMenuItem.Text = "Require password on updates - Off";
            }
        }
        private void dgv_Customers_SelectionChanged(object sender, EventArgs e)
        {
            UpdateOrderAndPaymentDetails();
        }
        /// <summary>
        /// Bound order cells hold raw IDs and tick counts, and this handler replaces them with
        /// display values, one column at a time. The thumbnail, SalesDate and CollectionDate
        /// branches check the row index against the full local order table's DefaultView, not
        /// against the grid's filtered view.
        /// </summary>
        private void dgv_OrderDetails_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "ProductThumbnail")
            {
                // Rows at or past that count get a blank 50x50 bitmap instead of a thumbnail.
                if (rowIndex < dt_LocalOrdersDataTable.DefaultView.Count)
                {
                    if (dgv_OrderDetails.Rows[e.RowIndex].Visible && e.Value != null)
                    {
                        DataRow[] adr_Image = dt_LocalImagesDataTable.Select("ImageID = " + e.Value);

                        // Find out if this is a multi product
                        int i_OrderID = (int)dgv_OrderDetails.Rows[rowIndex].Cells["MultiProductID"].Value;

                        // All order rows sharing this MultiProductID; their count is the first
                        // number in the "n / max" caption.
                        DataRow[] OrderRows = dt_LocalOrdersDataTable.Select("MultiProductID = " + i_OrderID);

                        // Despite its name, imageID holds the row's ProductOptionID, which is used
                        // to read MaxPhotos.
                        int imageID = (int)dgv_OrderDetails.Rows[rowIndex].Cells["ProductOptionID"].Value;
                        System.Data.DataRow[] productOptionRow = c_DbClient.ProductOption.Select("ProductOptionID = " + imageID);
                        int maxPhotos = (int)productOptionRow[0]["MaxPhotos"];

                        Size s_ThumbSize = new System.Drawing.Size(50, 50);
                        String ImageFilnamn = "Magnifier.jpg";

                        // A magnifier image from the remote resources is the starting thumbnail;
                        // the branches below either replace it or pass it to the crop step.
                        Image img_Thumbnail = c_DbClient.RemoteBitmap(
                            DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.RoverResources,
                              ImageFilnamn);

                        if (adr_Image.Length > 0)
                        {
                            DataRow dr_Image = adr_Image[0];
                            try
                            {
                                // A product that holds more than one photo gets a composite tile
                                // with the fill count instead; 3 orders on an option with
                                // MaxPhotos 4 show "3 / 4".
                                if (maxPhotos > 1)
                                {
                                    String s_ImageCount = OrderRows.Length.ToString() + " / " + maxPhotos.ToString();

                                    img_Thumbnail = c_MultiProductHelper.MultiProductImage(s_ImageCount,
                                                        Path.Combine(Application.StartupPath, "Resources", "MultiProduct.jpg"), s_ThumbSize);
                                }
                                else
                                {


                                    ImageControls.ImageManipulation c_ImageManip = new ImageControls.ImageManipulation();
                                    // A single photo is cropped and rotated according to its image
                                    // row, then scaled to a fixed width of 50 pixels with bicubic
                                    // interpolation.
                                    img_Thumbnail = c_ImageManip.CropAndRotateImage(dr_Image, img_Thumbnail, s_ThumbSize);
                                    ImageControls.Resize c_ImageResize = new ImageControls.Resize();
                                    img_Thumbnail = c_ImageResize.ResizeImageMaximumSize(s_ThumbSize, (Bitmap)img_Thumbnail,
                                                                                          ImageControls.ResizeMode.FixedWidth, InterpolationMode.Bicubic);
                                }
                                // The row height follows the thumbnail, so images of different
                                // aspect ratios give rows of different heights.
                                dgv_OrderDetails.Rows[rowIndex].Height = img_Thumbnail.Height;

                            }
                            catch (Exception ex)
                            {
                                DebugAndLog.Debugging DebugOut = new DebugAndLog.Debugging();
                                DebugOut.CatchException("ClientMiniCart - CellFormatting - ThumbCol",ex.Message, ex ); 
                            }
                        }
                        else
                        {
                            // An ImageID with no image row shows an empty 1x1 bitmap.
                            img_Thumbnail = new Bitmap(1, 1);
                        }
                        e.Value = img_Thumbnail;
                        e.FormattingApplied = true;
                    }
                }
                else
                {
                    e.Value = new Bitmap(50, 50);
                    e.FormattingApplied = true;
                }
            }
            if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "ProductFilename")
            {
                DataRow[] adr_Image = dt_LocalImagesDataTable.Select("ImageID = " + e.Value);
                // Turns the ImageID into the image's stored name, taken from the local images
                // table.
                e.Value = adr_Image[0]["ImageName"].ToString();
                e.FormattingApplied = true;
            }
            if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "ProductOptionID")
            {
                int ProdOptID = 0;
                if (e.Value != null)
                {
                    try
                    {
                        ProdOptID = Convert.ToInt32(e.Value);
                        // If the lookup throws, FormattingApplied stays false and the cell shows
                        // the raw ProductOptionID.
                        e.Value = c_DbClient.GetProductOptionSizeDescription(ProdOptID);
                        e.FormattingApplied = true;
                    }
                    catch (Exception ex)
                    {
                        Debugging DebugOut = new Debugging();
                        DebugOut.CatchException("dgv_OrderDetails_CellFormatting", ex.Message, ex);
                    }
                }
            }
            if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "Description")
            {
                int ProdOptID = 0;
                if (e.Value != null)
                {
                    try
                    {
                        ProdOptID = Convert.ToInt32(e.Value);
                        e.Value = c_DbClient.GetProductOptionDescription(ProdOptID);
                        e.FormattingApplied = true;
                    }
                    catch (Exception ex)
                    {
                        Debugging DebugOut = new Debugging();
                        DebugOut.CatchException("dgv_OrderDetails_CellFormatting", ex.Message, ex);
                    }
                }
            }
            if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "Price")
            {
                int ProdOptID = 0;
                if (e.Value != null)
                {
                    try
                    {
                        ProdOptID = Convert.ToInt32(e.Value);
                        // The currency sign is put in front of whatever GetProductOptionPrice
                        // returns, with no formatting of its own.
                        e.Value = str_CurrencySign + c_DbClient.GetProductOptionPrice(ProdOptID);
                        e.FormattingApplied = true;
                    }
                    catch (Exception ex)
                    {
                        Debugging DebugOut = new Debugging();
                        DebugOut.CatchException("dgv_OrderDetails_CellFormatting", ex.Message, ex);
                    }
                }
            }
            if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "SalesDate")
            {
                if (rowIndex < dt_LocalOrdersDataTable.DefaultView.Count)
                {
                    if (dgv_OrderDetails.Rows[e.RowIndex].Visible)
                    {
                        if (e.Value != null)
                        {
                            if (e.Value.ToString() != String.Empty)
                            {
                                e.FormattingApplied = true;
                                // The column stores a DateTime tick count (100 ns units since
                                // 0001-01-01); it is shown as short date plus short time in the
                                // current culture.
                                Int64 ticks = Convert.ToInt64(e.Value);
                                DateTime ts = new DateTime(ticks);
                                e.Value = ts.ToShortDateString() + " " + ts.ToShortTimeString();
                            }
                        }
                    }
                }
            }
            if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "CollectionDate")
            {
                if (rowIndex < dt_LocalOrdersDataTable.DefaultView.Count)
                {
                    if (dgv_OrderDetails.Rows[e.RowIndex].Visible)
                    {
                        if (e.Value != null)
                        {
                            // An empty value means the item has not been collected, so the cell
                            // stays blank.
                            if (e.Value.ToString() != String.Empty)
                            {
                                e.FormattingApplied = true;
                                Int64 ticks = Convert.ToInt64(e.Value);
                                DateTime ts = new DateTime(ticks);
                                e.Value = ts.ToShortDateString() + " " + ts.ToShortTimeString();
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Passes the OrderID of each selected row (at most one, since MultiSelect is off) to the
        /// collection dialog with the toggle flag set to true, then rebinds.
        /// </summary>
        private void btn_MarkAsCollected_Click(object sender, EventArgs e)
        {
            int[] OrderID;
            DataGridViewSelectedRowCollection c_dgvSR = dgv_OrderDetails.SelectedRows;
            OrderID = new int[c_dgvSR.Count];
            for (int i = 0; i < c_dgvSR.Count; i++)
            {
                OrderID[i] = (int)c_dgvSR[i].Cells["OrderID"].Value;
            }
            c_CollectingProducts.ShowForm(OrderID, true);
            BindOrderDetailsData();
        }
        private void btn_MarkAllAsCollected_Click(object sender, EventArgs e)
        {
            // Rows holds only the rows that pass the current customer filter, so the selected
            // customer's visible orders are all sent, with the flag set to false.
            int[] OrderID = new int[dgv_OrderDetails.Rows.Count];
            for (int i = 0; i < dgv_OrderDetails.Rows.Count; i++)
            {
                OrderID[i] = (int)dgv_OrderDetails.Rows[i].Cells["OrderID"].Value;
            }
            c_CollectingProducts.ShowForm(OrderID, false);
            BindOrderDetailsData();
        }
        /// <summary>
        /// Although the control is named for removing products, its button reads "Edit product" and
        /// opens EditOrder for the selected customer; the grids are rebound after the dialog
        /// closes.
        /// </summary>
        private void btn_RemoveProduct_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dgvSelectedRowCollection = dgv_Customers.SelectedRows;
            if (dgvSelectedRowCollection.Count == 0)
            {
                return;
            }
            int CustomerID = Convert.ToInt32(dgvSelectedRowCollection[0].Cells["CustomerID"].Value.ToString());
            EditOrder c_EditOrder = new EditOrder(c_DbClient, CustomerID);
            c_EditOrder.ShowDialog();
            BindOrderDetailsData();
        }
        private void btn_AddProduct_Click(object sender, EventArgs e)
        {
            int i_CustomerID;
            DataGridViewSelectedRowCollection dgvSelectedRowCollection = dgv_Customers.SelectedRows;
            if (dgvSelectedRowCollection.Count > 0)
            {
                try
                {
                    i_CustomerID = Convert.ToInt32(dgvSelectedRowCollection[0].Cells["CustomerID"].Value.ToString());
                    c_AddProduct = new AddProduct(i_CustomerID, c_DbClient);
                    // VisibleChanged fires both when the dialog appears and when it hides, so the
                    // grids and totals are refreshed on both changes.
                    c_AddProduct.VisibleChanged += new EventHandler(c_AddProduct_VisibleChanged);
                    c_AddProduct.ShowDialog();
                }
                catch (Exception ex)
                {
                    Debugging DebugOut = new Debugging();
                    DebugOut.CatchException("btn_AddProduct_Click", ex.Message, ex); 
                    Console.Write(ex.Message);
                }
            }
        }

        private void c_AddProduct_VisibleChanged(object sender, EventArgs e)
        {
            BindOrderDetailsData();
            UpdateOrderAndPaymentDetails();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// These handlers read no input of their own; each one recomputes everything from the
        /// database through UpdateShowedPrices.
        /// </summary>
        private void tb_Other_Leave(object sender, EventArgs e)
        {
            UpdateShowedPrices();
        }
        private void tb_Discount_Leave(object sender, EventArgs e)
        {
            UpdateShowedPrices();
        }
        private void tb_Shipping_Leave(object sender, EventArgs e)
        {
            UpdateShowedPrices();
        }
        private void tb_PaidAmount_Leave(object sender, EventArgs e)
        {
            UpdateShowedPrices();
        }
        private void btn_PaidInFull_Click(object sender, EventArgs e)
        {
            int customerID = GetSelectedCustomerID();
            try
            {
                // The costs are computed fresh for this customer rather than taken from the cached
                // d_ fields, and a new PayProducts is built for each payment.
                PaymentCalculation c_PayCalc = new PaymentCalculation(c_DbClient);
                c_PayCalc.SetOrderCosts(customerID);
                c_PayProducts = new PayProducts(c_DbClient);
                c_PayProducts.ShowForm(customerID, b_UsStyleTax, c_PayCalc.ProductSum, c_PayCalc.Discount, c_PayCalc.Other, c_PayCalc.Shipping);
            }
            catch (Exception ex)
            {
                Debugging DebugOut = new Debugging();
                DebugOut.CatchException("btn_PaidInFull_Click", ex.Message, ex); 
            }
            // Runs even after a logged failure, so the labels always show the amounts stored in
            // the database afterwards.
            UpdateShowedPrices();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The receipt number is CustomerID plus InvoiceStartNo minus 1; with a start of 1000,
            // customer 5 gets receipt 1004. A non-numeric start leaves the offset at 0, so the
            // receipt number equals the CustomerID.
            if (dgv_Customers.SelectedRows.Count > 0)
            {
                int i_ReceiptStart;
                if (!c_ValidationMethods.isNumeric(dt_LocalSalesSettingsDataTable.Rows[0]["InvoiceStartNo"].ToString(), NumberStyles.Integer))
                {
                    i_ReceiptStart = 0;
                }
                else
                {
                    i_ReceiptStart = (int)dt_LocalSalesSettingsDataTable.Rows[0]["InvoiceStartNo"] - 1;
                }
                int i_ReceiptNo = (GetSelectedCustomerID()) + i_ReceiptStart;
                String s_StudioName = c_DbClient.CompanyInfo.Rows[0]["CompanyFreeText1"].ToString();
                // The local receipt template is updated before the report form is built, and the
                // same template name is also passed to the form.
                c_DbClient.UpdateLocalReceiptTemplate(dt_LocalSalesSettingsDataTable.Rows[0]["ManualReceiptTemplate"].ToString());
                // The amounts passed here are the d_ fields from the last UpdateShowedPrices run,
                // not a new calculation.
                CrystalReceiptForm c_CrystalReceiptForm = new CrystalReceiptForm(GetSelectedCustomerID(),
                        c_DbClient.Customer, c_DbClient.Orders,
                        c_DbClient.Images,
                        c_DbClient.OrderImages(GetSelectedCustomerID()),
                        c_DbClient.Categories,
                        c_DbClient.ProductOption,
                        c_DbClient.CompanyInfo,
                        i_ReceiptNo,
                        b_UsStyleTax,
                        d_Discount,
                        d_Other,
                        d_ProductTotal, d_ProductTax,
                        d_Shipping, d_ShippingTax,
                        d_Total, d_Paid, d_Balance,
                        dt_LocalSalesSettingsDataTable.Rows[0]["CurrencyDenomination"].ToString(),
                        false, 1, s_StudioName, dt_LocalSalesSettingsDataTable.Rows[0]["ManualReceiptTemplate"].ToString()); 
                c_CrystalReceiptForm.ShowDialog();
            }
        }
        /// <summary>
        /// Hovering over a thumbnail opens a new preview popup with every image in that row's
        /// multi-product group. The guard compares against the full local order table, not against
        /// the grid's filtered rows.
        /// </summary>
        private void dgv_OrderDetails_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > (-1))
            {
                if (e.RowIndex < dt_LocalOrdersDataTable.Rows.Count)
                {
                    if (e.ColumnIndex > (-1))
                    {
                        if (dgv_OrderDetails.Columns[e.ColumnIndex].Name == "ProductThumbnail")
                        {
                            c_ImagePopup = new ImagePreviewPopup(c_DbClient);
                            int gI_ImageID;
                            int i_MultiProduct = (int)dgv_OrderDetails.Rows[e.RowIndex].Cells["MultiProductID"].Value;
                            DataRow[] gAdr_Image;
                            DataRow gDr_Image;
                            foreach (DataRow dr_OrderDetailsItem in dt_LocalOrdersDataTable.Select("MultiProductID = " + i_MultiProduct))
                            {
                                gI_ImageID = (int)dr_OrderDetailsItem["ImageID"];
                                gAdr_Image = dt_LocalImagesDataTable.Select("ImageID = " + gI_ImageID);
                                // Every ImageID in the group must exist in the local images table,
                                // or the [0] index throws.
                                gDr_Image = gAdr_Image[0];
                                c_ImagePopup.AddPreviewImage(gDr_Image);
                            }
                            c_ImagePopup.Show();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Closes only the last popup opened; c_ImagePopup is never reset to null after closing.
        /// </summary>
        private void dgv_OrderDetails_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (c_ImagePopup != null)
            {
                c_ImagePopup.Close();
            }
        }
        /// <summary>
        /// Re-copies images and settings and rebinds; the orders are re-copied inside
        /// BindOrderDetailsData, while the currency sign and tax style keep their constructor
        /// values.
        /// </summary>
        private void btn_Reload_Click(object sender, EventArgs e)
        {
            dt_LocalImagesDataTable = c_DbClient.Images.Copy();
            dt_LocalSalesSettingsDataTable = c_DbClient.SalesSettings.Copy();
            this.dgv_Customers.DataSource = c_DbClient.Customer;
            BindOrderDetailsData();
        }
        /// <summary>
        /// The struct is boxed when passed to Thread.Start and unboxed again in
        /// THREAD_PreparePrint.
        /// </summary>
        private struct THREAD_Parameters
        {
            public DataBaseClient.DataBaseClient c_DbClient;
            public DataRow[] adr_OrderDetails;
        }
        /// <summary>
        /// Runs on the worker thread. It empties the remote print queue of files and subfolders,
        /// then saves each order row's original image there as a JPEG at quality 95, with
        /// multi-photo products going into their own subfolders. Afterwards it opens the queue in
        /// Explorer. It reads the form's c_DbClient and local images table, not the client copy in
        /// the parameters.
        /// </summary>
        private void THREAD_PreparePrint(object ThreadParameters)
        {
            THREAD_Parameters c_Parameters = new THREAD_Parameters();
            c_Parameters = (THREAD_Parameters)ThreadParameters;
            ImageControls.ImageManipulation c_ImageManip = new ImageControls.ImageManipulation();
            ImageControls.Resize c_ImageResize = new ImageControls.Resize();
            SoldaRa.LoadingMessageDialog c_LoadingMessage = new LoadingMessageDialog(this.dgv_OrderDetails.Rows.Count, "Preparing for print", false);
            int i = 0;
            // These counters are what the timer shows as "[completed/total]"; the total is the
            // number of order rows, not the number of grid rows.
            i_Photos2Prepare = c_Parameters.adr_OrderDetails.Length;
            i_PhotosCompleted = 0;
            DirectoryInfo RemoteDirInfo = c_DbClient.RemoteDirectoryInfo(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.RoverPrintQueue);
            foreach (FileInfo FI in RemoteDirInfo.GetFiles())
            {
                try
                {
                    FI.Delete();
                }
                catch (Exception ex)
                {
                    Debugging DebugOut = new Debugging();
                    DebugOut.CatchException("THREAD_PreparePrint", ex.Message, ex, "", true);
                }
            }
            // A file or subfolder that cannot be deleted is logged and skipped, and the copy still
            // goes ahead.
            foreach (DirectoryInfo DI in RemoteDirInfo.GetDirectories())
            {
                try
                {
                    DI.Delete(true);
                }
                catch (Exception ex)
                {
                    Debugging DebugOut = new Debugging();
                    DebugOut.CatchException("THREAD_PreparePrint", ex.Message, ex, "", true);
                }
            }
            foreach (DataRow Dr_OrderDetails in c_Parameters.adr_OrderDetails)
            {
                // Each order's ImageID must have a row in the local images table; the stored
                // ImageName becomes the file name in the queue.
                DataRow[] dr_Images = dt_LocalImagesDataTable.Select("ImageID = " + Dr_OrderDetails["ImageID"].ToString());
                DataRow Dr_Image = dr_Images[0];
                var c_ImageData = c_DbClient.RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.RoverOriginalImages, (int)Dr_OrderDetails["ImageID"], false);
                String s_FolderName = THREAD_MultiImageProductSubFolderName(Dr_OrderDetails);

                c_DbClient.RemoteSaveJpeg(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.RoverPrintQueue, s_FolderName,
                    Dr_Image["ImageName"].ToString(), c_ImageData, 95);
                // Each full-size bitmap is released right after saving, so only one original is
                // held in memory at a time.
                c_ImageData.Dispose();
                i++;
                i_PhotosCompleted++;
            }
            c_DbClient.RemoteOpenExplorer(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.RoverPrintQueue);
        }
        /// <summary>
        /// Products with MaxPhotos above 1 get a subfolder named from the size description and the
        /// MultiProductID, e.g. "20x30" and 17 give "20x30_17", so all photos of one product stay
        /// together. Single-photo products return an empty name, which puts them at the queue's top
        /// level.
        /// </summary>
        private String THREAD_MultiImageProductSubFolderName(DataRow OrderDetail)
        {
            int i_ProductOptionsID = (int)OrderDetail["ProductOptionID"];
            DataRow[] dr_ProductOption = c_DbClient.ProductOption.Select("ProductOptionID = " + i_ProductOptionsID);
            if ((int)dr_ProductOption[0]["MaxPhotos"] > 1)
            {
                String s_FolderSize = dr_ProductOption[0]["SizeDescription"].ToString();
                String s_MultiProductNo = OrderDetail["MultiProductID"].ToString();
                String s_Foldername = s_FolderSize + "_" + s_MultiProductNo;
                return s_Foldername;

            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Starts print preparation for the selected customer. If a job is running, the user is
        /// asked whether to abort it first. A thread that has ever started cannot be restarted, so
        /// a new Thread is created whenever the old one is no longer Unstarted.
        /// </summary>
        private void btn_PreparePrint_Click(object sender, EventArgs e)
        {
            if (dgv_Customers.SelectedRows.Count > 0)
            {
                DialogResult dr_MsgBoxResult = DialogResult.Yes;
                if (th_PreparePrint.IsAlive)
                {
                    dr_MsgBoxResult = c_TMessageBox.Show("Another preparation job is running. \r\n\r\nWould you like to stop it to run this preparation instead?", "Preparation already running", MessageBoxButtons.YesNo, TMessageBox.MessageIcon.Question);
                }
                if (dr_MsgBoxResult == DialogResult.Yes)
                {
                    if (th_PreparePrint.IsAlive)
                    {
                        th_PreparePrint.Abort();
                    }
                    if (th_PreparePrint.ThreadState != System.Threading.ThreadState.Unstarted)
                    {
                        th_PreparePrint = new Thread(new ParameterizedThreadStart(THREAD_PreparePrint));
                    }
                    THREAD_Parameters c_Parameters = new THREAD_Parameters();
                    DataGridViewSelectedRowCollection dgvSelectedRowCollection = dgv_Customers.SelectedRows;
                    int i_CustomerID = Convert.ToInt32(dgvSelectedRowCollection[0].Cells["CustomerID"].Value.ToString());
                    c_Parameters.c_DbClient = c_DbClient;
                    // The rows are selected from the full local order table rather than the
                    // de-duplicated view, so every photo of a multi-photo product is included.
                    c_Parameters.adr_OrderDetails = dt_LocalOrdersDataTable.Select("CustomerID = " + i_CustomerID);
                    th_PreparePrint.Priority = ThreadPriority.BelowNormal;
                    try
                    {
                        th_PreparePrint.Start(c_Parameters);
                    }
                    catch (Exception ex)
                    {
                        DebugAndLog.Debugging DebugOut = new DebugAndLog.Debugging();
                        DebugOut.CatchException("btn_PreparePrint_Click", ex.Message, ex);
                    }
                }
            }
        }
        private void dgv_OrderDetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Fires every 1000 ms. Counts are shown only when ThreadState equals Running exactly; with
        /// 3 of 10 done, the button reads "Prepare Print", then "Working..." and "[3/10]" on the
        /// following lines.
        /// </summary>
        private void tmr_PrintPrepareButtonUpdate_Tick(object sender, EventArgs e)
        {
            String s_MsgTitle = "Prepare Print";
            String s_MsgStatus = "Idle...\r\n ";

            if (th_PreparePrint.ThreadState == System.Threading.ThreadState.Running)
            {
                s_MsgStatus = "Working...\r\n[" + i_PhotosCompleted + "/" + i_Photos2Prepare + "]";
            }
            btn_PreparePrint.Text = s_MsgTitle + "\r\n" + s_MsgStatus;
        }
        /// <summary>
        /// SaleDate holds ticks and is shown as short date plus time; a null value converts to 0
        /// ticks, i.e. the first day of year 1.
        /// </summary>
        private void dgv_Customers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (dgv_Customers.Columns[e.ColumnIndex].Name == "SaleDate")
            {
                if (rowIndex < c_DbClient.Customer.DefaultView.Count)
                {
                    if (dgv_Customers.Rows[e.RowIndex].Visible)
                    {
                        e.FormattingApplied = true;
                        Int64 ticks = Convert.ToInt64(e.Value);
                        DateTime ts = new DateTime(ticks);
                        e.Value = ts.ToShortDateString() + " " + ts.ToShortTimeString();
                    }
                }
            }
            if (dgv_Customers.Columns[e.ColumnIndex].Name == "CCData")
            {
                if (rowIndex < c_DbClient.Customer.DefaultView.Count)
                {
                    if (e.Value != null)
                    {
                        // A CcPurchaseID above zero shows "CC details" on the button, and zero or
                        // a negative value shows "No CC".
                        if ((int)e.Value > 0)
                        {
                            e.Value = "CC details";
                        }
                        else
                        {
                            e.Value = "No CC";
                        }
                        e.FormattingApplied = true;
                    }
                }
            }
            if (dgv_Customers.Columns[e.ColumnIndex].Name == "EditCustomer")
            {
                // Button cells have no bound value, so the label is set on every format pass.
                e.Value = "Edit";
            }
        }
        /// <summary>
        /// Flips the persisted setting, updates the menu text to match, and saves it at once, so
        /// the choice survives a restart.
        /// </summary>
        private void requirePasswordOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates)
            {
                requirePasswordOToolStripMenuItem.Text = "Require password on updates - Off";
                global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates = false;
            }
            else
            {
                requirePasswordOToolStripMenuItem.Text = "Require password on updates - On";
                global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates = true;
            }
            global::BackOffice.Properties.Settings.Default.Save();
        }
        private void dgv_Customers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (dgv_Customers.Columns[e.ColumnIndex].Name == "CCData")
            {
                // The CcPurchaseID is read again from the client's Customer table, not from the
                // formatted cell, and the dialog opens for "No CC" rows as well.
                int customerID = (int)dgv_Customers.Rows[e.RowIndex].Cells["CustomerID"].Value;
                DataRow[] rows = this.c_DbClient.Customer.Select("CustomerID = " + customerID);
                CCDetails f = new CCDetails(c_DbClient, (Int32)rows[0]["CcPurchaseID"]);
                f.ShowDialog();
                BindOrderDetailsData();
            }
            if (dgv_Customers.Columns[e.ColumnIndex].Name == "EditCustomer")
            {
                int customerID = (int)dgv_Customers.Rows[e.RowIndex].Cells["CustomerID"].Value;
                // The customer editor is modal, and the rebind afterwards shows its changes in
                // both grids.
                EditCustomer c_EditCustomer = new EditCustomer(c_DbClient, customerID);
                c_EditCustomer.ShowDialog();
                BindOrderDetailsData();
            }
        }
        private void dgv_Customers_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }
    }
}
