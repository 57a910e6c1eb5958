namespace ClientView
{
    partial class ClientMainCart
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
            this.gb_Cart = new System.Windows.Forms.GroupBox();
            this.gb_Totals = new System.Windows.Forms.GroupBox();
            this.gb_Customer = new System.Windows.Forms.GroupBox();
            this.dgv_Items = new System.Windows.Forms.DataGridView();
            this.ThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.DescriptionCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhotosCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantityCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_Right = new System.Windows.Forms.Panel();
            this.pnl_CartButtons = new System.Windows.Forms.Panel();
            this.pnl_Buttons = new System.Windows.Forms.Panel();
            this.btn_RemoveItem = new System.Windows.Forms.Button();
            this.btn_EmptyCart = new System.Windows.Forms.Button();
            this.lbl_ProductTotalText = new System.Windows.Forms.Label();
            this.lbl_ProductTotal = new System.Windows.Forms.Label();
            this.lbl_ProductTaxText = new System.Windows.Forms.Label();
            this.lbl_ProductTax = new System.Windows.Forms.Label();
            this.lbl_ShippingText = new System.Windows.Forms.Label();
            this.lbl_Shipping = new System.Windows.Forms.Label();
            this.lbl_TotalText = new System.Windows.Forms.Label();
            this.lbl_Total = new System.Windows.Forms.Label();
            this.lbl_FirstName = new System.Windows.Forms.Label();
            this.tb_FirstName = new System.Windows.Forms.TextBox();
            this.lbl_LastName = new System.Windows.Forms.Label();
            this.tb_LastName = new System.Windows.Forms.TextBox();
            this.lbl_StreetAddress = new System.Windows.Forms.Label();
            this.tb_StreetAddress = new System.Windows.Forms.TextBox();
            this.lbl_Zip = new System.Windows.Forms.Label();
            this.tb_Zip = new System.Windows.Forms.TextBox();
            this.lbl_City = new System.Windows.Forms.Label();
            this.tb_City = new System.Windows.Forms.TextBox();
            this.lbl_State = new System.Windows.Forms.Label();
            this.tb_State = new System.Windows.Forms.TextBox();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.tb_Email = new System.Windows.Forms.TextBox();
            this.lbl_Phone = new System.Windows.Forms.Label();
            this.tb_Phone = new System.Windows.Forms.TextBox();
            this.lbl_Mobile = new System.Windows.Forms.Label();
            this.tb_Mobile = new System.Windows.Forms.TextBox();
            this.chk_EmailList = new System.Windows.Forms.CheckBox();
            this.btn_SaveCart = new System.Windows.Forms.Button();
            this.btn_RestoreCart = new System.Windows.Forms.Button();
            this.btn_ContinueShopping = new System.Windows.Forms.Button();
            this.btn_Checkout = new System.Windows.Forms.Button();
            this.gb_Cart.SuspendLayout();
            this.gb_Totals.SuspendLayout();
            this.gb_Customer.SuspendLayout();
            this.pnl_Right.SuspendLayout();
            this.pnl_CartButtons.SuspendLayout();
            this.pnl_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Items)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Cart
            // 
            this.gb_Cart.Controls.Add(this.dgv_Items);
            this.gb_Cart.Controls.Add(this.pnl_CartButtons);
            this.gb_Cart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Cart.ForeColor = System.Drawing.Color.Silver;
            this.gb_Cart.Name = "gb_Cart";
            this.gb_Cart.TabIndex = 0;
            this.gb_Cart.TabStop = false;
            this.gb_Cart.Text = "Your Shopping Cart";
            // 
            // dgv_Items
            // 
            this.dgv_Items.AllowUserToAddRows = false;
            this.dgv_Items.AllowUserToDeleteRows = false;
            this.dgv_Items.AllowUserToResizeRows = false;
            this.dgv_Items.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_Items.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Items.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ThumbCol,
            this.DescriptionCol,
            this.SizeCol,
            this.PhotosCol,
            this.QuantityCol,
            this.PriceCol});
            this.dgv_Items.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_Items.DefaultCellStyle.ForeColor = System.Drawing.Color.Silver;
            this.dgv_Items.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Items.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_Items.MultiSelect = false;
            this.dgv_Items.Name = "dgv_Items";
            this.dgv_Items.ReadOnly = true;
            this.dgv_Items.RowHeadersVisible = false;
            this.dgv_Items.RowTemplate.Height = 54;
            this.dgv_Items.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Items.TabIndex = 0;
            // 
            // ThumbCol
            // 
            this.ThumbCol.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.ThumbCol.HeaderText = "";
            this.ThumbCol.Name = "ThumbCol";
            this.ThumbCol.ReadOnly = true;
            this.ThumbCol.Width = 60;
            // 
            // DescriptionCol
            // 
            this.DescriptionCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DescriptionCol.HeaderText = "Product";
            this.DescriptionCol.Name = "DescriptionCol";
            this.DescriptionCol.ReadOnly = true;
            // 
            // SizeCol
            // 
            this.SizeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SizeCol.HeaderText = "Size";
            this.SizeCol.Name = "SizeCol";
            this.SizeCol.ReadOnly = true;
            // 
            // PhotosCol
            // 
            this.PhotosCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PhotosCol.HeaderText = "Photos";
            this.PhotosCol.Name = "PhotosCol";
            this.PhotosCol.ReadOnly = true;
            // 
            // QuantityCol
            // 
            this.QuantityCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.QuantityCol.HeaderText = "Quantity";
            this.QuantityCol.Name = "QuantityCol";
            this.QuantityCol.ReadOnly = true;
            // 
            // PriceCol
            // 
            this.PriceCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PriceCol.HeaderText = "Price";
            this.PriceCol.Name = "PriceCol";
            this.PriceCol.ReadOnly = true;
            // 
            // pnl_CartButtons
            // 
            this.pnl_CartButtons.Controls.Add(this.btn_RemoveItem);
            this.pnl_CartButtons.Controls.Add(this.btn_EmptyCart);
            this.pnl_CartButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_CartButtons.Name = "pnl_CartButtons";
            this.pnl_CartButtons.Size = new System.Drawing.Size(540, 50);
            this.pnl_CartButtons.TabIndex = 1;
            // 
            // btn_RemoveItem
            // 
            this.btn_RemoveItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemoveItem.Location = new System.Drawing.Point(3, 5);
            this.btn_RemoveItem.Name = "btn_RemoveItem";
            this.btn_RemoveItem.Size = new System.Drawing.Size(160, 40);
            this.btn_RemoveItem.TabIndex = 0;
            this.btn_RemoveItem.Text = "Remove item";
            this.btn_RemoveItem.UseVisualStyleBackColor = true;
            this.btn_RemoveItem.Click += new System.EventHandler(this.btn_RemoveItem_Click);
            // 
            // btn_EmptyCart
            // 
            this.btn_EmptyCart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_EmptyCart.Location = new System.Drawing.Point(169, 5);
            this.btn_EmptyCart.Name = "btn_EmptyCart";
            this.btn_EmptyCart.Size = new System.Drawing.Size(160, 40);
            this.btn_EmptyCart.TabIndex = 1;
            this.btn_EmptyCart.Text = "Empty cart";
            this.btn_EmptyCart.UseVisualStyleBackColor = true;
            this.btn_EmptyCart.Click += new System.EventHandler(this.btn_EmptyCart_Click);
            // 
            // pnl_Right
            // 
            this.pnl_Right.Controls.Add(this.gb_Customer);
            this.pnl_Right.Controls.Add(this.gb_Totals);
            this.pnl_Right.Controls.Add(this.pnl_Buttons);
            this.pnl_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Right.Name = "pnl_Right";
            this.pnl_Right.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_Right.Size = new System.Drawing.Size(340, 600);
            this.pnl_Right.TabIndex = 1;
            // 
            // gb_Totals
            // 
            this.gb_Totals.Controls.Add(this.lbl_ProductTotalText);
            this.gb_Totals.Controls.Add(this.lbl_ProductTotal);
            this.gb_Totals.Controls.Add(this.lbl_ProductTaxText);
            this.gb_Totals.Controls.Add(this.lbl_ProductTax);
            this.gb_Totals.Controls.Add(this.lbl_ShippingText);
            this.gb_Totals.Controls.Add(this.lbl_Shipping);
            this.gb_Totals.Controls.Add(this.lbl_TotalText);
            this.gb_Totals.Controls.Add(this.lbl_Total);
            this.gb_Totals.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_Totals.ForeColor = System.Drawing.Color.Silver;
            this.gb_Totals.Name = "gb_Totals";
            this.gb_Totals.Size = new System.Drawing.Size(334, 110);
            this.gb_Totals.TabIndex = 0;
            this.gb_Totals.TabStop = false;
            this.gb_Totals.Text = "Totals";
            // 
            // lbl_ProductTotalText
            // 
            this.lbl_ProductTotalText.Location = new System.Drawing.Point(10, 20);
            this.lbl_ProductTotalText.Name = "lbl_ProductTotalText";
            this.lbl_ProductTotalText.Size = new System.Drawing.Size(120, 20);
            this.lbl_ProductTotalText.TabIndex = 0;
            this.lbl_ProductTotalText.Text = "Products:";
            this.lbl_ProductTotalText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ProductTotal
            // 
            this.lbl_ProductTotal.Location = new System.Drawing.Point(140, 20);
            this.lbl_ProductTotal.Name = "lbl_ProductTotal";
            this.lbl_ProductTotal.Size = new System.Drawing.Size(180, 20);
            this.lbl_ProductTotal.TabIndex = 1;
            this.lbl_ProductTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ProductTaxText
            // 
            this.lbl_ProductTaxText.Location = new System.Drawing.Point(10, 41);
            this.lbl_ProductTaxText.Name = "lbl_ProductTaxText";
            this.lbl_ProductTaxText.Size = new System.Drawing.Size(120, 20);
            this.lbl_ProductTaxText.TabIndex = 2;
            this.lbl_ProductTaxText.Text = "Tax:";
            this.lbl_ProductTaxText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ProductTax
            // 
            this.lbl_ProductTax.Location = new System.Drawing.Point(140, 41);
            this.lbl_ProductTax.Name = "lbl_ProductTax";
            this.lbl_ProductTax.Size = new System.Drawing.Size(180, 20);
            this.lbl_ProductTax.TabIndex = 3;
            this.lbl_ProductTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ShippingText
            // 
            this.lbl_ShippingText.Location = new System.Drawing.Point(10, 62);
            this.lbl_ShippingText.Name = "lbl_ShippingText";
            this.lbl_ShippingText.Size = new System.Drawing.Size(120, 20);
            this.lbl_ShippingText.TabIndex = 4;
            this.lbl_ShippingText.Text = "Shipping:";
            this.lbl_ShippingText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Shipping
            // 
            this.lbl_Shipping.Location = new System.Drawing.Point(140, 62);
            this.lbl_Shipping.Name = "lbl_Shipping";
            this.lbl_Shipping.Size = new System.Drawing.Size(180, 20);
            this.lbl_Shipping.TabIndex = 5;
            this.lbl_Shipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TotalText
            // 
            this.lbl_TotalText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TotalText.Location = new System.Drawing.Point(10, 83);
            this.lbl_TotalText.Name = "lbl_TotalText";
            this.lbl_TotalText.Size = new System.Drawing.Size(120, 20);
            this.lbl_TotalText.TabIndex = 6;
            this.lbl_TotalText.Text = "Total:";
            this.lbl_TotalText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Total
            // 
            this.lbl_Total.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Total.Location = new System.Drawing.Point(140, 83);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(180, 20);
            this.lbl_Total.TabIndex = 7;
            this.lbl_Total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_Customer
            // 
            this.gb_Customer.Controls.Add(this.lbl_FirstName);
            this.gb_Customer.Controls.Add(this.tb_FirstName);
            this.gb_Customer.Controls.Add(this.lbl_LastName);
            this.gb_Customer.Controls.Add(this.tb_LastName);
            this.gb_Customer.Controls.Add(this.lbl_StreetAddress);
            this.gb_Customer.Controls.Add(this.tb_StreetAddress);
            this.gb_Customer.Controls.Add(this.lbl_Zip);
            this.gb_Customer.Controls.Add(this.tb_Zip);
            this.gb_Customer.Controls.Add(this.lbl_City);
            this.gb_Customer.Controls.Add(this.tb_City);
            this.gb_Customer.Controls.Add(this.lbl_State);
            this.gb_Customer.Controls.Add(this.tb_State);
            this.gb_Customer.Controls.Add(this.lbl_Email);
            this.gb_Customer.Controls.Add(this.tb_Email);
            this.gb_Customer.Controls.Add(this.lbl_Phone);
            this.gb_Customer.Controls.Add(this.tb_Phone);
            this.gb_Customer.Controls.Add(this.lbl_Mobile);
            this.gb_Customer.Controls.Add(this.tb_Mobile);
            this.gb_Customer.Controls.Add(this.chk_EmailList);
            this.gb_Customer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Customer.ForeColor = System.Drawing.Color.Silver;
            this.gb_Customer.Name = "gb_Customer";
            this.gb_Customer.TabIndex = 1;
            this.gb_Customer.TabStop = false;
            this.gb_Customer.Text = "Your details";
            // 
            // lbl_FirstName
            // 
            this.lbl_FirstName.Location = new System.Drawing.Point(10, 20);
            this.lbl_FirstName.Name = "lbl_FirstName";
            this.lbl_FirstName.Size = new System.Drawing.Size(110, 22);
            this.lbl_FirstName.TabIndex = 0;
            this.lbl_FirstName.Text = "First name";
            this.lbl_FirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_FirstName
            // 
            this.tb_FirstName.BackColor = System.Drawing.Color.Silver;
            this.tb_FirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_FirstName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_FirstName.Location = new System.Drawing.Point(125, 20);
            this.tb_FirstName.Name = "tb_FirstName";
            this.tb_FirstName.Size = new System.Drawing.Size(195, 20);
            this.tb_FirstName.TabIndex = 1;
            this.tb_FirstName.Tag = "First name";
            this.tb_FirstName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_LastName
            // 
            this.lbl_LastName.Location = new System.Drawing.Point(10, 46);
            this.lbl_LastName.Name = "lbl_LastName";
            this.lbl_LastName.Size = new System.Drawing.Size(110, 22);
            this.lbl_LastName.TabIndex = 2;
            this.lbl_LastName.Text = "Last name";
            this.lbl_LastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_LastName
            // 
            this.tb_LastName.BackColor = System.Drawing.Color.Silver;
            this.tb_LastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_LastName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_LastName.Location = new System.Drawing.Point(125, 46);
            this.tb_LastName.Name = "tb_LastName";
            this.tb_LastName.Size = new System.Drawing.Size(195, 20);
            this.tb_LastName.TabIndex = 3;
            this.tb_LastName.Tag = "Last name";
            this.tb_LastName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_StreetAddress
            // 
            this.lbl_StreetAddress.Location = new System.Drawing.Point(10, 72);
            this.lbl_StreetAddress.Name = "lbl_StreetAddress";
            this.lbl_StreetAddress.Size = new System.Drawing.Size(110, 22);
            this.lbl_StreetAddress.TabIndex = 4;
            this.lbl_StreetAddress.Text = "Street address";
            this.lbl_StreetAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_StreetAddress
            // 
            this.tb_StreetAddress.BackColor = System.Drawing.Color.Silver;
            this.tb_StreetAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_StreetAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_StreetAddress.Location = new System.Drawing.Point(125, 72);
            this.tb_StreetAddress.Name = "tb_StreetAddress";
            this.tb_StreetAddress.Size = new System.Drawing.Size(195, 20);
            this.tb_StreetAddress.TabIndex = 5;
            this.tb_StreetAddress.Tag = "Street address";
            this.tb_StreetAddress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_Zip
            // 
            this.lbl_Zip.Location = new System.Drawing.Point(10, 98);
            this.lbl_Zip.Name = "lbl_Zip";
            this.lbl_Zip.Size = new System.Drawing.Size(110, 22);
            this.lbl_Zip.TabIndex = 6;
            this.lbl_Zip.Text = "Postcode";
            this.lbl_Zip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Zip
            // 
            this.tb_Zip.BackColor = System.Drawing.Color.Silver;
            this.tb_Zip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Zip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Zip.Location = new System.Drawing.Point(125, 98);
            this.tb_Zip.Name = "tb_Zip";
            this.tb_Zip.Size = new System.Drawing.Size(195, 20);
            this.tb_Zip.TabIndex = 7;
            this.tb_Zip.Tag = "Postcode";
            this.tb_Zip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_City
            // 
            this.lbl_City.Location = new System.Drawing.Point(10, 124);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new System.Drawing.Size(110, 22);
            this.lbl_City.TabIndex = 8;
            this.lbl_City.Text = "City";
            this.lbl_City.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_City
            // 
            this.tb_City.BackColor = System.Drawing.Color.Silver;
            this.tb_City.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_City.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_City.Location = new System.Drawing.Point(125, 124);
            this.tb_City.Name = "tb_City";
            this.tb_City.Size = new System.Drawing.Size(195, 20);
            this.tb_City.TabIndex = 9;
            this.tb_City.Tag = "City";
            this.tb_City.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_State
            // 
            this.lbl_State.Location = new System.Drawing.Point(10, 150);
            this.lbl_State.Name = "lbl_State";
            this.lbl_State.Size = new System.Drawing.Size(110, 22);
            this.lbl_State.TabIndex = 10;
            this.lbl_State.Text = "Region";
            this.lbl_State.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_State
            // 
            this.tb_State.BackColor = System.Drawing.Color.Silver;
            this.tb_State.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_State.Location = new System.Drawing.Point(125, 150);
            this.tb_State.Name = "tb_State";
            this.tb_State.Size = new System.Drawing.Size(195, 20);
            this.tb_State.TabIndex = 11;
            this.tb_State.Tag = "Region";
            this.tb_State.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_Email
            // 
            this.lbl_Email.Location = new System.Drawing.Point(10, 176);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(110, 22);
            this.lbl_Email.TabIndex = 12;
            this.lbl_Email.Text = "Email";
            this.lbl_Email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Email
            // 
            this.tb_Email.BackColor = System.Drawing.Color.Silver;
            this.tb_Email.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Email.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Email.Location = new System.Drawing.Point(125, 176);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.Size = new System.Drawing.Size(195, 20);
            this.tb_Email.TabIndex = 13;
            this.tb_Email.Tag = "Email";
            this.tb_Email.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_Phone
            // 
            this.lbl_Phone.Location = new System.Drawing.Point(10, 202);
            this.lbl_Phone.Name = "lbl_Phone";
            this.lbl_Phone.Size = new System.Drawing.Size(110, 22);
            this.lbl_Phone.TabIndex = 14;
            this.lbl_Phone.Text = "Phone";
            this.lbl_Phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Phone
            // 
            this.tb_Phone.BackColor = System.Drawing.Color.Silver;
            this.tb_Phone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Phone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Phone.Location = new System.Drawing.Point(125, 202);
            this.tb_Phone.Name = "tb_Phone";
            this.tb_Phone.Size = new System.Drawing.Size(195, 20);
            this.tb_Phone.TabIndex = 15;
            this.tb_Phone.Tag = "Phone";
            this.tb_Phone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // lbl_Mobile
            // 
            this.lbl_Mobile.Location = new System.Drawing.Point(10, 228);
            this.lbl_Mobile.Name = "lbl_Mobile";
            this.lbl_Mobile.Size = new System.Drawing.Size(110, 22);
            this.lbl_Mobile.TabIndex = 16;
            this.lbl_Mobile.Text = "Mobile phone";
            this.lbl_Mobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Mobile
            // 
            this.tb_Mobile.BackColor = System.Drawing.Color.Silver;
            this.tb_Mobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Mobile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Mobile.Location = new System.Drawing.Point(125, 228);
            this.tb_Mobile.Name = "tb_Mobile";
            this.tb_Mobile.Size = new System.Drawing.Size(195, 20);
            this.tb_Mobile.TabIndex = 17;
            this.tb_Mobile.Tag = "Mobile phone";
            this.tb_Mobile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Customer_MouseClick);
            // 
            // chk_EmailList
            // 
            this.chk_EmailList.AutoSize = true;
            this.chk_EmailList.Location = new System.Drawing.Point(125, 254);
            this.chk_EmailList.Name = "chk_EmailList";
            this.chk_EmailList.TabIndex = 18;
            this.chk_EmailList.Text = "Put me on the email list";
            this.chk_EmailList.UseVisualStyleBackColor = true;
            // 
            // pnl_Buttons
            // 
            this.pnl_Buttons.Controls.Add(this.btn_SaveCart);
            this.pnl_Buttons.Controls.Add(this.btn_RestoreCart);
            this.pnl_Buttons.Controls.Add(this.btn_ContinueShopping);
            this.pnl_Buttons.Controls.Add(this.btn_Checkout);
            this.pnl_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Buttons.Name = "pnl_Buttons";
            this.pnl_Buttons.Size = new System.Drawing.Size(334, 100);
            this.pnl_Buttons.TabIndex = 2;
            // 
            // btn_SaveCart
            // 
            this.btn_SaveCart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SaveCart.Location = new System.Drawing.Point(3, 5);
            this.btn_SaveCart.Name = "btn_SaveCart";
            this.btn_SaveCart.Size = new System.Drawing.Size(160, 40);
            this.btn_SaveCart.TabIndex = 0;
            this.btn_SaveCart.Text = "Save cart";
            this.btn_SaveCart.UseVisualStyleBackColor = true;
            this.btn_SaveCart.Click += new System.EventHandler(this.btn_SaveCart_Click);
            // 
            // btn_RestoreCart
            // 
            this.btn_RestoreCart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RestoreCart.Location = new System.Drawing.Point(168, 5);
            this.btn_RestoreCart.Name = "btn_RestoreCart";
            this.btn_RestoreCart.Size = new System.Drawing.Size(160, 40);
            this.btn_RestoreCart.TabIndex = 1;
            this.btn_RestoreCart.Text = "Restore saved cart";
            this.btn_RestoreCart.UseVisualStyleBackColor = true;
            this.btn_RestoreCart.Click += new System.EventHandler(this.btn_RestoreCart_Click);
            // 
            // btn_ContinueShopping
            // 
            this.btn_ContinueShopping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ContinueShopping.Location = new System.Drawing.Point(3, 52);
            this.btn_ContinueShopping.Name = "btn_ContinueShopping";
            this.btn_ContinueShopping.Size = new System.Drawing.Size(160, 40);
            this.btn_ContinueShopping.TabIndex = 2;
            this.btn_ContinueShopping.Text = "Continue shopping";
            this.btn_ContinueShopping.UseVisualStyleBackColor = true;
            this.btn_ContinueShopping.Click += new System.EventHandler(this.btn_ContinueShopping_Click);
            // 
            // btn_Checkout
            // 
            this.btn_Checkout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Checkout.Location = new System.Drawing.Point(168, 52);
            this.btn_Checkout.Name = "btn_Checkout";
            this.btn_Checkout.Size = new System.Drawing.Size(160, 40);
            this.btn_Checkout.TabIndex = 3;
            this.btn_Checkout.Text = "Checkout";
            this.btn_Checkout.UseVisualStyleBackColor = true;
            this.btn_Checkout.Click += new System.EventHandler(this.btn_Checkout_Click);
            // 
            // ClientMainCart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.gb_Cart);
            this.Controls.Add(this.pnl_Right);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "ClientMainCart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shopping cart and checkout";
            this.gb_Cart.ResumeLayout(false);
            this.gb_Totals.ResumeLayout(false);
            this.gb_Customer.ResumeLayout(false);
            this.pnl_Right.ResumeLayout(false);
            this.pnl_CartButtons.ResumeLayout(false);
            this.pnl_Buttons.ResumeLayout(false);
            this.gb_Customer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Items)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Cart;
        private System.Windows.Forms.GroupBox gb_Totals;
        private System.Windows.Forms.GroupBox gb_Customer;
        private System.Windows.Forms.DataGridView dgv_Items;
        private System.Windows.Forms.DataGridViewImageColumn ThumbCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn SizeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhotosCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuantityCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceCol;
        private System.Windows.Forms.Panel pnl_Right;
        private System.Windows.Forms.Panel pnl_CartButtons;
        private System.Windows.Forms.Panel pnl_Buttons;
        private System.Windows.Forms.Button btn_RemoveItem;
        private System.Windows.Forms.Button btn_EmptyCart;
        private System.Windows.Forms.Label lbl_ProductTotalText;
        private System.Windows.Forms.Label lbl_ProductTotal;
        private System.Windows.Forms.Label lbl_ProductTaxText;
        private System.Windows.Forms.Label lbl_ProductTax;
        private System.Windows.Forms.Label lbl_ShippingText;
        private System.Windows.Forms.Label lbl_Shipping;
        private System.Windows.Forms.Label lbl_TotalText;
        private System.Windows.Forms.Label lbl_Total;
        private System.Windows.Forms.Label lbl_FirstName;
        private System.Windows.Forms.TextBox tb_FirstName;
        private System.Windows.Forms.Label lbl_LastName;
        private System.Windows.Forms.TextBox tb_LastName;
        private System.Windows.Forms.Label lbl_StreetAddress;
        private System.Windows.Forms.TextBox tb_StreetAddress;
        private System.Windows.Forms.Label lbl_Zip;
        private System.Windows.Forms.TextBox tb_Zip;
        private System.Windows.Forms.Label lbl_City;
        private System.Windows.Forms.TextBox tb_City;
        private System.Windows.Forms.Label lbl_State;
        private System.Windows.Forms.TextBox tb_State;
        private System.Windows.Forms.Label lbl_Email;
        private System.Windows.Forms.TextBox tb_Email;
        private System.Windows.Forms.Label lbl_Phone;
        private System.Windows.Forms.TextBox tb_Phone;
        private System.Windows.Forms.Label lbl_Mobile;
        private System.Windows.Forms.TextBox tb_Mobile;
        private System.Windows.Forms.CheckBox chk_EmailList;
        private System.Windows.Forms.Button btn_SaveCart;
        private System.Windows.Forms.Button btn_RestoreCart;
        private System.Windows.Forms.Button btn_ContinueShopping;
        private System.Windows.Forms.Button btn_Checkout;
    }
}
