namespace DataBaseServerLibrary
{
    partial class CustomText
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomText));
            this.tb_CustomerInstruction = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tb_PurchaseInstruction = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_CustomerInstruction
            // 
            this.tb_CustomerInstruction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tb_CustomerInstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_CustomerInstruction.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tb_CustomerInstruction.Location = new System.Drawing.Point(6, 19);
            this.tb_CustomerInstruction.Multiline = true;
            this.tb_CustomerInstruction.Name = "tb_CustomerInstruction";
            this.tb_CustomerInstruction.Size = new System.Drawing.Size(163, 225);
            this.tb_CustomerInstruction.TabIndex = 0;
            this.tb_CustomerInstruction.Text = "1. Select group in selection box below.\r\n\r\n2. Find your picture among the thumbnails.\r\n\r\n3. Click the thumbnail to view a larger version.\r\n\r\n4. Click Buy Photo button and tell us the product number.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_CustomerInstruction);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(176, 252);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ClientView instruction";
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok.ForeColor = System.Drawing.Color.Silver;
            this.btn_Ok.Location = new System.Drawing.Point(19, 271);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(163, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tb_PurchaseInstruction);
            this.groupBox2.ForeColor = System.Drawing.Color.Silver;
            this.groupBox2.Location = new System.Drawing.Point(195, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 252);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ClientView Purchase instruction";
            // 
            // tb_PurchaseInstruction
            // 
            this.tb_PurchaseInstruction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tb_PurchaseInstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_PurchaseInstruction.Location = new System.Drawing.Point(7, 20);
            this.tb_PurchaseInstruction.Multiline = true;
            this.tb_PurchaseInstruction.Name = "tb_PurchaseInstruction";
            this.tb_PurchaseInstruction.Size = new System.Drawing.Size(187, 116);
            this.tb_PurchaseInstruction.TabIndex = 0;
            this.tb_PurchaseInstruction.Text = "Contact a representative and give the product number below to purchase this photo.";
            // 
            // CustomText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(441, 301);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomText";
            this.Text = "CustomText";
            this.Load += new System.EventHandler(this.CustomText_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Ok;
        public System.Windows.Forms.TextBox tb_CustomerInstruction;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox tb_PurchaseInstruction;
    }
}
