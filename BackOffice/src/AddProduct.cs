/*
 * Shows a dialog that builds one order row for a customer. The user picks a category, which
 * filters a local copy of the image table into a grid of thumbnails, then picks a size option and
 * a team member; Add hands the order row to the database client and closes the dialog. The
 * filtered table is bound to the grid once in Load, and is then cleared and refilled in place each
 * time the category changes, so the grid follows it without being rebound. Load also binds the
 * combo boxes, generates the order ID and restores the last user from settings. When passwords are
 * required, Add stays disabled until the typed text matches the selected member's password.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using ImageControls;
using DataBaseClient;
using PrintReceipt;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DebugAndLog;


namespace BackOffice
{
    public class AddProduct : System.Windows.Forms.Form
    {
        /// <summary>
        /// Customer the new order belongs to; Load copies it into a hidden label, and btn_Add_Click
        /// reads it back from there.
        /// </summary>
        private int i_CustomerID;
        private System.Windows.Forms.ComboBox cb_SizeOption;
        private System.Windows.Forms.ComboBox cb_Username;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.GroupBox gb_Products;
        private System.Windows.Forms.DataGridView dgv_Produts;
        private System.Windows.Forms.Label lbl_Category;
        private System.Windows.Forms.ComboBox cb_Category;
        private DataBaseClient.DataBaseClient c_DbClient;
        private System.Windows.Forms.Label lbl_SelectProduct;
        private System.Windows.Forms.Label lbl_User;
        private System.Windows.Forms.Label lbl_CustomerID;
        private System.Windows.Forms.Label lbl_OrderID;
        private System.Windows.Forms.Button btn_Cancel;

        /// <summary>
        /// Thumb is bound to ImageID rather than to picture data; dgv_Produts_CellFormatting swaps
        /// each ID for a loaded thumbnail.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Thumb;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Photographer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageID;
        /// <summary>
        /// Holds only the images in the current category; it is the grid's data source and has the
        /// same schema as dt_LocalImagesDataTable.
        /// </summary>
        private DataTable dt_FilteredProducts;
        /// <summary>
        /// Private copy of the client's image table, so filtering never touches the shared table.
        /// </summary>
        private DataTable dt_LocalImagesDataTable;

        public AddProduct(int CustomerID, DataBaseClient.DataBaseClient DbClient)
        {
            i_CustomerID = CustomerID;
            c_DbClient = DbClient;
            InitializeComponent();
            dgv_Produts.AutoGenerateColumns = false;
            // Clone copies the schema without rows, so both tables have matching columns in the
            // same order, which the index-by-index copy in GetProductsInCategory relies on.
            this.dt_LocalImagesDataTable = c_DbClient.Images.Copy();
            this.dt_FilteredProducts = dt_LocalImagesDataTable.Clone();
            dgv_Produts.DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            dgv_Produts.DefaultCellStyle.BackColor = Color.Silver;
            dgv_Produts.DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);
            dgv_Produts.DefaultCellStyle.SelectionForeColor = Color.Silver;
            

        }
        private void AddProduct_Load(object sender, EventArgs e)
        {
            cb_Category.DataSource = c_DbClient.Categories;
            cb_Category.DisplayMember = "Description";
            dgv_Produts.DataSource = this.dt_FilteredProducts;
            dgv_Produts.Columns["Thumb"].DataPropertyName = "ImageID";
            dgv_Produts.Columns["ImageName"].DataPropertyName = "ImageName";
            dgv_Produts.Columns["Photographer"].DataPropertyName = "Photographer";
            dgv_Produts.Columns["ImageID"].DataPropertyName = "ImageID";
            this.lbl_CustomerID.Text = i_CustomerID.ToString();
            // The new order ID is computed once, when the dialog opens, and kept in a hidden label
            // until Add uses it.
            this.lbl_OrderID.Text = c_DbClient.CreateUniqueIDOrders(c_DbClient.Orders, "OrderID").ToString();

            cb_SizeOption.DataSource = c_DbClient.ProductOption;
            cb_SizeOption.ValueMember = "ProductOptionID";
            cb_SizeOption.DisplayMember = "SizeDescription";
            cb_Username.DataSource = c_DbClient.TeamMembers;
            cb_Username.DisplayMember = "TMUserName";
            // A saved index is restored only when it fits the current member list; for example, a
            // saved 5 with 3 members leaves the default selection.
            if (global::BackOffice.Properties.Settings.Default.LastSelectedUsernameIndex < cb_Username.Items.Count)
            {
                cb_Username.SelectedIndex = global::BackOffice.Properties.Settings.Default.LastSelectedUsernameIndex;
            }
            // With RequirePasswordOnUpdates true, the password box is shown and Add starts
            // disabled; with it false, the box is hidden and Add is usable at once.
            tb_Password.Enabled = global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates;
            tb_Password.Visible = global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates;
            lbl_Password.Visible = global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates;
            btn_Add.Enabled = !global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates;


        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dgvRow = dgv_Produts.SelectedRows;
            // Does nothing when no row is selected or the selection is the grid's blank new-row
            // placeholder.
            if (dgvRow.Count == 0 || dgvRow[0].IsNewRow)
            {
                return;
            }
            DataGridViewRow drCurrentRow = dgvRow[0];
            int iImageID = (int)drCurrentRow.Cells["ImageID"].Value;

            int si_selectedOption = Convert.ToInt32 (cb_SizeOption.SelectedValue.ToString());
            DataRow[] DrSizeOption = c_DbClient.ProductOption.Select("ProductOptionID = " + si_selectedOption);
            DataRow DrCurrentSizeOption = DrSizeOption[0];
            
            // The image row is found again by ID in the local copy, because the grid row carries
            // only the bound columns.
            DataRow[] DataRowImage = dt_LocalImagesDataTable.Select("ImageID = " + iImageID);
            DataRow DrImage = DataRowImage[0];
            
            DataRow NewOrder = c_DbClient.Orders.NewRow();
            NewOrder["OrderID"] = System.Convert.ToInt32(lbl_OrderID.Text);  

            NewOrder["CustomerID"] = System.Convert.ToInt32(lbl_CustomerID.Text);
            NewOrder["ImageID"] = DrImage["ImageID"].ToString().ToUpper();
            NewOrder["ProductOptionID"] = System.Convert.ToInt32(cb_SizeOption.SelectedValue.ToString());
            NewOrder["Quantity"] = 1;
            NewOrder["IndividualLayoutFile"] = "Not implemented yet";
            // Stored as DateTime ticks, meaning 100-nanosecond intervals since the start of year
            // 1, in local time.
            NewOrder["SalesDate"] = System.DateTime.Now.Ticks;
            DataRowView SelectedUser = (DataRowView)this.cb_Username.SelectedItem;
            NewOrder["SoldBy"] = SelectedUser["TMUserName"].ToString();
            // The form closes right after the order is handed over, so each dialog adds at most
            // one order.
            c_DbClient.AddOrder(NewOrder);
            this.Close();


        }

        private void tb_Password_TextChanged(object sender, EventArgs e)
        {
            CheckAndEnableOkButton();
        }

        private void cb_Username_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAndEnableOkButton();
        }

        /// <summary>
        /// Enables Add when the selected member's TMPassword equals the typed text, or when no
        /// password is required. Only on success is the member's index saved, so the next dialog
        /// preselects the last member who passed this check.
        /// </summary>
        private void CheckAndEnableOkButton()
        {
            DataRowView SelectedUser = (DataRowView)this.cb_Username.SelectedItem;
            if (SelectedUser != null)
            {
                string tempPsw = SelectedUser["TMPassword"].ToString();
                if ((tempPsw == tb_Password.Text) || (!global::BackOffice.Properties.Settings.Default.RequirePasswordOnUpdates))
                {
                    btn_Add.Enabled = true;
                    global::BackOffice.Properties.Settings.Default.LastSelectedUsernameIndex = cb_Username.SelectedIndex;
                    global::BackOffice.Properties.Settings.Default.Save();
                }
                else
                {
                    btn_Add.Enabled = false;
                }

            }
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProduct));
            this.cb_SizeOption = new System.Windows.Forms.ComboBox();
            this.cb_Username = new System.Windows.Forms.ComboBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.gb_Products = new System.Windows.Forms.GroupBox();
            this.dgv_Produts = new System.Windows.Forms.DataGridView();
            this.Thumb = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Photographer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_Category = new System.Windows.Forms.Label();
            this.cb_Category = new System.Windows.Forms.ComboBox();
            this.lbl_SelectProduct = new System.Windows.Forms.Label();
            this.lbl_User = new System.Windows.Forms.Label();
            this.lbl_CustomerID = new System.Windows.Forms.Label();
            this.lbl_OrderID = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_Products.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Produts)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_SizeOption
            // 
            this.cb_SizeOption.FormattingEnabled = true;
            this.cb_SizeOption.Location = new System.Drawing.Point(383, 95);
            this.cb_SizeOption.Name = "cb_SizeOption";
            this.cb_SizeOption.Size = new System.Drawing.Size(136, 21);
            this.cb_SizeOption.TabIndex = 3;
            // 
            // cb_Username
            // 
            this.cb_Username.FormattingEnabled = true;
            this.cb_Username.Location = new System.Drawing.Point(383, 575);
            this.cb_Username.Name = "cb_Username";
            this.cb_Username.Size = new System.Drawing.Size(136, 21);
            this.cb_Username.TabIndex = 4;
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(383, 625);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(136, 20);
            this.tb_Password.TabIndex = 5;
            this.tb_Password.TextChanged += new System.EventHandler(this.tb_Password_TextChanged);
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(380, 609);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(53, 13);
            this.lbl_Password.TabIndex = 6;
            this.lbl_Password.Text = "Password";
            // 
            // btn_Add
            // 
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Location = new System.Drawing.Point(454, 651);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(65, 73);
            this.btn_Add.TabIndex = 7;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // gb_Products
            // 
            this.gb_Products.Controls.Add(this.dgv_Produts);
            this.gb_Products.ForeColor = System.Drawing.Color.Silver;
            this.gb_Products.Location = new System.Drawing.Point(12, 12);
            this.gb_Products.Name = "gb_Products";
            this.gb_Products.Size = new System.Drawing.Size(361, 715);
            this.gb_Products.TabIndex = 9;
            this.gb_Products.TabStop = false;
            this.gb_Products.Text = "Products";
            // 
            // dgv_Produts
            // 
            this.dgv_Produts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Produts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Thumb,
            this.ImageName,
            this.Photographer,
            this.ImageID});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Produts.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Produts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Produts.Location = new System.Drawing.Point(3, 16);
            this.dgv_Produts.Name = "dgv_Produts";
            this.dgv_Produts.RowTemplate.Height = 75;
            this.dgv_Produts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Produts.Size = new System.Drawing.Size(355, 696);
            this.dgv_Produts.TabIndex = 0;
            this.dgv_Produts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Produts_CellFormatting);
            // 
            // Thumb
            // 
            this.Thumb.HeaderText = "Thumb";
            this.Thumb.Name = "Thumb";
            // 
            // ImageName
            // 
            this.ImageName.HeaderText = "ImageName";
            this.ImageName.Name = "ImageName";
            // 
            // Photographer
            // 
            this.Photographer.HeaderText = "Photographer";
            this.Photographer.Name = "Photographer";
            this.Photographer.ReadOnly = true;
            // 
            // ImageID
            // 
            this.ImageID.HeaderText = "ImageID";
            this.ImageID.Name = "ImageID";
            this.ImageID.ReadOnly = true;
            this.ImageID.Visible = false;
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new System.Drawing.Point(380, 28);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(81, 13);
            this.lbl_Category.TabIndex = 10;
            this.lbl_Category.Text = "Select category";
            // 
            // cb_Category
            // 
            this.cb_Category.FormattingEnabled = true;
            this.cb_Category.Location = new System.Drawing.Point(383, 44);
            this.cb_Category.Name = "cb_Category";
            this.cb_Category.Size = new System.Drawing.Size(136, 21);
            this.cb_Category.TabIndex = 11;
            this.cb_Category.SelectedValueChanged += new System.EventHandler(this.cb_Category_SelectedValueChanged);
            // 
            // lbl_SelectProduct
            // 
            this.lbl_SelectProduct.AutoSize = true;
            this.lbl_SelectProduct.Location = new System.Drawing.Point(383, 76);
            this.lbl_SelectProduct.Name = "lbl_SelectProduct";
            this.lbl_SelectProduct.Size = new System.Drawing.Size(76, 13);
            this.lbl_SelectProduct.TabIndex = 12;
            this.lbl_SelectProduct.Text = "Select product";
            // 
            // lbl_User
            // 
            this.lbl_User.AutoSize = true;
            this.lbl_User.Location = new System.Drawing.Point(383, 559);
            this.lbl_User.Name = "lbl_User";
            this.lbl_User.Size = new System.Drawing.Size(29, 13);
            this.lbl_User.TabIndex = 13;
            this.lbl_User.Text = "User";
            
            // 
            // lbl_CustomerID
            // 
            this.lbl_CustomerID.AutoSize = true;
            this.lbl_CustomerID.Location = new System.Drawing.Point(383, 449);
            this.lbl_CustomerID.Name = "lbl_CustomerID";
            this.lbl_CustomerID.Size = new System.Drawing.Size(62, 13);
            this.lbl_CustomerID.TabIndex = 14;
            this.lbl_CustomerID.Text = "CustomerID";
            this.lbl_CustomerID.Visible = false;
            // 
            // lbl_OrderID
            // 
            this.lbl_OrderID.AutoSize = true;
            this.lbl_OrderID.Location = new System.Drawing.Point(383, 473);
            this.lbl_OrderID.Name = "lbl_OrderID";
            this.lbl_OrderID.Size = new System.Drawing.Size(44, 13);
            this.lbl_OrderID.TabIndex = 15;
            this.lbl_OrderID.Text = "OrderID";
            this.lbl_OrderID.Visible = false;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(383, 651);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(65, 73);
            this.btn_Cancel.TabIndex = 16;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // AddProduct
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(534, 739);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lbl_OrderID);
            this.Controls.Add(this.lbl_CustomerID);
            this.Controls.Add(this.lbl_User);
            this.Controls.Add(this.lbl_SelectProduct);
            this.Controls.Add(this.cb_Category);
            this.Controls.Add(this.lbl_Category);
            this.Controls.Add(this.gb_Products);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.cb_Username);
            this.Controls.Add(this.cb_SizeOption);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddProduct";
            this.Load += new System.EventHandler(this.AddProduct_Load);
            this.gb_Products.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Produts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The returned table is the same object the grid is already bound to, so this assignment
        /// keeps the field pointing at the grid's source.
        /// </summary>
        private void cb_Category_SelectedValueChanged(object sender, EventArgs e)
        {
            this.dt_FilteredProducts = GetProductsInCategory((DataRowView)cb_Category.SelectedItem);
        }

        /// <summary>
        /// Refills dt_FilteredProducts with every non-deleted image that has a numeric keyword
        /// inside the category's inclusive RangeStart to RangeStop span. Keywords are separated by
        /// semicolons. Example: with a range of 100 to 199 and keywords "105;abc;300", 105 matches,
        /// "abc" fails to convert and is logged, and 300 falls outside the range.
        /// </summary>
        private DataTable GetProductsInCategory(DataRowView SelectedCategory)
        {
            DataRowView DrvCategory = SelectedCategory;
            string sCategoryStart = DrvCategory["RangeStart"].ToString(); 
            string sCategoryStop = DrvCategory["RangeStop"].ToString();

            Int64 var_CategoryStart = Convert.ToInt64 (sCategoryStart);
            Int64 var_CategoryStop = Convert.ToInt64 (sCategoryStop);

            string sKeywords;
            long var_keyword;
            int i_ProductsInCategory = 0;
            // The table is cleared, not replaced, so the grid bound to it keeps showing the
            // current filter.
            dt_FilteredProducts.Clear();

            foreach (DataRow drImage in this.dt_LocalImagesDataTable.Rows)
            {

                // Deleted is compared as lowercase text, so values such as "True" also count as
                // deleted.
                if (drImage["Deleted"].ToString().ToLower() != "true")
                {
                    sKeywords = drImage["KeyWords"].ToString();
                    string[] sarrKeywords = (sKeywords).Split(';');
                    foreach (string sKeyword in sarrKeywords)
                    {
                        // Skips blank entries, such as the empty string that follows a trailing
                        // semicolon.
                        if (sKeyword.Trim() != string.Empty)
                        {
                            try
                            {
                                var_keyword = Convert.ToInt64(sKeyword);
                                if ((var_keyword >= var_CategoryStart) && (var_keyword <= var_CategoryStop) && (drImage["Deleted"].ToString() != "true"))
                                {
                                    DataRow drFilteredProductsNewRow = dt_FilteredProducts.NewRow();
                                    // Copies values by column position, which depends on both
                                    // tables sharing one schema.
                                    for (int i = 0; i < drImage.ItemArray.Length; i++)
                                    {
                                        drFilteredProductsNewRow[i] = drImage[i];
                                    }
                                    dt_FilteredProducts.Rows.Add(drFilteredProductsNewRow);
                                    i_ProductsInCategory++;
                                }
                            }
                            catch (Exception exVar)
                            {
                                DebugAndLog.Debugging exdebug = new DebugAndLog.Debugging();
                                exdebug.CatchException("PopulatePreviewFromCategory", exVar.Message, exVar);
                            }

                        }
                    }
                }
            }
            return dt_FilteredProducts;
        }

        /// <summary>
        /// Fills each Thumb cell when it is drawn. The bound ImageID is used to look up the image
        /// name and location, the thumbnail is fetched through the client, then cropped, rotated
        /// and resized to fit 75 by 75. The row height is then set to the resulting image height.
        /// </summary>
        private void dgv_Produts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Size sizeSmallImage = new Size(75, 75);
            ImageControls.Resize imageResize = new ImageControls.Resize();
            int iRowIndex = e.RowIndex;
            Image imgLastRead = new Bitmap(1, 1);
            // Cells in other columns are left for the grid to format as usual.
            if (dgv_Produts.Columns[e.ColumnIndex].Name == "Thumb")
            {
                if (iRowIndex < this.dgv_Produts.Rows.Count)
                {
                    // Rows that are not visible are left unformatted, which avoids a remote fetch
                    // for them.
                    if (dgv_Produts.Rows[e.RowIndex].Visible)
                    {

                        try
                        {
                            DataRow[] foundRows = dt_LocalImagesDataTable.Select("ImageID = " + e.Value.ToString());
                            DataRow DrCurrentRow = foundRows[0];
                            string sImageName = DrCurrentRow["ImageName"].ToString();
                            string sLocation = DrCurrentRow["RelativeLocation"].ToString();

                            ImageManipulation imgManip = new ImageManipulation();
                            imgLastRead = c_DbClient.RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.THUMB, sImageName, sLocation, false);
                            imgLastRead = imgManip.CropAndRotateImage(DrCurrentRow, imgLastRead, sizeSmallImage);
                            imgLastRead = imageResize.ResizeImageMaximumSize(sizeSmallImage, (Bitmap)imgLastRead, ResizeMode.TE_SYMMETRIC_CROP, InterpolationMode.Bicubic);
                            this.dgv_Produts.Rows[iRowIndex].Height = imgLastRead.Height;
                            e.Value = imgLastRead;
                            e.FormattingApplied = true;
                        }
                        catch (Exception excVar)
                        {
                            DebugAndLog.Debugging c_debugAndLog = new DebugAndLog.Debugging();
                            c_debugAndLog.CatchException("dgv_OrderDetails_CellFormatting", excVar.Message, excVar, "", false);
                            e.Value = new Bitmap(1, 1);
                            e.FormattingApplied = true;
                        }
                    }

                }
                else
                {
                    // A row index beyond the grid's row count receives the same blank bitmap.
                    e.Value = new Bitmap(1, 1);
                    e.FormattingApplied = true;
                }
            }

        }
    }
}
