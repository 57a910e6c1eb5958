namespace ClientView
{
    partial class ClientMiniCart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientMiniCart));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gb_Products = new System.Windows.Forms.GroupBox();
            this.btn_ViewCart = new System.Windows.Forms.Button();
            this.dgv_Cart = new System.Windows.Forms.DataGridView();
            this.ThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.PhotoSizeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MultiProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductOptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_Products.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Cart)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Products
            // 
            this.gb_Products.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gb_Products.Controls.Add(this.btn_ViewCart);
            this.gb_Products.Controls.Add(this.dgv_Cart);
            this.gb_Products.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Products.ForeColor = System.Drawing.Color.Silver;
            this.gb_Products.Location = new System.Drawing.Point(0, 0);
            this.gb_Products.Name = "gb_Products";
            this.gb_Products.Size = new System.Drawing.Size(160, 300);
            this.gb_Products.TabIndex = 0;
            this.gb_Products.TabStop = false;
            this.gb_Products.Text = "Your Shopping Cart";
            this.gb_Products.VisibleChanged += new System.EventHandler(this.gb_Products_VisibleChanged);
            // 
            // btn_ViewCart
            // 
            this.btn_ViewCart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ViewCart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ViewCart.Location = new System.Drawing.Point(3, 267);
            this.btn_ViewCart.Name = "btn_ViewCart";
            this.btn_ViewCart.Size = new System.Drawing.Size(154, 30);
            this.btn_ViewCart.TabIndex = 0;
            this.btn_ViewCart.Text = "View Cart / Checkout";
            this.btn_ViewCart.UseVisualStyleBackColor = true;
            this.btn_ViewCart.Click += new System.EventHandler(this.btn_ViewCart_Click);
            // 
            // dgv_Cart
            // 
            this.dgv_Cart.AllowUserToAddRows = false;
            this.dgv_Cart.AllowUserToDeleteRows = false;
            this.dgv_Cart.AllowUserToResizeColumns = false;
            this.dgv_Cart.AllowUserToResizeRows = false;
            this.dgv_Cart.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_Cart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Cart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Cart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Cart.ColumnHeadersVisible = false;
            this.dgv_Cart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ThumbCol,
            this.PhotoSizeCol,
            this.MultiProductID,
            this.ProductOptionID});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Cart.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Cart.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgv_Cart.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_Cart.Location = new System.Drawing.Point(3, 16);
            this.dgv_Cart.Name = "dgv_Cart";
            this.dgv_Cart.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Cart.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Cart.RowHeadersVisible = false;
            this.dgv_Cart.RowHeadersWidth = 4;
            this.dgv_Cart.ShowCellErrors = false;
            this.dgv_Cart.ShowCellToolTips = false;
            this.dgv_Cart.ShowEditingIcon = false;
            this.dgv_Cart.ShowRowErrors = false;
            this.dgv_Cart.Size = new System.Drawing.Size(154, 246);
            this.dgv_Cart.TabIndex = 1;
            this.dgv_Cart.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Cart_CellMouseLeave);
            this.dgv_Cart.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Cart_CellClick);
            this.dgv_Cart.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Cart_CellFormatting);
            this.dgv_Cart.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Cart_CellMouseEnter);
            // 
            // ThumbCol
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Silver;
            this.ThumbCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.ThumbCol.HeaderText = "ThumbCol";
            this.ThumbCol.Name = "ThumbCol";
            this.ThumbCol.ReadOnly = true;
            // 
            // PhotoSizeCol
            // 
            this.PhotoSizeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Silver;
            this.PhotoSizeCol.DefaultCellStyle = dataGridViewCellStyle3;
            this.PhotoSizeCol.HeaderText = "Size";
            this.PhotoSizeCol.Name = "PhotoSizeCol";
            this.PhotoSizeCol.ReadOnly = true;
            // 
            // MultiProductID
            // 
            this.MultiProductID.HeaderText = "MultiProductID";
            this.MultiProductID.Name = "MultiProductID";
            this.MultiProductID.ReadOnly = true;
            this.MultiProductID.Visible = false;
            // 
            // ProductOptionID
            // 
            this.ProductOptionID.HeaderText = "ProductOptionID";
            this.ProductOptionID.Name = "ProductOptionID";
            this.ProductOptionID.ReadOnly = true;
            this.ProductOptionID.Visible = false;
            // 
            // ClientMiniCart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.gb_Products);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "ClientMiniCart";
            this.Size = new System.Drawing.Size(160, 300);
            this.VisibleChanged += new System.EventHandler(this.ClientMiniCart_VisibleChanged);
            this.Resize += new System.EventHandler(this.ClientMiniCart_Resize);
            this.gb_Products.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Cart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Products;
        private System.Windows.Forms.Button btn_ViewCart;
        private System.Windows.Forms.DataGridView dgv_Cart;
        private System.Windows.Forms.DataGridViewImageColumn ThumbCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhotoSizeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MultiProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductOptionID;
    }
}
