/*
 * Loads product options from an XML file into the given database client, either replacing the
 * current list or adding to it. Two radio buttons choose the mode, and replace is preselected when
 * the form loads. Load reads the file first and returns with a message if that fails. In replace
 * mode it then tries to delete each existing product and reports any the client refuses to delete.
 * Each file row is copied into a fresh row built from the client's ProductOption table, with
 * defaults filled in for columns that older-layout files lack, and one warning follows if any
 * default was used.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace SoldaRa
{
    public class LoadProducts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source of the ProductOption table and target of every delete and add; it is set once in
        /// the constructor.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;
        #region WindowsDesigner
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Load;
        private System.Windows.Forms.RadioButton rb_AddToExisting;
        private System.Windows.Forms.RadioButton rb_CompleteList;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.TextBox tb_LoadFile;
        private System.Windows.Forms.OpenFileDialog ofd_Products;
        #endregion

        public LoadProducts(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            InitializeComponent();
        }
        #region Windows Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadProducts));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Load = new System.Windows.Forms.Button();
            this.rb_AddToExisting = new System.Windows.Forms.RadioButton();
            this.rb_CompleteList = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.tb_LoadFile = new System.Windows.Forms.TextBox();
            this.ofd_Products = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(174, 83);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 40);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Load.Location = new System.Drawing.Point(255, 83);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(75, 40);
            this.btn_Load.TabIndex = 8;
            this.btn_Load.Text = "Load";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // rb_AddToExisting
            // 
            this.rb_AddToExisting.AutoSize = true;
            this.rb_AddToExisting.Location = new System.Drawing.Point(12, 83);
            this.rb_AddToExisting.Name = "rb_AddToExisting";
            this.rb_AddToExisting.Size = new System.Drawing.Size(138, 17);
            this.rb_AddToExisting.TabIndex = 7;
            this.rb_AddToExisting.TabStop = true;
            this.rb_AddToExisting.Text = "Add to existing products";
            this.rb_AddToExisting.UseVisualStyleBackColor = true;
            // 
            // rb_CompleteList
            // 
            this.rb_CompleteList.AutoSize = true;
            this.rb_CompleteList.Location = new System.Drawing.Point(12, 106);
            this.rb_CompleteList.Name = "rb_CompleteList";
            this.rb_CompleteList.Size = new System.Drawing.Size(153, 17);
            this.rb_CompleteList.TabIndex = 6;
            this.rb_CompleteList.TabStop = true;
            this.rb_CompleteList.Text = "Load as complete products";
            this.rb_CompleteList.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Browse);
            this.groupBox1.Controls.Add(this.tb_LoadFile);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 65);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Load from XML:";
            // 
            // btn_Browse
            // 
            this.btn_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Browse.Location = new System.Drawing.Point(250, 30);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(60, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // tb_LoadFile
            // 
            this.tb_LoadFile.Location = new System.Drawing.Point(6, 30);
            this.tb_LoadFile.Name = "tb_LoadFile";
            this.tb_LoadFile.Size = new System.Drawing.Size(238, 20);
            this.tb_LoadFile.TabIndex = 1;
            // 
            // LoadProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.ClientSize = new System.Drawing.Size(346, 140);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.rb_AddToExisting);
            this.Controls.Add(this.rb_CompleteList);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "LoadProducts";
            this.Text = "Load Products";
            this.Load += new System.EventHandler(this.LoadProducts_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Utility Methods   
        private void btn_Browse_Click(object sender, System.EventArgs e)
        {
            // As in the other browse handlers, the dialog result is not checked, so the box takes
            // whatever FileName holds after the dialog closes.
            ofd_Products.ShowDialog();
            tb_LoadFile.Text = ofd_Products.FileName;
        }
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Load products from xml file
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void btn_Load_Click(object sender, EventArgs e)
        {
            DataTable dt_Load = new DataTable();

            try
            {
                dt_Load.ReadXml(tb_LoadFile.Text);
            }
            catch
            {
                TMessageBox TmNew = new TMessageBox();
                TmNew.Show("Error reading xml file", "Error loading products", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }
            //load as complete list then remove all products from DB that are no in the new list
            if (rb_CompleteList.Checked)
            {
                foreach (System.Data.DataRow dr in c_DbClient.ProductOption.Rows)
                {
                    // A false return leaves that product in place and shows a message. Replacing
                    // continues with the remaining products, so a replace can end with old and new
                    // products mixed.
                    if (!c_DbClient.DeleteProductOption((int)dr["ProductOptionID"]))
                    {
                        TMessageBox TmNew = new TMessageBox();
                        string ProductDesc = dr["SizeDescription"].ToString();
                        TmNew.Show("Can't remove old product " + ProductDesc + "because it is used in a customers order", "Error removing existing product", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                    }
                }
            }
            // Set when any row needed a default, so the warning below appears once per load rather
            // than once per row.
            bool b_OldProducts = false;

            foreach (System.Data.DataRow dr in dt_Load.Rows)
            {
                //create new row according to parameters
                System.Data.DataRow dr_NewProduct = c_DbClient.ProductOption.NewRow();
                // The new row takes the product table's schema, so a column the file lacks gets
                // the default set in the catch below.
                dr_NewProduct["Description"] = dr["Description"];
                dr_NewProduct["SizeDescription"] = dr["SizeDescription"];
                dr_NewProduct["Price"] = dr["Price"];
                dr_NewProduct["LayoutTemplateFile"] = dr["LayoutTemplateFile"];
                dr_NewProduct["Cost"] = dr["Cost"];
                // GetNewSortOrder scans the loaded file's table, not the client's ProductOption
                // table.
                dr_NewProduct["SortOrder"] = GetNewSortOrder(dt_Load);
                try
                {
                    // Reading a column the loaded table lacks throws, which sends both fields to
                    // the catch. If only MaxPhotos is missing, the MinPhotos value already copied
                    // is overwritten with 1 there.
                    dr_NewProduct["MinPhotos"] = dr["MinPhotos"];
                    dr_NewProduct["MaxPhotos"] = dr["MaxPhotos"];
                }
                catch
                {
                    dr_NewProduct["MinPhotos"] = 1;
                    dr_NewProduct["MaxPhotos"] = 1;
                    b_OldProducts = true;
                }
                try
                {
                    // Kept in its own try, so a file that has photo limits but no ForceNote still
                    // keeps its copied limits.
                    dr_NewProduct["ForceNote"] = dr["ForceNote"];
                }
                catch
                {
                    dr_NewProduct["ForceNote"] = false;
                    b_OldProducts = true;
                }
                c_DbClient.AddProductOption(dr_NewProduct);
            }

            if (b_OldProducts)
            {
                TMessageBox TmNew = new TMessageBox();
                TmNew.Show("Your saved product list is of an old version.\r\n" +
                    "Please re-save your product list to update it to the current version.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            }
            this.Close();
        }

        /// <summary>
        /// Returns one past the largest SortOrder in the table, or 0 for an empty table. For values
        /// 3, 7 and 5 the result goes from 0 to 4, then to 8, and stays 8. Each row's SortOrder
        /// must be a boxed int for the cast to succeed.
        /// </summary>
        private int GetNewSortOrder(System.Data.DataTable SortTable)
        {
            int Pass1SortOrder = 0;
            //Pass 1 -> get max sort order
            for (int x = 0; x < SortTable.Rows.Count; x++)
            {
                if (Pass1SortOrder <= (int)SortTable.Rows[x]["SortOrder"])
                    Pass1SortOrder = (int)SortTable.Rows[x]["SortOrder"] + 1;
            }
            return Pass1SortOrder;
        }

        private void LoadProducts_Load(object sender, System.EventArgs e)
        {
            // Makes replacing the list the default mode. Choosing the other button only skips the
            // delete step in Load.
            rb_CompleteList.Checked = true;
        }
        #endregion   
    }
}//namespace
