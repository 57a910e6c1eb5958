namespace ClientView
{
    partial class frm_ClientView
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
            this.pnl_Left = new System.Windows.Forms.Panel();
            this.gb_Categories = new System.Windows.Forms.GroupBox();
            this.lb_Categories = new System.Windows.Forms.ListBox();
            this.gb_Search = new System.Windows.Forms.GroupBox();
            this.tb_Search = new System.Windows.Forms.TextBox();
            this.btn_Search = new System.Windows.Forms.Button();
            this.btn_Settings = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.cmc_Cart = new ClientView.ClientMiniCart();
            this.pnl_Thumbs = new System.Windows.Forms.Panel();
            this.tl_Thumbs = new SoldaRa.ThumbList();
            this.cb_ImageRange = new System.Windows.Forms.ComboBox();
            this.pnl_Center = new System.Windows.Forms.Panel();
            this.pb_Preview = new SoldaRa.PictureBoxExtra();
            this.pnl_Product = new System.Windows.Forms.Panel();
            this.btn_Prev = new System.Windows.Forms.Button();
            this.cb_ProductOption = new System.Windows.Forms.ComboBox();
            this.lbl_Price = new System.Windows.Forms.Label();
            this.nud_Quantity = new System.Windows.Forms.NumericUpDown();
            this.btn_AddToCart = new System.Windows.Forms.Button();
            this.btn_Buy = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.lbl_Instruction = new System.Windows.Forms.Label();
            this.pnl_Left.SuspendLayout();
            this.gb_Categories.SuspendLayout();
            this.gb_Search.SuspendLayout();
            this.pnl_Thumbs.SuspendLayout();
            this.pnl_Center.SuspendLayout();
            this.pnl_Product.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Quantity)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Left
            // 
            this.pnl_Left.Controls.Add(this.gb_Categories);
            this.pnl_Left.Controls.Add(this.gb_Search);
            this.pnl_Left.Controls.Add(this.btn_Settings);
            this.pnl_Left.Controls.Add(this.btn_Exit);
            this.pnl_Left.Controls.Add(this.lbl_Instruction);
            this.pnl_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Left.Location = new System.Drawing.Point(0, 0);
            this.pnl_Left.Name = "pnl_Left";
            this.pnl_Left.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_Left.Size = new System.Drawing.Size(200, 550);
            this.pnl_Left.TabIndex = 0;
            // 
            // gb_Categories
            // 
            this.gb_Categories.Controls.Add(this.lb_Categories);
            this.gb_Categories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Categories.ForeColor = System.Drawing.Color.Silver;
            this.gb_Categories.Name = "gb_Categories";
            this.gb_Categories.TabIndex = 0;
            this.gb_Categories.TabStop = false;
            this.gb_Categories.Text = "Browse groups";
            // 
            // lb_Categories
            // 
            this.lb_Categories.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_Categories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_Categories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Categories.ForeColor = System.Drawing.Color.Silver;
            this.lb_Categories.IntegralHeight = false;
            this.lb_Categories.Name = "lb_Categories";
            this.lb_Categories.TabIndex = 0;
            // 
            // gb_Search
            // 
            this.gb_Search.Controls.Add(this.btn_Search);
            this.gb_Search.Controls.Add(this.tb_Search);
            this.gb_Search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_Search.ForeColor = System.Drawing.Color.Silver;
            this.gb_Search.Name = "gb_Search";
            this.gb_Search.Size = new System.Drawing.Size(194, 90);
            this.gb_Search.TabIndex = 1;
            this.gb_Search.TabStop = false;
            this.gb_Search.Text = "Search photo number";
            // 
            // tb_Search
            // 
            this.tb_Search.BackColor = System.Drawing.Color.Silver;
            this.tb_Search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Search.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Search.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Search.Location = new System.Drawing.Point(6, 19);
            this.tb_Search.Name = "tb_Search";
            this.tb_Search.Size = new System.Drawing.Size(182, 26);
            this.tb_Search.TabIndex = 0;
            this.tb_Search.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Search_MouseClick);
            this.tb_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Search_KeyDown);
            // 
            // btn_Search
            // 
            this.btn_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Search.Location = new System.Drawing.Point(6, 51);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(182, 30);
            this.btn_Search.TabIndex = 1;
            this.btn_Search.Text = "Search";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_Settings
            // 
            this.btn_Settings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_Settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Settings.Name = "btn_Settings";
            this.btn_Settings.Size = new System.Drawing.Size(194, 35);
            this.btn_Settings.TabIndex = 2;
            this.btn_Settings.Text = "Settings";
            this.btn_Settings.UseVisualStyleBackColor = true;
            this.btn_Settings.Click += new System.EventHandler(this.btn_Settings_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(194, 35);
            this.btn_Exit.TabIndex = 3;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // cmc_Cart
            // 
            this.cmc_Cart.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmc_Cart.Name = "cmc_Cart";
            this.cmc_Cart.Size = new System.Drawing.Size(200, 550);
            this.cmc_Cart.TabIndex = 2;
            // 
            // pnl_Thumbs
            // 
            this.pnl_Thumbs.Controls.Add(this.tl_Thumbs);
            this.pnl_Thumbs.Controls.Add(this.cb_ImageRange);
            this.pnl_Thumbs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Thumbs.Name = "pnl_Thumbs";
            this.pnl_Thumbs.Size = new System.Drawing.Size(1024, 190);
            this.pnl_Thumbs.TabIndex = 3;
            // 
            // tl_Thumbs
            // 
            this.tl_Thumbs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_Thumbs.Name = "tl_Thumbs";
            this.tl_Thumbs.TabIndex = 1;
            // 
            // cb_ImageRange
            // 
            this.cb_ImageRange.BackColor = System.Drawing.Color.Silver;
            this.cb_ImageRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.cb_ImageRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ImageRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_ImageRange.Name = "cb_ImageRange";
            this.cb_ImageRange.TabIndex = 0;
            this.cb_ImageRange.SelectedIndexChanged += new System.EventHandler(this.cb_ImageRange_SelectedIndexChanged);
            // 
            // pnl_Center
            // 
            this.pnl_Center.Controls.Add(this.pb_Preview);
            this.pnl_Center.Controls.Add(this.pnl_Product);
            this.pnl_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Center.Name = "pnl_Center";
            this.pnl_Center.TabIndex = 1;
            // 
            // pb_Preview
            // 
            this.pb_Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pb_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Preview.Name = "pb_Preview";
            this.pb_Preview.TabIndex = 1;
            // 
            // pnl_Product
            // 
            this.pnl_Product.Controls.Add(this.btn_Prev);
            this.pnl_Product.Controls.Add(this.cb_ProductOption);
            this.pnl_Product.Controls.Add(this.lbl_Price);
            this.pnl_Product.Controls.Add(this.nud_Quantity);
            this.pnl_Product.Controls.Add(this.btn_AddToCart);
            this.pnl_Product.Controls.Add(this.btn_Buy);
            this.pnl_Product.Controls.Add(this.btn_Next);
            this.pnl_Product.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Product.Name = "pnl_Product";
            this.pnl_Product.Size = new System.Drawing.Size(624, 50);
            this.pnl_Product.TabIndex = 2;
            // 
            // btn_Prev
            // 
            this.btn_Prev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Prev.Location = new System.Drawing.Point(3, 5);
            this.btn_Prev.Name = "btn_Prev";
            this.btn_Prev.Size = new System.Drawing.Size(50, 40);
            this.btn_Prev.TabIndex = 0;
            this.btn_Prev.Text = "<<";
            this.btn_Prev.UseVisualStyleBackColor = true;
            this.btn_Prev.Click += new System.EventHandler(this.btn_Prev_Click);
            // 
            // cb_ProductOption
            // 
            this.cb_ProductOption.BackColor = System.Drawing.Color.Silver;
            this.cb_ProductOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ProductOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_ProductOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ProductOption.Location = new System.Drawing.Point(59, 11);
            this.cb_ProductOption.Name = "cb_ProductOption";
            this.cb_ProductOption.Size = new System.Drawing.Size(180, 28);
            this.cb_ProductOption.TabIndex = 1;
            this.cb_ProductOption.SelectedIndexChanged += new System.EventHandler(this.cb_ProductOption_SelectedIndexChanged);
            // 
            // lbl_Price
            // 
            this.lbl_Price.Location = new System.Drawing.Point(245, 11);
            this.lbl_Price.Name = "lbl_Price";
            this.lbl_Price.Size = new System.Drawing.Size(90, 28);
            this.lbl_Price.TabIndex = 2;
            this.lbl_Price.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud_Quantity
            // 
            this.nud_Quantity.BackColor = System.Drawing.Color.Silver;
            this.nud_Quantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_Quantity.Location = new System.Drawing.Point(341, 12);
            this.nud_Quantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Quantity.Name = "nud_Quantity";
            this.nud_Quantity.Size = new System.Drawing.Size(50, 26);
            this.nud_Quantity.TabIndex = 3;
            this.nud_Quantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_AddToCart
            // 
            this.btn_AddToCart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddToCart.Location = new System.Drawing.Point(397, 5);
            this.btn_AddToCart.Name = "btn_AddToCart";
            this.btn_AddToCart.Size = new System.Drawing.Size(100, 40);
            this.btn_AddToCart.TabIndex = 4;
            this.btn_AddToCart.Text = "Add to cart";
            this.btn_AddToCart.UseVisualStyleBackColor = true;
            this.btn_AddToCart.Click += new System.EventHandler(this.btn_AddToCart_Click);
            // 
            // btn_Buy
            // 
            this.btn_Buy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Buy.Location = new System.Drawing.Point(503, 5);
            this.btn_Buy.Name = "btn_Buy";
            this.btn_Buy.Size = new System.Drawing.Size(60, 40);
            this.btn_Buy.TabIndex = 5;
            this.btn_Buy.Text = "Buy";
            this.btn_Buy.UseVisualStyleBackColor = true;
            this.btn_Buy.Click += new System.EventHandler(this.btn_Buy_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Next.Location = new System.Drawing.Point(569, 5);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(50, 40);
            this.btn_Next.TabIndex = 6;
            this.btn_Next.Text = ">>";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // lbl_Instruction
            // 
            this.lbl_Instruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Instruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Instruction.Name = "lbl_Instruction";
            this.lbl_Instruction.Padding = new System.Windows.Forms.Padding(3);
            this.lbl_Instruction.Size = new System.Drawing.Size(194, 170);
            this.lbl_Instruction.TabIndex = 4;
            // 
            // frm_ClientView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1024, 740);
            this.Controls.Add(this.pnl_Center);
            this.Controls.Add(this.cmc_Cart);
            this.Controls.Add(this.pnl_Left);
            this.Controls.Add(this.pnl_Thumbs);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "frm_ClientView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ClientView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_ClientView_FormClosed);
            this.pnl_Left.ResumeLayout(false);
            this.gb_Categories.ResumeLayout(false);
            this.gb_Search.ResumeLayout(false);
            this.gb_Search.PerformLayout();
            this.pnl_Thumbs.ResumeLayout(false);
            this.pnl_Center.ResumeLayout(false);
            this.pnl_Product.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Quantity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Left;
        private System.Windows.Forms.GroupBox gb_Categories;
        private System.Windows.Forms.ListBox lb_Categories;
        private System.Windows.Forms.GroupBox gb_Search;
        private System.Windows.Forms.TextBox tb_Search;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.Button btn_Settings;
        private System.Windows.Forms.Button btn_Exit;
        private ClientMiniCart cmc_Cart;
        private System.Windows.Forms.Panel pnl_Thumbs;
        private SoldaRa.ThumbList tl_Thumbs;
        private System.Windows.Forms.ComboBox cb_ImageRange;
        private System.Windows.Forms.Panel pnl_Center;
        private SoldaRa.PictureBoxExtra pb_Preview;
        private System.Windows.Forms.Panel pnl_Product;
        private System.Windows.Forms.Button btn_Prev;
        private System.Windows.Forms.ComboBox cb_ProductOption;
        private System.Windows.Forms.Label lbl_Price;
        private System.Windows.Forms.NumericUpDown nud_Quantity;
        private System.Windows.Forms.Button btn_AddToCart;
        private System.Windows.Forms.Button btn_Buy;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Label lbl_Instruction;
    }
}
