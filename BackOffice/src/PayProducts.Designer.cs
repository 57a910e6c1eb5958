namespace BackOffice
{
    partial class PayProducts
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
            this.lbl_ProductSumText = new System.Windows.Forms.Label();
            this.lbl_ProductSum = new System.Windows.Forms.Label();
            this.lbl_DiscountText = new System.Windows.Forms.Label();
            this.tb_Discount = new System.Windows.Forms.TextBox();
            this.lbl_OtherText = new System.Windows.Forms.Label();
            this.tb_Other = new System.Windows.Forms.TextBox();
            this.lbl_ShippingText = new System.Windows.Forms.Label();
            this.tb_Shipping = new System.Windows.Forms.TextBox();
            this.lbl_ProductTotalText = new System.Windows.Forms.Label();
            this.lbl_ProductTotal = new System.Windows.Forms.Label();
            this.lbl_ProductTaxText = new System.Windows.Forms.Label();
            this.lbl_ProductTax = new System.Windows.Forms.Label();
            this.lbl_ShippingTaxText = new System.Windows.Forms.Label();
            this.lbl_ShippingTax = new System.Windows.Forms.Label();
            this.lbl_TotalText = new System.Windows.Forms.Label();
            this.lbl_Total = new System.Windows.Forms.Label();
            this.lbl_PaidText = new System.Windows.Forms.Label();
            this.lbl_Paid = new System.Windows.Forms.Label();
            this.lbl_BalanceText = new System.Windows.Forms.Label();
            this.lbl_Balance = new System.Windows.Forms.Label();
            this.lbl_PaymentTypeText = new System.Windows.Forms.Label();
            this.cb_PaymentType = new System.Windows.Forms.ComboBox();
            this.lbl_ReceivedText = new System.Windows.Forms.Label();
            this.tb_Received = new System.Windows.Forms.TextBox();
            this.lbl_User = new System.Windows.Forms.Label();
            this.cb_Username = new System.Windows.Forms.ComboBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Pay = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_ProductSumText
            // 
            this.lbl_ProductSumText.Location = new System.Drawing.Point(12, 18);
            this.lbl_ProductSumText.Name = "lbl_ProductSumText";
            this.lbl_ProductSumText.Size = new System.Drawing.Size(100, 13);
            this.lbl_ProductSumText.TabIndex = 0;
            this.lbl_ProductSumText.Text = "Products";
            // 
            // lbl_ProductSum
            // 
            this.lbl_ProductSum.Location = new System.Drawing.Point(130, 18);
            this.lbl_ProductSum.Name = "lbl_ProductSum";
            this.lbl_ProductSum.Size = new System.Drawing.Size(100, 13);
            this.lbl_ProductSum.TabIndex = 1;
            this.lbl_ProductSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ProductSum.Text = "0.00";
            // 
            // lbl_DiscountText
            // 
            this.lbl_DiscountText.Location = new System.Drawing.Point(12, 44);
            this.lbl_DiscountText.Name = "lbl_DiscountText";
            this.lbl_DiscountText.Size = new System.Drawing.Size(100, 13);
            this.lbl_DiscountText.TabIndex = 2;
            this.lbl_DiscountText.Text = "Discount %";
            // 
            // tb_Discount
            // 
            this.tb_Discount.Location = new System.Drawing.Point(130, 41);
            this.tb_Discount.Name = "tb_Discount";
            this.tb_Discount.Size = new System.Drawing.Size(100, 20);
            this.tb_Discount.TabIndex = 3;
            this.tb_Discount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_Discount.Leave += new System.EventHandler(this.tb_Discount_Leave);
            // 
            // lbl_OtherText
            // 
            this.lbl_OtherText.Location = new System.Drawing.Point(12, 70);
            this.lbl_OtherText.Name = "lbl_OtherText";
            this.lbl_OtherText.Size = new System.Drawing.Size(100, 13);
            this.lbl_OtherText.TabIndex = 4;
            this.lbl_OtherText.Text = "Other";
            // 
            // tb_Other
            // 
            this.tb_Other.Location = new System.Drawing.Point(130, 67);
            this.tb_Other.Name = "tb_Other";
            this.tb_Other.Size = new System.Drawing.Size(100, 20);
            this.tb_Other.TabIndex = 5;
            this.tb_Other.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_Other.Leave += new System.EventHandler(this.tb_Other_Leave);
            // 
            // lbl_ShippingText
            // 
            this.lbl_ShippingText.Location = new System.Drawing.Point(12, 96);
            this.lbl_ShippingText.Name = "lbl_ShippingText";
            this.lbl_ShippingText.Size = new System.Drawing.Size(100, 13);
            this.lbl_ShippingText.TabIndex = 6;
            this.lbl_ShippingText.Text = "Shipping";
            // 
            // tb_Shipping
            // 
            this.tb_Shipping.Location = new System.Drawing.Point(130, 93);
            this.tb_Shipping.Name = "tb_Shipping";
            this.tb_Shipping.Size = new System.Drawing.Size(100, 20);
            this.tb_Shipping.TabIndex = 7;
            this.tb_Shipping.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_Shipping.Leave += new System.EventHandler(this.tb_Shipping_Leave);
            // 
            // lbl_ProductTotalText
            // 
            this.lbl_ProductTotalText.Location = new System.Drawing.Point(12, 122);
            this.lbl_ProductTotalText.Name = "lbl_ProductTotalText";
            this.lbl_ProductTotalText.Size = new System.Drawing.Size(100, 13);
            this.lbl_ProductTotalText.TabIndex = 8;
            this.lbl_ProductTotalText.Text = "Product total";
            // 
            // lbl_ProductTotal
            // 
            this.lbl_ProductTotal.Location = new System.Drawing.Point(130, 122);
            this.lbl_ProductTotal.Name = "lbl_ProductTotal";
            this.lbl_ProductTotal.Size = new System.Drawing.Size(100, 13);
            this.lbl_ProductTotal.TabIndex = 9;
            this.lbl_ProductTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ProductTotal.Text = "0.00";
            // 
            // lbl_ProductTaxText
            // 
            this.lbl_ProductTaxText.Location = new System.Drawing.Point(12, 148);
            this.lbl_ProductTaxText.Name = "lbl_ProductTaxText";
            this.lbl_ProductTaxText.Size = new System.Drawing.Size(100, 13);
            this.lbl_ProductTaxText.TabIndex = 10;
            this.lbl_ProductTaxText.Text = "Product tax";
            // 
            // lbl_ProductTax
            // 
            this.lbl_ProductTax.Location = new System.Drawing.Point(130, 148);
            this.lbl_ProductTax.Name = "lbl_ProductTax";
            this.lbl_ProductTax.Size = new System.Drawing.Size(100, 13);
            this.lbl_ProductTax.TabIndex = 11;
            this.lbl_ProductTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ProductTax.Text = "0.00";
            // 
            // lbl_ShippingTaxText
            // 
            this.lbl_ShippingTaxText.Location = new System.Drawing.Point(12, 174);
            this.lbl_ShippingTaxText.Name = "lbl_ShippingTaxText";
            this.lbl_ShippingTaxText.Size = new System.Drawing.Size(100, 13);
            this.lbl_ShippingTaxText.TabIndex = 12;
            this.lbl_ShippingTaxText.Text = "Shipping tax";
            // 
            // lbl_ShippingTax
            // 
            this.lbl_ShippingTax.Location = new System.Drawing.Point(130, 174);
            this.lbl_ShippingTax.Name = "lbl_ShippingTax";
            this.lbl_ShippingTax.Size = new System.Drawing.Size(100, 13);
            this.lbl_ShippingTax.TabIndex = 13;
            this.lbl_ShippingTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ShippingTax.Text = "0.00";
            // 
            // lbl_TotalText
            // 
            this.lbl_TotalText.Location = new System.Drawing.Point(12, 200);
            this.lbl_TotalText.Name = "lbl_TotalText";
            this.lbl_TotalText.Size = new System.Drawing.Size(100, 13);
            this.lbl_TotalText.TabIndex = 14;
            this.lbl_TotalText.Text = "Total";
            // 
            // lbl_Total
            // 
            this.lbl_Total.Location = new System.Drawing.Point(130, 200);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(100, 13);
            this.lbl_Total.TabIndex = 15;
            this.lbl_Total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Total.Text = "0.00";
            // 
            // lbl_PaidText
            // 
            this.lbl_PaidText.Location = new System.Drawing.Point(12, 226);
            this.lbl_PaidText.Name = "lbl_PaidText";
            this.lbl_PaidText.Size = new System.Drawing.Size(100, 13);
            this.lbl_PaidText.TabIndex = 16;
            this.lbl_PaidText.Text = "Paid before";
            // 
            // lbl_Paid
            // 
            this.lbl_Paid.Location = new System.Drawing.Point(130, 226);
            this.lbl_Paid.Name = "lbl_Paid";
            this.lbl_Paid.Size = new System.Drawing.Size(100, 13);
            this.lbl_Paid.TabIndex = 17;
            this.lbl_Paid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Paid.Text = "0.00";
            // 
            // lbl_BalanceText
            // 
            this.lbl_BalanceText.Location = new System.Drawing.Point(12, 252);
            this.lbl_BalanceText.Name = "lbl_BalanceText";
            this.lbl_BalanceText.Size = new System.Drawing.Size(100, 13);
            this.lbl_BalanceText.TabIndex = 18;
            this.lbl_BalanceText.Text = "Balance";
            // 
            // lbl_Balance
            // 
            this.lbl_Balance.Location = new System.Drawing.Point(130, 252);
            this.lbl_Balance.Name = "lbl_Balance";
            this.lbl_Balance.Size = new System.Drawing.Size(100, 13);
            this.lbl_Balance.TabIndex = 19;
            this.lbl_Balance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Balance.Text = "0.00";
            // 
            // lbl_PaymentTypeText
            // 
            this.lbl_PaymentTypeText.Location = new System.Drawing.Point(12, 278);
            this.lbl_PaymentTypeText.Name = "lbl_PaymentTypeText";
            this.lbl_PaymentTypeText.Size = new System.Drawing.Size(100, 13);
            this.lbl_PaymentTypeText.TabIndex = 20;
            this.lbl_PaymentTypeText.Text = "Payment type";
            // 
            // cb_PaymentType
            // 
            this.cb_PaymentType.FormattingEnabled = true;
            this.cb_PaymentType.Location = new System.Drawing.Point(130, 275);
            this.cb_PaymentType.Name = "cb_PaymentType";
            this.cb_PaymentType.Size = new System.Drawing.Size(100, 21);
            this.cb_PaymentType.TabIndex = 21;
            this.cb_PaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbl_ReceivedText
            // 
            this.lbl_ReceivedText.Location = new System.Drawing.Point(12, 304);
            this.lbl_ReceivedText.Name = "lbl_ReceivedText";
            this.lbl_ReceivedText.Size = new System.Drawing.Size(100, 13);
            this.lbl_ReceivedText.TabIndex = 22;
            this.lbl_ReceivedText.Text = "Received";
            // 
            // tb_Received
            // 
            this.tb_Received.Location = new System.Drawing.Point(130, 301);
            this.tb_Received.Name = "tb_Received";
            this.tb_Received.Size = new System.Drawing.Size(100, 20);
            this.tb_Received.TabIndex = 23;
            this.tb_Received.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_Received.Leave += new System.EventHandler(this.tb_Received_Leave);
            // 
            // lbl_User
            // 
            this.lbl_User.AutoSize = true;
            this.lbl_User.Location = new System.Drawing.Point(262, 15);
            this.lbl_User.Name = "lbl_User";
            this.lbl_User.Size = new System.Drawing.Size(29, 13);
            this.lbl_User.TabIndex = 24;
            this.lbl_User.Text = "User";
            // 
            // cb_Username
            // 
            this.cb_Username.FormattingEnabled = true;
            this.cb_Username.Location = new System.Drawing.Point(262, 31);
            this.cb_Username.Name = "cb_Username";
            this.cb_Username.Size = new System.Drawing.Size(136, 21);
            this.cb_Username.TabIndex = 25;
            this.cb_Username.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Username.SelectedIndexChanged += new System.EventHandler(this.cb_Username_SelectedIndexChanged);
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(262, 58);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(53, 13);
            this.lbl_Password.TabIndex = 26;
            this.lbl_Password.Text = "Password";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(262, 74);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(136, 20);
            this.tb_Password.TabIndex = 27;
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.TextChanged += new System.EventHandler(this.tb_Password_TextChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(262, 160);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(136, 50);
            this.btn_Cancel.TabIndex = 28;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Pay
            // 
            this.btn_Pay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Pay.Location = new System.Drawing.Point(262, 250);
            this.btn_Pay.Name = "btn_Pay";
            this.btn_Pay.Size = new System.Drawing.Size(136, 62);
            this.btn_Pay.TabIndex = 29;
            this.btn_Pay.Text = "Register payment";
            this.btn_Pay.UseVisualStyleBackColor = true;
            this.btn_Pay.Click += new System.EventHandler(this.btn_Pay_Click);
            // 
            // PayProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(410, 330);
            this.Controls.Add(this.btn_Pay);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.cb_Username);
            this.Controls.Add(this.lbl_User);
            this.Controls.Add(this.tb_Received);
            this.Controls.Add(this.lbl_ReceivedText);
            this.Controls.Add(this.cb_PaymentType);
            this.Controls.Add(this.lbl_PaymentTypeText);
            this.Controls.Add(this.lbl_Balance);
            this.Controls.Add(this.lbl_BalanceText);
            this.Controls.Add(this.lbl_Paid);
            this.Controls.Add(this.lbl_PaidText);
            this.Controls.Add(this.lbl_Total);
            this.Controls.Add(this.lbl_TotalText);
            this.Controls.Add(this.lbl_ShippingTax);
            this.Controls.Add(this.lbl_ShippingTaxText);
            this.Controls.Add(this.lbl_ProductTax);
            this.Controls.Add(this.lbl_ProductTaxText);
            this.Controls.Add(this.lbl_ProductTotal);
            this.Controls.Add(this.lbl_ProductTotalText);
            this.Controls.Add(this.tb_Shipping);
            this.Controls.Add(this.lbl_ShippingText);
            this.Controls.Add(this.tb_Other);
            this.Controls.Add(this.lbl_OtherText);
            this.Controls.Add(this.tb_Discount);
            this.Controls.Add(this.lbl_DiscountText);
            this.Controls.Add(this.lbl_ProductSum);
            this.Controls.Add(this.lbl_ProductSumText);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PayProducts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.PayProducts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_ProductSumText;
        private System.Windows.Forms.Label lbl_ProductSum;
        private System.Windows.Forms.Label lbl_DiscountText;
        private System.Windows.Forms.TextBox tb_Discount;
        private System.Windows.Forms.Label lbl_OtherText;
        private System.Windows.Forms.TextBox tb_Other;
        private System.Windows.Forms.Label lbl_ShippingText;
        private System.Windows.Forms.TextBox tb_Shipping;
        private System.Windows.Forms.Label lbl_ProductTotalText;
        private System.Windows.Forms.Label lbl_ProductTotal;
        private System.Windows.Forms.Label lbl_ProductTaxText;
        private System.Windows.Forms.Label lbl_ProductTax;
        private System.Windows.Forms.Label lbl_ShippingTaxText;
        private System.Windows.Forms.Label lbl_ShippingTax;
        private System.Windows.Forms.Label lbl_TotalText;
        private System.Windows.Forms.Label lbl_Total;
        private System.Windows.Forms.Label lbl_PaidText;
        private System.Windows.Forms.Label lbl_Paid;
        private System.Windows.Forms.Label lbl_BalanceText;
        private System.Windows.Forms.Label lbl_Balance;
        private System.Windows.Forms.Label lbl_PaymentTypeText;
        private System.Windows.Forms.ComboBox cb_PaymentType;
        private System.Windows.Forms.Label lbl_ReceivedText;
        private System.Windows.Forms.TextBox tb_Received;
        private System.Windows.Forms.Label lbl_User;
        private System.Windows.Forms.ComboBox cb_Username;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Pay;
    }
}
