namespace ClientView
{
    partial class LoadShoppingCart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_LoadShoppingCartHeader;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Retreive;
        private System.Windows.Forms.TextBox tb_ShoppingCartName;
        private System.Windows.Forms.TextBox tb_LoadShoppingCartInstruction;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadShoppingCart));
            this.lbl_LoadShoppingCartHeader = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Retreive = new System.Windows.Forms.Button();
            this.tb_ShoppingCartName = new System.Windows.Forms.TextBox();
            this.tb_LoadShoppingCartInstruction = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_LoadShoppingCartHeader
            // 
            this.lbl_LoadShoppingCartHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_LoadShoppingCartHeader.Location = new System.Drawing.Point(65, 15);
            this.lbl_LoadShoppingCartHeader.Name = "lbl_LoadShoppingCartHeader";
            this.lbl_LoadShoppingCartHeader.Size = new System.Drawing.Size(304, 23);
            this.lbl_LoadShoppingCartHeader.TabIndex = 4;
            this.lbl_LoadShoppingCartHeader.Text = "Load shopping cart";
            this.lbl_LoadShoppingCartHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(64, 200);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(149, 46);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Retreive
            // 
            this.btn_Retreive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Retreive.Location = new System.Drawing.Point(219, 200);
            this.btn_Retreive.Name = "btn_Retreive";
            this.btn_Retreive.Size = new System.Drawing.Size(149, 46);
            this.btn_Retreive.TabIndex = 1;
            this.btn_Retreive.Text = "Retreive";
            this.btn_Retreive.UseVisualStyleBackColor = true;
            this.btn_Retreive.Click += new System.EventHandler(this.btn_Retreive_Click);
            // 
            // tb_ShoppingCartName
            // 
            this.tb_ShoppingCartName.BackColor = System.Drawing.Color.Silver;
            this.tb_ShoppingCartName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_ShoppingCartName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ShoppingCartName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_ShoppingCartName.Location = new System.Drawing.Point(64, 155);
            this.tb_ShoppingCartName.Name = "tb_ShoppingCartName";
            this.tb_ShoppingCartName.Size = new System.Drawing.Size(304, 26);
            this.tb_ShoppingCartName.TabIndex = 0;
            this.tb_ShoppingCartName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ShoppingCartName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_ShoppingCartName_MouseClick);
            // 
            // tb_LoadShoppingCartInstruction
            // 
            this.tb_LoadShoppingCartInstruction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_LoadShoppingCartInstruction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_LoadShoppingCartInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_LoadShoppingCartInstruction.ForeColor = System.Drawing.Color.Silver;
            this.tb_LoadShoppingCartInstruction.Location = new System.Drawing.Point(65, 49);
            this.tb_LoadShoppingCartInstruction.Multiline = true;
            this.tb_LoadShoppingCartInstruction.Name = "tb_LoadShoppingCartInstruction";
            this.tb_LoadShoppingCartInstruction.ReadOnly = true;
            this.tb_LoadShoppingCartInstruction.Size = new System.Drawing.Size(304, 100);
            this.tb_LoadShoppingCartInstruction.TabIndex = 3;
            this.tb_LoadShoppingCartInstruction.Text = "Retreive your shopping cart by entering the shopping cart name you used when saving it and click [Retreive].";
            this.tb_LoadShoppingCartInstruction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LoadShoppingCart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(437, 272);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_LoadShoppingCartHeader);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Retreive);
            this.Controls.Add(this.tb_ShoppingCartName);
            this.Controls.Add(this.tb_LoadShoppingCartInstruction);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoadShoppingCart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Load shopping cart";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.LoadShoppingCart_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
