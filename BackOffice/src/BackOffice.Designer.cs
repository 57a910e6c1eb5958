namespace BackOffice
{
    partial class BackOffice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackOffice));
            this.gb_Customers = new System.Windows.Forms.GroupBox();
            this.dgv_Customers = new System.Windows.Forms.DataGridView();
            this.gb_OrderDetails = new System.Windows.Forms.GroupBox();
            this.btn_MarkAllAsCollected = new System.Windows.Forms.Button();
            this.btn_MarkAsCollected = new System.Windows.Forms.Button();
            this.dgv_OrderDetails = new System.Windows.Forms.DataGridView();
            this.OrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductThumbnail = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductOptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndividualLayoutFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SoldBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Collected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MarkedCollectedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CollectionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MultiProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_RemoveProduct = new System.Windows.Forms.Button();
            this.gb_PaymentDetails = new System.Windows.Forms.GroupBox();
            this.lbl_AmountPaid = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_Shipping = new System.Windows.Forms.Label();
            this.lbl_Other = new System.Windows.Forms.Label();
            this.lbl_Discount = new System.Windows.Forms.Label();
            this.lbl_ShippingTax = new System.Windows.Forms.Label();
            this.lbl_ProductTax = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_SumLabel = new System.Windows.Forms.Label();
            this.lbl_Sum = new System.Windows.Forms.Label();
            this.lbl_ShippingText = new System.Windows.Forms.Label();
            this.lbl_DiscountText = new System.Windows.Forms.Label();
            this.lbl_DiscountPercent = new System.Windows.Forms.Label();
            this.lbl_TotalLabel = new System.Windows.Forms.Label();
            this.lbl_Total = new System.Windows.Forms.Label();
            this.lbl_OtherText = new System.Windows.Forms.Label();
            this.lbl_UpdatedDate = new System.Windows.Forms.Label();
            this.lbl_UpdatedLabel = new System.Windows.Forms.Label();
            this.btn_PaidInFull = new System.Windows.Forms.Button();
            this.lbl_Balance = new System.Windows.Forms.Label();
            this.lbl_BalanceLabel = new System.Windows.Forms.Label();
            this.lbl_AmountPaidText = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_PrintReceipt = new System.Windows.Forms.Button();
            this.btn_Reload = new System.Windows.Forms.Button();
            this.btn_PreparePrint = new System.Windows.Forms.Button();
            this.tmr_PrintPrepareButtonUpdate = new System.Windows.Forms.Timer(this.components);
            this.mnu_Categorizer = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requirePasswordOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CustID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EditCustomer = new System.Windows.Forms.DataGridViewButtonColumn();
            this.CCData = new System.Windows.Forms.DataGridViewButtonColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StreetAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Postcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Region = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MobilePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CollectionQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CollectionAnswer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingStreetAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingPostCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingRegion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailList = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gb_Customers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Customers)).BeginInit();
            this.gb_OrderDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OrderDetails)).BeginInit();
            this.gb_PaymentDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mnu_Categorizer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Customers
            // 
            this.gb_Customers.Controls.Add(this.dgv_Customers);
            this.gb_Customers.ForeColor = System.Drawing.Color.Silver;
            this.gb_Customers.Location = new System.Drawing.Point(12, 27);
            this.gb_Customers.Name = "gb_Customers";
            this.gb_Customers.Size = new System.Drawing.Size(992, 263);
            this.gb_Customers.TabIndex = 5;
            this.gb_Customers.TabStop = false;
            this.gb_Customers.Text = "Customers / Orders";
            // 
            // dgv_Customers
            // 
            this.dgv_Customers.AllowUserToAddRows = false;
            this.dgv_Customers.AllowUserToDeleteRows = false;
            this.dgv_Customers.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_Customers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgv_Customers.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Customers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Customers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Customers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustID,
            this.EditCustomer,
            this.CCData,
            this.FirstName,
            this.LastName,
            this.StreetAddress,
            this.Postcode,
            this.City,
            this.Region,
            this.Email,
            this.Phone,
            this.MobilePhone,
            this.CustomerComment,
            this.CollectionQuestion,
            this.CollectionAnswer,
            this.BillingFirstName,
            this.BillingLastName,
            this.BillingStreetAddress,
            this.BillingPostCode,
            this.BillingCity,
            this.BillingRegion,
            this.BillingEmail,
            this.BillingPhone,
            this.SaleDate,
            this.EmailList});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Customers.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Customers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Customers.GridColor = System.Drawing.Color.Gray;
            this.dgv_Customers.Location = new System.Drawing.Point(3, 16);
            this.dgv_Customers.MultiSelect = false;
            this.dgv_Customers.Name = "dgv_Customers";
            this.dgv_Customers.RowHeadersVisible = false;
            this.dgv_Customers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Customers.Size = new System.Drawing.Size(986, 244);
            this.dgv_Customers.TabIndex = 0;
            this.dgv_Customers.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Customers_CellFormatting);
            this.dgv_Customers.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv_Customers_ColumnWidthChanged);
            this.dgv_Customers.SelectionChanged += new System.EventHandler(this.dgv_Customers_SelectionChanged);
            this.dgv_Customers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Customers_CellContentClick);
            // 
            // gb_OrderDetails
            // 
            this.gb_OrderDetails.Controls.Add(this.btn_MarkAllAsCollected);
            this.gb_OrderDetails.Controls.Add(this.btn_MarkAsCollected);
            this.gb_OrderDetails.Controls.Add(this.dgv_OrderDetails);
            this.gb_OrderDetails.Controls.Add(this.btn_RemoveProduct);
            this.gb_OrderDetails.ForeColor = System.Drawing.Color.Silver;
            this.gb_OrderDetails.Location = new System.Drawing.Point(12, 296);
            this.gb_OrderDetails.Name = "gb_OrderDetails";
            this.gb_OrderDetails.Size = new System.Drawing.Size(989, 258);
            this.gb_OrderDetails.TabIndex = 6;
            this.gb_OrderDetails.TabStop = false;
            this.gb_OrderDetails.Text = "Order details";
            // 
            // btn_MarkAllAsCollected
            // 
            this.btn_MarkAllAsCollected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MarkAllAsCollected.Location = new System.Drawing.Point(878, 76);
            this.btn_MarkAllAsCollected.Name = "btn_MarkAllAsCollected";
            this.btn_MarkAllAsCollected.Size = new System.Drawing.Size(105, 54);
            this.btn_MarkAllAsCollected.TabIndex = 5;
            this.btn_MarkAllAsCollected.Text = "All Collected";
            this.btn_MarkAllAsCollected.UseVisualStyleBackColor = true;
            this.btn_MarkAllAsCollected.Click += new System.EventHandler(this.btn_MarkAllAsCollected_Click);
            // 
            // btn_MarkAsCollected
            // 
            this.btn_MarkAsCollected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MarkAsCollected.Location = new System.Drawing.Point(878, 16);
            this.btn_MarkAsCollected.Name = "btn_MarkAsCollected";
            this.btn_MarkAsCollected.Size = new System.Drawing.Size(105, 54);
            this.btn_MarkAsCollected.TabIndex = 4;
            this.btn_MarkAsCollected.Text = "Toggle collected";
            this.btn_MarkAsCollected.UseVisualStyleBackColor = true;
            this.btn_MarkAsCollected.Click += new System.EventHandler(this.btn_MarkAsCollected_Click);
            // 
            // dgv_OrderDetails
            // 
            this.dgv_OrderDetails.AllowUserToAddRows = false;
            this.dgv_OrderDetails.AllowUserToDeleteRows = false;
            this.dgv_OrderDetails.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_OrderDetails.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgv_OrderDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_OrderDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OrderID,
            this.CustomerID,
            this.ProductThumbnail,
            this.ImageID,
            this.ProductFilename,
            this.ProductOptionID,
            this.Comment,
            this.Description,
            this.Quantity,
            this.IndividualLayoutFile,
            this.Price,
            this.SoldBy,
            this.Collected,
            this.MarkedCollectedBy,
            this.CollectionDate,
            this.SalesDate,
            this.MultiProductID});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_OrderDetails.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_OrderDetails.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgv_OrderDetails.GridColor = System.Drawing.Color.Gray;
            this.dgv_OrderDetails.Location = new System.Drawing.Point(3, 16);
            this.dgv_OrderDetails.MultiSelect = false;
            this.dgv_OrderDetails.Name = "dgv_OrderDetails";
            this.dgv_OrderDetails.RowHeadersVisible = false;
            this.dgv_OrderDetails.RowTemplate.Height = 50;
            this.dgv_OrderDetails.RowTemplate.ReadOnly = true;
            this.dgv_OrderDetails.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_OrderDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_OrderDetails.Size = new System.Drawing.Size(869, 239);
            this.dgv_OrderDetails.TabIndex = 0;
            this.dgv_OrderDetails.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_OrderDetails_CellMouseLeave);
            this.dgv_OrderDetails.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_OrderDetails_CellFormatting);
            this.dgv_OrderDetails.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_OrderDetails_CellMouseEnter);
            this.dgv_OrderDetails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_OrderDetails_CellContentClick);
            // 
            // OrderID
            // 
            this.OrderID.HeaderText = "ID";
            this.OrderID.MinimumWidth = 40;
            this.OrderID.Name = "OrderID";
            this.OrderID.ReadOnly = true;
            this.OrderID.Visible = false;
            this.OrderID.Width = 43;
            // 
            // CustomerID
            // 
            this.CustomerID.HeaderText = "Customer ID";
            this.CustomerID.MinimumWidth = 40;
            this.CustomerID.Name = "CustomerID";
            this.CustomerID.ReadOnly = true;
            this.CustomerID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CustomerID.Visible = false;
            this.CustomerID.Width = 64;
            // 
            // ProductThumbnail
            // 
            this.ProductThumbnail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Silver;
            this.ProductThumbnail.DefaultCellStyle = dataGridViewCellStyle3;
            this.ProductThumbnail.HeaderText = "Photo";
            this.ProductThumbnail.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.ProductThumbnail.MinimumWidth = 40;
            this.ProductThumbnail.Name = "ProductThumbnail";
            this.ProductThumbnail.ReadOnly = true;
            this.ProductThumbnail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ProductThumbnail.Width = 60;
            // 
            // ImageID
            // 
            this.ImageID.HeaderText = "ImageID";
            this.ImageID.MinimumWidth = 40;
            this.ImageID.Name = "ImageID";
            this.ImageID.ReadOnly = true;
            this.ImageID.Visible = false;
            // 
            // ProductFilename
            // 
            this.ProductFilename.HeaderText = "Filename";
            this.ProductFilename.MinimumWidth = 40;
            this.ProductFilename.Name = "ProductFilename";
            this.ProductFilename.ReadOnly = true;
            // 
            // ProductOptionID
            // 
            this.ProductOptionID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ProductOptionID.HeaderText = "Product Option";
            this.ProductOptionID.MinimumWidth = 40;
            this.ProductOptionID.Name = "ProductOptionID";
            this.ProductOptionID.ReadOnly = true;
            this.ProductOptionID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ProductOptionID.Width = 76;
            // 
            // Comment
            // 
            this.Comment.HeaderText = "Comment";
            this.Comment.MinimumWidth = 40;
            this.Comment.Name = "Comment";
            this.Comment.ReadOnly = true;
            this.Comment.Visible = false;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Description.HeaderText = "Description";
            this.Description.MinimumWidth = 40;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Description.Width = 250;
            // 
            // Quantity
            // 
            this.Quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.MinimumWidth = 40;
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.Visible = false;
            // 
            // IndividualLayoutFile
            // 
            this.IndividualLayoutFile.HeaderText = "Layout File";
            this.IndividualLayoutFile.MinimumWidth = 40;
            this.IndividualLayoutFile.Name = "IndividualLayoutFile";
            this.IndividualLayoutFile.ReadOnly = true;
            this.IndividualLayoutFile.Visible = false;
            this.IndividualLayoutFile.Width = 77;
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Price.HeaderText = "Price";
            this.Price.MinimumWidth = 40;
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Price.Width = 40;
            // 
            // SoldBy
            // 
            this.SoldBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SoldBy.HeaderText = "Sold by";
            this.SoldBy.MinimumWidth = 40;
            this.SoldBy.Name = "SoldBy";
            this.SoldBy.ReadOnly = true;
            this.SoldBy.Width = 62;
            // 
            // Collected
            // 
            this.Collected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Collected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Collected.HeaderText = "Collected";
            this.Collected.MinimumWidth = 40;
            this.Collected.Name = "Collected";
            this.Collected.ReadOnly = true;
            this.Collected.Width = 57;
            // 
            // MarkedCollectedBy
            // 
            this.MarkedCollectedBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MarkedCollectedBy.HeaderText = "Collected by";
            this.MarkedCollectedBy.MinimumWidth = 40;
            this.MarkedCollectedBy.Name = "MarkedCollectedBy";
            this.MarkedCollectedBy.ReadOnly = true;
            this.MarkedCollectedBy.Width = 83;
            // 
            // CollectionDate
            // 
            this.CollectionDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CollectionDate.HeaderText = "Collection date";
            this.CollectionDate.MinimumWidth = 40;
            this.CollectionDate.Name = "CollectionDate";
            this.CollectionDate.ReadOnly = true;
            this.CollectionDate.Width = 94;
            // 
            // SalesDate
            // 
            this.SalesDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SalesDate.HeaderText = "Sales date";
            this.SalesDate.MinimumWidth = 40;
            this.SalesDate.Name = "SalesDate";
            this.SalesDate.ReadOnly = true;
            this.SalesDate.Width = 76;
            // 
            // MultiProductID
            // 
            this.MultiProductID.HeaderText = "MultiProductID";
            this.MultiProductID.MinimumWidth = 40;
            this.MultiProductID.Name = "MultiProductID";
            this.MultiProductID.ReadOnly = true;
            this.MultiProductID.Visible = false;
            // 
            // btn_RemoveProduct
            // 
            this.btn_RemoveProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemoveProduct.Location = new System.Drawing.Point(878, 136);
            this.btn_RemoveProduct.Name = "btn_RemoveProduct";
            this.btn_RemoveProduct.Size = new System.Drawing.Size(105, 114);
            this.btn_RemoveProduct.TabIndex = 3;
            this.btn_RemoveProduct.Text = "Edit product";
            this.btn_RemoveProduct.UseVisualStyleBackColor = true;
            this.btn_RemoveProduct.Click += new System.EventHandler(this.btn_RemoveProduct_Click);
            // 
            // gb_PaymentDetails
            // 
            this.gb_PaymentDetails.Controls.Add(this.lbl_AmountPaid);
            this.gb_PaymentDetails.Controls.Add(this.panel1);
            this.gb_PaymentDetails.Controls.Add(this.lbl_UpdatedDate);
            this.gb_PaymentDetails.Controls.Add(this.lbl_UpdatedLabel);
            this.gb_PaymentDetails.Controls.Add(this.btn_PaidInFull);
            this.gb_PaymentDetails.Controls.Add(this.lbl_Balance);
            this.gb_PaymentDetails.Controls.Add(this.lbl_BalanceLabel);
            this.gb_PaymentDetails.Controls.Add(this.lbl_AmountPaidText);
            this.gb_PaymentDetails.ForeColor = System.Drawing.Color.Silver;
            this.gb_PaymentDetails.Location = new System.Drawing.Point(12, 560);
            this.gb_PaymentDetails.Name = "gb_PaymentDetails";
            this.gb_PaymentDetails.Size = new System.Drawing.Size(466, 162);
            this.gb_PaymentDetails.TabIndex = 0;
            this.gb_PaymentDetails.TabStop = false;
            this.gb_PaymentDetails.Text = "Payment Details";
            // 
            // lbl_AmountPaid
            // 
            this.lbl_AmountPaid.Location = new System.Drawing.Point(266, 103);
            this.lbl_AmountPaid.Name = "lbl_AmountPaid";
            this.lbl_AmountPaid.Size = new System.Drawing.Size(69, 17);
            this.lbl_AmountPaid.TabIndex = 24;
            this.lbl_AmountPaid.Text = "0.00";
            this.lbl_AmountPaid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbl_Shipping);
            this.panel1.Controls.Add(this.lbl_Other);
            this.panel1.Controls.Add(this.lbl_Discount);
            this.panel1.Controls.Add(this.lbl_ShippingTax);
            this.panel1.Controls.Add(this.lbl_ProductTax);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbl_SumLabel);
            this.panel1.Controls.Add(this.lbl_Sum);
            this.panel1.Controls.Add(this.lbl_ShippingText);
            this.panel1.Controls.Add(this.lbl_DiscountText);
            this.panel1.Controls.Add(this.lbl_DiscountPercent);
            this.panel1.Controls.Add(this.lbl_TotalLabel);
            this.panel1.Controls.Add(this.lbl_Total);
            this.panel1.Controls.Add(this.lbl_OtherText);
            this.panel1.ForeColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(6, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(188, 140);
            this.panel1.TabIndex = 23;
            // 
            // lbl_Shipping
            // 
            this.lbl_Shipping.Location = new System.Drawing.Point(61, 90);
            this.lbl_Shipping.Name = "lbl_Shipping";
            this.lbl_Shipping.Size = new System.Drawing.Size(55, 13);
            this.lbl_Shipping.TabIndex = 27;
            this.lbl_Shipping.Text = "0.00";
            this.lbl_Shipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Other
            // 
            this.lbl_Other.Location = new System.Drawing.Point(61, 63);
            this.lbl_Other.Name = "lbl_Other";
            this.lbl_Other.Size = new System.Drawing.Size(55, 13);
            this.lbl_Other.TabIndex = 26;
            this.lbl_Other.Text = "0.00";
            this.lbl_Other.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Discount
            // 
            this.lbl_Discount.Location = new System.Drawing.Point(61, 37);
            this.lbl_Discount.Name = "lbl_Discount";
            this.lbl_Discount.Size = new System.Drawing.Size(55, 13);
            this.lbl_Discount.TabIndex = 25;
            this.lbl_Discount.Text = "0";
            this.lbl_Discount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ShippingTax
            // 
            this.lbl_ShippingTax.Location = new System.Drawing.Point(121, 90);
            this.lbl_ShippingTax.Name = "lbl_ShippingTax";
            this.lbl_ShippingTax.Size = new System.Drawing.Size(62, 13);
            this.lbl_ShippingTax.TabIndex = 24;
            this.lbl_ShippingTax.Text = "0.00";
            this.lbl_ShippingTax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_ProductTax
            // 
            this.lbl_ProductTax.Location = new System.Drawing.Point(121, 65);
            this.lbl_ProductTax.Name = "lbl_ProductTax";
            this.lbl_ProductTax.Size = new System.Drawing.Size(62, 13);
            this.lbl_ProductTax.TabIndex = 23;
            this.lbl_ProductTax.Text = "0.00";
            this.lbl_ProductTax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(146, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Tax";
            // 
            // lbl_SumLabel
            // 
            this.lbl_SumLabel.AutoSize = true;
            this.lbl_SumLabel.Location = new System.Drawing.Point(7, 14);
            this.lbl_SumLabel.Name = "lbl_SumLabel";
            this.lbl_SumLabel.Size = new System.Drawing.Size(28, 13);
            this.lbl_SumLabel.TabIndex = 4;
            this.lbl_SumLabel.Text = "Sum";
            // 
            // lbl_Sum
            // 
            this.lbl_Sum.Location = new System.Drawing.Point(61, 14);
            this.lbl_Sum.Name = "lbl_Sum";
            this.lbl_Sum.Size = new System.Drawing.Size(55, 13);
            this.lbl_Sum.TabIndex = 5;
            this.lbl_Sum.Text = "0.00";
            this.lbl_Sum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ShippingText
            // 
            this.lbl_ShippingText.AutoSize = true;
            this.lbl_ShippingText.Location = new System.Drawing.Point(7, 91);
            this.lbl_ShippingText.Name = "lbl_ShippingText";
            this.lbl_ShippingText.Size = new System.Drawing.Size(48, 13);
            this.lbl_ShippingText.TabIndex = 7;
            this.lbl_ShippingText.Text = "Shipping";
            // 
            // lbl_DiscountText
            // 
            this.lbl_DiscountText.AutoSize = true;
            this.lbl_DiscountText.Location = new System.Drawing.Point(7, 37);
            this.lbl_DiscountText.Name = "lbl_DiscountText";
            this.lbl_DiscountText.Size = new System.Drawing.Size(49, 13);
            this.lbl_DiscountText.TabIndex = 9;
            this.lbl_DiscountText.Text = "Discount";
            // 
            // lbl_DiscountPercent
            // 
            this.lbl_DiscountPercent.AutoSize = true;
            this.lbl_DiscountPercent.Location = new System.Drawing.Point(118, 37);
            this.lbl_DiscountPercent.Name = "lbl_DiscountPercent";
            this.lbl_DiscountPercent.Size = new System.Drawing.Size(15, 13);
            this.lbl_DiscountPercent.TabIndex = 10;
            this.lbl_DiscountPercent.Text = "%";
            // 
            // lbl_TotalLabel
            // 
            this.lbl_TotalLabel.AutoSize = true;
            this.lbl_TotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TotalLabel.Location = new System.Drawing.Point(7, 112);
            this.lbl_TotalLabel.Name = "lbl_TotalLabel";
            this.lbl_TotalLabel.Size = new System.Drawing.Size(36, 13);
            this.lbl_TotalLabel.TabIndex = 11;
            this.lbl_TotalLabel.Text = "Total";
            // 
            // lbl_Total
            // 
            this.lbl_Total.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Total.Location = new System.Drawing.Point(39, 111);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(77, 14);
            this.lbl_Total.TabIndex = 12;
            this.lbl_Total.Text = "0.00";
            this.lbl_Total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OtherText
            // 
            this.lbl_OtherText.AutoSize = true;
            this.lbl_OtherText.Location = new System.Drawing.Point(7, 63);
            this.lbl_OtherText.Name = "lbl_OtherText";
            this.lbl_OtherText.Size = new System.Drawing.Size(33, 13);
            this.lbl_OtherText.TabIndex = 13;
            this.lbl_OtherText.Text = "Other";
            // 
            // lbl_UpdatedDate
            // 
            this.lbl_UpdatedDate.AutoSize = true;
            this.lbl_UpdatedDate.Location = new System.Drawing.Point(202, 52);
            this.lbl_UpdatedDate.Name = "lbl_UpdatedDate";
            this.lbl_UpdatedDate.Size = new System.Drawing.Size(27, 13);
            this.lbl_UpdatedDate.TabIndex = 21;
            this.lbl_UpdatedDate.Text = "N/A";
            // 
            // lbl_UpdatedLabel
            // 
            this.lbl_UpdatedLabel.AutoSize = true;
            this.lbl_UpdatedLabel.Location = new System.Drawing.Point(200, 31);
            this.lbl_UpdatedLabel.Name = "lbl_UpdatedLabel";
            this.lbl_UpdatedLabel.Size = new System.Drawing.Size(72, 13);
            this.lbl_UpdatedLabel.TabIndex = 20;
            this.lbl_UpdatedLabel.Text = "Last updated:";
            // 
            // btn_PaidInFull
            // 
            this.btn_PaidInFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PaidInFull.Location = new System.Drawing.Point(341, 16);
            this.btn_PaidInFull.Name = "btn_PaidInFull";
            this.btn_PaidInFull.Size = new System.Drawing.Size(119, 140);
            this.btn_PaidInFull.TabIndex = 4;
            this.btn_PaidInFull.Text = "Payment";
            this.btn_PaidInFull.UseVisualStyleBackColor = true;
            this.btn_PaidInFull.Click += new System.EventHandler(this.btn_PaidInFull_Click);
            // 
            // lbl_Balance
            // 
            this.lbl_Balance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Balance.Location = new System.Drawing.Point(266, 128);
            this.lbl_Balance.Name = "lbl_Balance";
            this.lbl_Balance.Size = new System.Drawing.Size(69, 14);
            this.lbl_Balance.TabIndex = 18;
            this.lbl_Balance.Text = "0.00";
            this.lbl_Balance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BalanceLabel
            // 
            this.lbl_BalanceLabel.AutoSize = true;
            this.lbl_BalanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BalanceLabel.Location = new System.Drawing.Point(200, 128);
            this.lbl_BalanceLabel.Name = "lbl_BalanceLabel";
            this.lbl_BalanceLabel.Size = new System.Drawing.Size(53, 13);
            this.lbl_BalanceLabel.TabIndex = 17;
            this.lbl_BalanceLabel.Text = "Balance";
            // 
            // lbl_AmountPaidText
            // 
            this.lbl_AmountPaidText.AutoSize = true;
            this.lbl_AmountPaidText.Location = new System.Drawing.Point(200, 104);
            this.lbl_AmountPaidText.Name = "lbl_AmountPaidText";
            this.lbl_AmountPaidText.Size = new System.Drawing.Size(67, 13);
            this.lbl_AmountPaidText.TabIndex = 15;
            this.lbl_AmountPaidText.Text = "Amount Paid";
            // 
            // btn_Close
            // 
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(857, 644);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(147, 78);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Close Back Office";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_PrintReceipt
            // 
            this.btn_PrintReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PrintReceipt.Location = new System.Drawing.Point(670, 560);
            this.btn_PrintReceipt.Name = "btn_PrintReceipt";
            this.btn_PrintReceipt.Size = new System.Drawing.Size(178, 162);
            this.btn_PrintReceipt.TabIndex = 1;
            this.btn_PrintReceipt.Text = "Print Receipt";
            this.btn_PrintReceipt.UseVisualStyleBackColor = true;
            this.btn_PrintReceipt.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_Reload
            // 
            this.btn_Reload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Reload.Location = new System.Drawing.Point(857, 560);
            this.btn_Reload.Name = "btn_Reload";
            this.btn_Reload.Size = new System.Drawing.Size(147, 78);
            this.btn_Reload.TabIndex = 7;
            this.btn_Reload.Text = "Reload";
            this.btn_Reload.UseVisualStyleBackColor = true;
            this.btn_Reload.Click += new System.EventHandler(this.btn_Reload_Click);
            // 
            // btn_PreparePrint
            // 
            this.btn_PreparePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreparePrint.Location = new System.Drawing.Point(484, 560);
            this.btn_PreparePrint.Name = "btn_PreparePrint";
            this.btn_PreparePrint.Size = new System.Drawing.Size(178, 162);
            this.btn_PreparePrint.TabIndex = 8;
            this.btn_PreparePrint.Text = "Prepare Print";
            this.btn_PreparePrint.UseVisualStyleBackColor = true;
            this.btn_PreparePrint.Click += new System.EventHandler(this.btn_PreparePrint_Click);
            // 
            // tmr_PrintPrepareButtonUpdate
            // 
            this.tmr_PrintPrepareButtonUpdate.Enabled = true;
            this.tmr_PrintPrepareButtonUpdate.Interval = 1000;
            this.tmr_PrintPrepareButtonUpdate.Tick += new System.EventHandler(this.tmr_PrintPrepareButtonUpdate_Tick);
            // 
            // mnu_Categorizer
            // 
            this.mnu_Categorizer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem});
            this.mnu_Categorizer.Location = new System.Drawing.Point(0, 0);
            this.mnu_Categorizer.Name = "mnu_Categorizer";
            this.mnu_Categorizer.Size = new System.Drawing.Size(1016, 24);
            this.mnu_Categorizer.TabIndex = 9;
            this.mnu_Categorizer.Text = "menuStrip1";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.requirePasswordOToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // requirePasswordOToolStripMenuItem
            // 
            this.requirePasswordOToolStripMenuItem.Name = "requirePasswordOToolStripMenuItem";
            this.requirePasswordOToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.requirePasswordOToolStripMenuItem.Text = "Require password on updates - ON";
            this.requirePasswordOToolStripMenuItem.Click += new System.EventHandler(this.requirePasswordOToolStripMenuItem_Click);
            // 
            // CustID
            // 
            this.CustID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.CustID.HeaderText = "ID";
            this.CustID.MinimumWidth = 40;
            this.CustID.Name = "CustID";
            this.CustID.ReadOnly = true;
            this.CustID.Visible = false;
            this.CustID.Width = 40;
            // 
            // EditCustomer
            // 
            this.EditCustomer.FillWeight = 40F;
            this.EditCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditCustomer.HeaderText = "Edit";
            this.EditCustomer.Name = "EditCustomer";
            this.EditCustomer.ReadOnly = true;
            this.EditCustomer.Text = "Edit";
            this.EditCustomer.ToolTipText = "Edit customer info";
            this.EditCustomer.Width = 40;
            // 
            // CCData
            // 
            this.CCData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.CCData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CCData.HeaderText = "CC Details";
            this.CCData.MinimumWidth = 40;
            this.CCData.Name = "CCData";
            this.CCData.ReadOnly = true;
            this.CCData.ToolTipText = "View CC details";
            this.CCData.Width = 62;
            // 
            // FirstName
            // 
            this.FirstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FirstName.HeaderText = "First name";
            this.FirstName.MinimumWidth = 40;
            this.FirstName.Name = "FirstName";
            this.FirstName.ReadOnly = true;
            this.FirstName.Width = 80;
            // 
            // LastName
            // 
            this.LastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.LastName.HeaderText = "Last name";
            this.LastName.MinimumWidth = 40;
            this.LastName.Name = "LastName";
            this.LastName.ReadOnly = true;
            this.LastName.Width = 81;
            // 
            // StreetAddress
            // 
            this.StreetAddress.HeaderText = "Street address";
            this.StreetAddress.MinimumWidth = 40;
            this.StreetAddress.Name = "StreetAddress";
            this.StreetAddress.ReadOnly = true;
            // 
            // Postcode
            // 
            this.Postcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Postcode.HeaderText = "Post code";
            this.Postcode.MinimumWidth = 40;
            this.Postcode.Name = "Postcode";
            this.Postcode.ReadOnly = true;
            this.Postcode.Width = 80;
            // 
            // City
            // 
            this.City.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.City.HeaderText = "City";
            this.City.MinimumWidth = 40;
            this.City.Name = "City";
            this.City.ReadOnly = true;
            this.City.Width = 49;
            // 
            // Region
            // 
            this.Region.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Region.HeaderText = "Region";
            this.Region.MinimumWidth = 40;
            this.Region.Name = "Region";
            this.Region.ReadOnly = true;
            this.Region.Width = 66;
            // 
            // Email
            // 
            this.Email.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Email.HeaderText = "Email";
            this.Email.MinimumWidth = 40;
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.Width = 57;
            // 
            // Phone
            // 
            this.Phone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Phone.HeaderText = "Phone";
            this.Phone.MinimumWidth = 40;
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.Width = 63;
            // 
            // MobilePhone
            // 
            this.MobilePhone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MobilePhone.HeaderText = "Mobile phone";
            this.MobilePhone.MinimumWidth = 40;
            this.MobilePhone.Name = "MobilePhone";
            this.MobilePhone.ReadOnly = true;
            this.MobilePhone.Width = 96;
            // 
            // CustomerComment
            // 
            this.CustomerComment.HeaderText = "Comment";
            this.CustomerComment.MinimumWidth = 40;
            this.CustomerComment.Name = "CustomerComment";
            this.CustomerComment.ReadOnly = true;
            // 
            // CollectionQuestion
            // 
            this.CollectionQuestion.HeaderText = "Collection question";
            this.CollectionQuestion.MinimumWidth = 40;
            this.CollectionQuestion.Name = "CollectionQuestion";
            this.CollectionQuestion.ReadOnly = true;
            this.CollectionQuestion.Width = 111;
            // 
            // CollectionAnswer
            // 
            this.CollectionAnswer.HeaderText = "Collection answer";
            this.CollectionAnswer.MinimumWidth = 40;
            this.CollectionAnswer.Name = "CollectionAnswer";
            this.CollectionAnswer.ReadOnly = true;
            this.CollectionAnswer.Width = 106;
            // 
            // BillingFirstName
            // 
            this.BillingFirstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BillingFirstName.HeaderText = "Bill First Name";
            this.BillingFirstName.MinimumWidth = 40;
            this.BillingFirstName.Name = "BillingFirstName";
            this.BillingFirstName.ReadOnly = true;
            this.BillingFirstName.Width = 90;
            // 
            // BillingLastName
            // 
            this.BillingLastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BillingLastName.HeaderText = "Bill Last Name";
            this.BillingLastName.MinimumWidth = 40;
            this.BillingLastName.Name = "BillingLastName";
            this.BillingLastName.ReadOnly = true;
            this.BillingLastName.Width = 91;
            // 
            // BillingStreetAddress
            // 
            this.BillingStreetAddress.HeaderText = "Bill Address";
            this.BillingStreetAddress.MinimumWidth = 40;
            this.BillingStreetAddress.Name = "BillingStreetAddress";
            this.BillingStreetAddress.ReadOnly = true;
            this.BillingStreetAddress.Width = 79;
            // 
            // BillingPostCode
            // 
            this.BillingPostCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BillingPostCode.HeaderText = "Bill Post Code";
            this.BillingPostCode.MinimumWidth = 40;
            this.BillingPostCode.Name = "BillingPostCode";
            this.BillingPostCode.ReadOnly = true;
            this.BillingPostCode.Width = 89;
            // 
            // BillingCity
            // 
            this.BillingCity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BillingCity.HeaderText = "Bill City";
            this.BillingCity.MinimumWidth = 40;
            this.BillingCity.Name = "BillingCity";
            this.BillingCity.ReadOnly = true;
            this.BillingCity.Width = 61;
            // 
            // BillingRegion
            // 
            this.BillingRegion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BillingRegion.HeaderText = "Bill Region";
            this.BillingRegion.MinimumWidth = 40;
            this.BillingRegion.Name = "BillingRegion";
            this.BillingRegion.ReadOnly = true;
            this.BillingRegion.Width = 76;
            // 
            // BillingEmail
            // 
            this.BillingEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BillingEmail.HeaderText = "Bill Email";
            this.BillingEmail.MinimumWidth = 40;
            this.BillingEmail.Name = "BillingEmail";
            this.BillingEmail.ReadOnly = true;
            this.BillingEmail.Width = 68;
            // 
            // BillingPhone
            // 
            this.BillingPhone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BillingPhone.HeaderText = "Bill Phone";
            this.BillingPhone.MinimumWidth = 40;
            this.BillingPhone.Name = "BillingPhone";
            this.BillingPhone.ReadOnly = true;
            this.BillingPhone.Width = 73;
            // 
            // SaleDate
            // 
            this.SaleDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SaleDate.HeaderText = "Sales date";
            this.SaleDate.MinimumWidth = 40;
            this.SaleDate.Name = "SaleDate";
            this.SaleDate.ReadOnly = true;
            this.SaleDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SaleDate.Width = 76;
            // 
            // EmailList
            // 
            this.EmailList.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EmailList.HeaderText = "Email list";
            this.EmailList.MinimumWidth = 40;
            this.EmailList.Name = "EmailList";
            this.EmailList.ReadOnly = true;
            this.EmailList.Width = 48;
            // 
            // BackOffice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.btn_PreparePrint);
            this.Controls.Add(this.btn_Reload);
            this.Controls.Add(this.btn_PrintReceipt);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.gb_PaymentDetails);
            this.Controls.Add(this.gb_OrderDetails);
            this.Controls.Add(this.gb_Customers);
            this.Controls.Add(this.mnu_Categorizer);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnu_Categorizer;
            this.Name = "BackOffice";
            this.Text = "ZALVATIA - Back Office";
            this.Load += new System.EventHandler(this.BackOffice_Load);
            this.gb_Customers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Customers)).EndInit();
            this.gb_OrderDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OrderDetails)).EndInit();
            this.gb_PaymentDetails.ResumeLayout(false);
            this.gb_PaymentDetails.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mnu_Categorizer.ResumeLayout(false);
            this.mnu_Categorizer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Customers;
        private System.Windows.Forms.DataGridView dgv_Customers;
        private System.Windows.Forms.GroupBox gb_OrderDetails;
        private System.Windows.Forms.DataGridView dgv_OrderDetails;
        private System.Windows.Forms.Button btn_RemoveProduct;
        private System.Windows.Forms.GroupBox gb_PaymentDetails;
        private System.Windows.Forms.Label lbl_DiscountPercent;
        private System.Windows.Forms.Label lbl_DiscountText;
        private System.Windows.Forms.Label lbl_ShippingText;
        private System.Windows.Forms.Label lbl_Sum;
        private System.Windows.Forms.Label lbl_SumLabel;
        private System.Windows.Forms.Label lbl_OtherText;
        private System.Windows.Forms.Label lbl_Total;
        private System.Windows.Forms.Label lbl_TotalLabel;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_PaidInFull;
        private System.Windows.Forms.Label lbl_Balance;
        private System.Windows.Forms.Label lbl_BalanceLabel;
        private System.Windows.Forms.Label lbl_AmountPaidText;
        private System.Windows.Forms.Label lbl_UpdatedDate;
        private System.Windows.Forms.Label lbl_UpdatedLabel;
        private System.Windows.Forms.Button btn_PrintReceipt;
        private System.Windows.Forms.Button btn_Reload;
        private System.Windows.Forms.Button btn_PreparePrint;
        private System.Windows.Forms.Timer tmr_PrintPrepareButtonUpdate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_ShippingTax;
        private System.Windows.Forms.Label lbl_ProductTax;
        private System.Windows.Forms.Button btn_MarkAllAsCollected;
        private System.Windows.Forms.Button btn_MarkAsCollected;
        private System.Windows.Forms.MenuStrip mnu_Categorizer;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem requirePasswordOToolStripMenuItem;
        private System.Windows.Forms.Label lbl_Other;
        private System.Windows.Forms.Label lbl_Discount;
        private System.Windows.Forms.Label lbl_Shipping;
        private System.Windows.Forms.Label lbl_AmountPaid;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerID;
        private System.Windows.Forms.DataGridViewImageColumn ProductThumbnail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductFilename;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductOptionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndividualLayoutFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn SoldBy;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Collected;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarkedCollectedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn CollectionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn MultiProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustID;
        private System.Windows.Forms.DataGridViewButtonColumn EditCustomer;
        private System.Windows.Forms.DataGridViewButtonColumn CCData;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StreetAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Postcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn Region;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn MobilePhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn CollectionQuestion;
        private System.Windows.Forms.DataGridViewTextBoxColumn CollectionAnswer;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingStreetAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingPostCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingRegion;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillingPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleDate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EmailList;
    }
}
