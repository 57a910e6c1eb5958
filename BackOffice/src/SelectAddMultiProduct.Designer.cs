namespace BackOffice
{
    partial class SelectAddMultiProduct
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAddMultiProduct));
            this.gb_MultiProductList = new System.Windows.Forms.GroupBox();
            this.lb_ExistingMultiProducts = new System.Windows.Forms.ListBox();
            this.btn_AddToSelected = new System.Windows.Forms.Button();
            this.btn_CreateNew = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_MultiProductList.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_MultiProductList
            // 
            this.gb_MultiProductList.Controls.Add(this.lb_ExistingMultiProducts);
            this.gb_MultiProductList.ForeColor = System.Drawing.Color.Silver;
            this.gb_MultiProductList.Location = new System.Drawing.Point(227, 12);
            this.gb_MultiProductList.Name = "gb_MultiProductList";
            this.gb_MultiProductList.Size = new System.Drawing.Size(263, 276);
            this.gb_MultiProductList.TabIndex = 0;
            this.gb_MultiProductList.TabStop = false;
            this.gb_MultiProductList.Text = "Existing products";
            // 
            // lb_ExistingMultiProducts
            // 
            this.lb_ExistingMultiProducts.FormattingEnabled = true;
            this.lb_ExistingMultiProducts.Location = new System.Drawing.Point(6, 19);
            this.lb_ExistingMultiProducts.Name = "lb_ExistingMultiProducts";
            this.lb_ExistingMultiProducts.Size = new System.Drawing.Size(251, 251);
            this.lb_ExistingMultiProducts.TabIndex = 0;
            this.lb_ExistingMultiProducts.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lb_ExistingMultiProducts_Format);
            // 
            // btn_AddToSelected
            // 
            this.btn_AddToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddToSelected.Location = new System.Drawing.Point(12, 12);
            this.btn_AddToSelected.Name = "btn_AddToSelected";
            this.btn_AddToSelected.Size = new System.Drawing.Size(209, 62);
            this.btn_AddToSelected.TabIndex = 1;
            this.btn_AddToSelected.Text = "Add to selected";
            this.btn_AddToSelected.UseVisualStyleBackColor = true;
            this.btn_AddToSelected.Click += new System.EventHandler(this.btn_AddToSelected_Click);
            // 
            // btn_CreateNew
            // 
            this.btn_CreateNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CreateNew.Location = new System.Drawing.Point(12, 80);
            this.btn_CreateNew.Name = "btn_CreateNew";
            this.btn_CreateNew.Size = new System.Drawing.Size(209, 62);
            this.btn_CreateNew.TabIndex = 2;
            this.btn_CreateNew.Text = "Create new product";
            this.btn_CreateNew.UseVisualStyleBackColor = true;
            this.btn_CreateNew.Click += new System.EventHandler(this.btn_CreateNew_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 226);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(209, 62);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // SelectAddMultiProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(502, 300);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_CreateNew);
            this.Controls.Add(this.btn_AddToSelected);
            this.Controls.Add(this.gb_MultiProductList);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectAddMultiProduct";
            this.Text = "SelectAddMultiProduct";
            this.Load += new System.EventHandler(this.SelectAddMultiProduct_Load);
            this.gb_MultiProductList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_MultiProductList;
        private System.Windows.Forms.Button btn_AddToSelected;
        private System.Windows.Forms.Button btn_CreateNew;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ListBox lb_ExistingMultiProducts;
    }
}
