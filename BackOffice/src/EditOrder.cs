/*
 * Lets staff edit one customer's cart. The left tree shows the customer's order rows, the right
 * grid lists images filtered by category, and Add and Remove create or delete order rows through
 * the database client. Orders whose product option allows more than one photo are grouped under a
 * parent node keyed by MultiProductID; single-photo orders are top-level nodes that carry their
 * own DataRow. Every add or remove ends with UpdateTreeView, which re-reads the customer's orders
 * and rebuilds the tree and its thumbnails. Add and Remove depend on the selected team member and,
 * when the setting demands it, a matching password.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ImageControls;
using DebugAndLog;
using ValidationControls;
using DataBaseServerLibrary;
using MultiProduct;
using DataBaseClient;

namespace BackOffice
{
    public class EditOrder : Form
    {
        /// <summary>
        /// Client supplied by the caller; used for every table read, thumbnail fetch, order insert
        /// and order delete in this form.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;
        private MultiProductHelper c_MultiProductHelper = new MultiProductHelper();
        /// <summary>
        /// Result of the latest category filter: rows copied out of dt_LocalImagesDataTable, bound
        /// to the grid whenever the category changes.
        /// </summary>
        private DataTable dt_FilteredProducts = new DataTable();
        /// <summary>
        /// Working copy of the client's Images table; the category filter and the thumbnail lookup
        /// in the grid both read from it.
        /// </summary>
        private DataTable dt_LocalImagesDataTable = new DataTable();

        /// <summary>
        /// This customer's order rows as of the last UpdateTreeView; LoadProductImages and
        /// ExistingProductMultiImageID iterate it, so they see the state of the last rebuild.
        /// </summary>
        private DataRow[] adr_OrderDetails;
        /// <summary>
        /// Product option table, searched by ProductOptionID for SizeDescription and MaxPhotos.
        /// </summary>
        private DataTable dt_LocalProductOptions;
        private int i_CustomerID;

        private IContainer components;
        private GroupBox gb_Products;
        private TreeView tv_Products;
        private ImageList il_TreeViewImages;
        private GroupBox groupBox1;
        private DataGridView dgv_Products;
        private Label lbl_SelectProduct;
        private ComboBox cb_Category;
        private Label lbl_Category;
        private ComboBox cb_SizeOption;
        private Label lbl_User;
        private Label lbl_Password;
        private TextBox tb_Password;
        private ComboBox cb_Username;
        private Button btn_Cancel;
        private Button btn_Add;
        private Button btn_Remove;
        private DataGridViewImageColumn Thumb;
        private DataGridViewTextBoxColumn ImageName;
        private DataGridViewTextBoxColumn ImageID;

        /// <summary>
        /// Stores the client and the customer and fetches the option table before the controls
        /// exist, so the tree-building helpers can use them once Load fires.
        /// </summary>
        public EditOrder(DataBaseClient.DataBaseClient DbClient, int CustomerID)
        {
            c_DbClient = DbClient;
            i_CustomerID = CustomerID;

            dt_LocalProductOptions = c_DbClient.ProductOption;

            // Initialize components
            InitializeComponent();
            
            //Initialize
            dgv_Products.AutoGenerateColumns = false;

            //Styles
            dgv_Products.DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            dgv_Products.DefaultCellStyle.BackColor = Color.Silver;
            dgv_Products.DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);
            dgv_Products.DefaultCellStyle.SelectionForeColor = Color.Silver;
        }

        /// <summary>
        /// Builds the order tree first, then the category combo, image grid and size options, and
        /// finally the team-member controls.
        /// </summary>
        private void EditOrder_Load(object sender, EventArgs e)
        {
            UpdateTreeView();
            LoadCategoryImages();
            LoadUserData();
        }

        /// <summary>
        /// Binds the team members and restores the index saved by the last successful check; when
        /// RequirePasswordOnUpdates is set, the password box and its label are shown and Add starts
        /// disabled.
        /// </summary>
        private void LoadUserData()
        {
            cb_Username.DataSource = c_DbClient.TeamMembers;
            cb_Username.DisplayMember = "TMUserName";

            // The saved index comes from an earlier session and is applied only when it is below
            // the current item count; otherwise the combo keeps its default selection.
            if (Properties.Settings.Default.LastSelectedUsernameIndex < cb_Username.Items.Count)
            {
                cb_Username.SelectedIndex = Properties.Settings.Default.LastSelectedUsernameIndex;
            }
            tb_Password.Enabled = Properties.Settings.Default.RequirePasswordOnUpdates;
            tb_Password.Visible = Properties.Settings.Default.RequirePasswordOnUpdates;
            lbl_Password.Visible = Properties.Settings.Default.RequirePasswordOnUpdates;
            // Runs after the SelectedIndex assignment above, whose change event may already have
            // enabled Add through CheckAndEnableOkButton; this resets Add so a required password
            // still has to be typed.
            btn_Add.Enabled = !Properties.Settings.Default.RequirePasswordOnUpdates;
        }

        /// <summary>
        /// Fills the category combo, binds the image grid and the size-option combo; the Images
        /// table is copied so filtering works on a local table rather than the client's.
        /// </summary>
        private void LoadCategoryImages()
        {
            //Load treeview categories combobox
            cb_Category.DataSource = c_DbClient.Categories;
            cb_Category.DisplayMember = "Description";

            // Load datatables to local copy 
            dt_LocalImagesDataTable = c_DbClient.Images.Copy();
            // Clone gives an empty table with the same columns, which GetProductsInCategory needs
            // when it copies rows field by field by position.
            dt_FilteredProducts = dt_LocalImagesDataTable.Clone();

            //Default filter
            dt_FilteredProducts = GetProductsInCategory((DataRowView)cb_Category.SelectedItem);
            //Datagridview mapping for image
            dgv_Products.Columns["Thumb"].DataPropertyName = "ImageID";
            // The Thumb column above is fed the ImageID, and dgv_Produts_CellFormatting turns that
            // ID into a picture; until a category change rebinds it, the grid shows the full local
            // image table.
            dgv_Products.Columns["ImageName"].DataPropertyName = "ImageName";
            dgv_Products.Columns["ImageID"].DataPropertyName = "ImageID";
            // and then the view
            dgv_Products.DataSource = dt_LocalImagesDataTable;

            //Productoptions (size options)
            cb_SizeOption.DataSource = c_DbClient.ProductOption;
            // ValueMember makes SelectedValue the ProductOptionID that btn_Add_Click and both add
            // methods convert with Convert.ToInt32.
            cb_SizeOption.ValueMember = "ProductOptionID";
            cb_SizeOption.DisplayMember = "SizeDescription";
        }

        /// <summary>
        /// Rebuilds the tree from scratch. It selects this customer's order rows, loads their
        /// thumbnails, then walks the rows in table order: the first row of a group creates a
        /// parent node, and each row of a group hangs under it. Example: rows (option max 4, group
        /// 7), (option max 1, group 8), (option max 4, group 7) give one parent tagged 7 with two
        /// children plus one top-level node for group 8.
        /// </summary>
        private void UpdateTreeView()
        {
            // Clear treeview old nodes
            tv_Products.Nodes.Clear();

            // Load order details on this client (ie in the NEW/EXISTING shopping cart)
            adr_OrderDetails = c_DbClient.Orders.Select("CustomerID = " + i_CustomerID.ToString());

            //Load existing product thumbs onto image list
            LoadProductImages();

            //tie it all together
            tv_Products.ImageList = il_TreeViewImages;

            foreach (DataRow OrderDetails in adr_OrderDetails)
            {
                if (IsMultiImageProduct(OrderDetails))
                {
                    int i_MultiProductID = (int)OrderDetails["MultiProductID"];

                    // The parent must exist before AddMultiImageSubNode searches for it.
                    if (!MultiImageExist(i_MultiProductID))
                    {
                        AddMultiImageNode((int)OrderDetails["ProductOptionID"], (int)OrderDetails["MultiProductID"]);
                    }

                    AddMultiImageSubNode(OrderDetails);
                }
                else
                {
                    AddSingleImageNode(OrderDetails);
                }
            }
            tv_Products.ExpandAll();
        }

        /// <summary>
        /// Scans only top-level nodes. A tag whose text parses as an integer marks a multi-image
        /// parent, because single nodes carry a DataRow, whose ToString is the type name. That
        /// boxed int is then compared with the ID.
        /// </summary>
        private bool MultiImageExist(int i_MultiImageID)
        {
            ValidationMethods valid = new ValidationMethods();

            foreach (TreeNode tn in tv_Products.Nodes)
            {
                if (valid.isNumeric(tn.Tag.ToString(), NumberStyles.Integer))
                {
                    if ((int)tn.Tag == i_MultiImageID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the parent whose tag equals the row's MultiProductID, then adds a child tagged
        /// with the DataRow itself, labelled with the image name and pictured by the thumbnail
        /// stored under the ImageID key.
        /// </summary>
        private void AddMultiImageSubNode(DataRow OrderDetails)
        {
            ValidationMethods valid = new ValidationMethods();
            int i_MultiImageID = (int)OrderDetails["MultiProductID"];
            int i_ImageID = (int)OrderDetails["ImageID"];
            
            // Find the parent node
            TreeNode tn_MultiImageNode = new TreeNode();
            foreach (TreeNode tn in tv_Products.Nodes)
            {
                if (valid.isNumeric(tn.Tag.ToString(), NumberStyles.Integer))
                {
                    if ((int)tn.Tag == i_MultiImageID)
                    {
                        tn_MultiImageNode = tn;
                        break;
                    }
                }
            }

            // Find the name of the image to show as selected 
            DataTable dt_Images = c_DbClient.Images.Copy();
            // The image must exist locally; with no match, indexing dr_Image[0] throws
            // IndexOutOfRangeException.
            DataRow[] dr_Image = dt_Images.Select("ImageID = " + i_ImageID.ToString());

            //Add treeview node
            TreeNode tn_ChildNode = new TreeNode();
            // The DataRow tag is what lets btn_Remove_Click delete exactly this one order.
            tn_ChildNode.Tag = OrderDetails;
            tn_ChildNode.Text = dr_Image[0]["ImageName"].ToString();
            tn_ChildNode.ImageKey = i_ImageID.ToString();
            tn_ChildNode.SelectedImageKey = i_ImageID.ToString();
            if (tn_MultiImageNode != null)
            {
                tn_MultiImageNode.Nodes.Add(tn_ChildNode);
            }
        }
       
        /// <summary>
        /// Fetches each order's thumbnail, pads it to a square on the dark background colour, and
        /// stores it in the tree's image list under the ImageID text, the same key the nodes use
        /// for ImageKey.
        /// </summary>
        private void LoadProductImages()
        {
            int i;
            Image img;
            ImageManipulation imgManip = new ImageManipulation();

            // Find the product image thumbs
            foreach (DataRow OrderDetails in adr_OrderDetails)
            {
                // Get the image
                i = (int)OrderDetails["ImageID"];
                // This overload fetches by ImageID; the grid's formatting handler uses the name
                // and relative-path overload instead.
                img = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.THUMB, i, false);
                img = imgManip.MakeImageSquare(img, Color.FromArgb(64, 64, 64));

                // Add it to the imagelist for treeview image
                il_TreeViewImages.Images.Add(i.ToString(), img);
            }
        }

        /// <summary>
        /// Top-level node for a single-photo order: labelled with the option's SizeDescription,
        /// tagged with the order row and pictured by ImageID.
        /// </summary>
        private void AddSingleImageNode(DataRow OrderDetails)
        {
            // Add the treeview node
            int ProductOptionID = (int)OrderDetails["ProductOptionID"];
            int ImageID = (int)OrderDetails["ImageID"];
            DataRow[] dr_ProductOption = dt_LocalProductOptions.Select("ProductOptionID = " + ProductOptionID.ToString());
            string s_SizeDescription = dr_ProductOption[0]["SizeDescription"].ToString();
            TreeNode newNode2 = new TreeNode();
            newNode2.Tag = OrderDetails;
            newNode2.Text = s_SizeDescription;
            newNode2.ImageKey = ImageID.ToString();
            newNode2.SelectedImageKey = ImageID.ToString();
            tv_Products.Nodes.Add(newNode2);
        }

        /// <summary>
        /// Parent node for a multi-image group: labelled with the size description and tagged with
        /// the boxed MultiProductID that MultiImageExist, AddMultiImageSubNode and btn_Remove_Click
        /// test for.
        /// </summary>
        private void AddMultiImageNode(int i_ProductOptionID, int i_MultiImageID)
        {
            // Add the treeview node
            DataRow[] dr_ProductOption = dt_LocalProductOptions.Select("ProductOptionID = " + i_ProductOptionID);
            string s_SizeDescription = dr_ProductOption[0]["SizeDescription"].ToString();
            TreeNode tn_ParentNode = new TreeNode();
            tn_ParentNode.Tag = i_MultiImageID;
            tn_ParentNode.Text = s_SizeDescription;
            tn_ParentNode.ImageKey = "MultiImage";
            tn_ParentNode.SelectedImageKey = "MultiImage";
            tv_Products.Nodes.Add(tn_ParentNode);
        }

        /// <summary>
        /// A product counts as multi-image when its option's MaxPhotos is above 1, so MaxPhotos 1
        /// gives false and 4 gives true. The option row must exist, or indexing [0] throws.
        /// </summary>
        private bool IsMultiImageProduct(DataRow dr_Product)
        {
            int i_ProductOptionID = (int)dr_Product["ProductOptionID"];
            DataRow[] dr_ProductOptions = dt_LocalProductOptions.Select("ProductOptionID = " + i_ProductOptionID);
            int i_MaxPhotos = (int)dr_ProductOptions[0]["MaxPhotos"];

            if (i_MaxPhotos > 1)
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// When a member is selected and either the typed text equals that member's TMPassword or
        /// no password is required, Add and Remove are enabled; only then is the member's index
        /// saved to settings for the next session. Otherwise both buttons are disabled, and with no
        /// selection nothing changes.
        /// </summary>
        private void CheckAndEnableOkButton()
        {
            //Check password if UI selected
            DataRowView drv_Username = (DataRowView)cb_Username.SelectedItem;
            if (drv_Username != null)
            {
                string s_Password = drv_Username["TMPassword"].ToString();
                if (s_Password == tb_Password.Text || !Properties.Settings.Default.RequirePasswordOnUpdates)
                {
                    btn_Add.Enabled = true;
                    btn_Remove.Enabled = true;
                    Properties.Settings.Default.LastSelectedUsernameIndex = cb_Username.SelectedIndex;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    btn_Add.Enabled = false;
                    btn_Remove.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Re-checks whenever another member is picked.
        /// </summary>
        private void cb_Username_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAndEnableOkButton();
        }

        /// <summary>
        /// Re-checks on every keystroke, so the buttons enable as soon as the text matches.
        /// </summary>
        private void tb_Password_TextChanged(object sender, EventArgs e)
        {
            CheckAndEnableOkButton();
        }

        /// <summary>
        /// Returns the images whose semicolon-separated KeyWords include at least one code inside
        /// the category's RangeStart to RangeStop, both ends inclusive. Example: range 100 to 199
        /// with KeyWords "12; 105;x": 12 is out of range, " 105" parses because surrounding spaces
        /// are allowed and matches, and "x" throws FormatException, which is logged and skipped.
        /// </summary>
        private DataTable GetProductsInCategory(DataRowView SelectedCategory)
        {
            DataRowView drv = SelectedCategory;
            string s_StartRange = drv["RangeStart"].ToString();
            string s_StopRange = drv["RangeStop"].ToString();
            Int64 i64_StartRange = Convert.ToInt64(s_StartRange);
            Int64 i64_StopRange = Convert.ToInt64(s_StopRange);
            int i_MatchesFound = 0;
            string s_KeyWords;
            Int64 i_CurrentCode;
            // Clears and refills the same table object that may already be bound to the grid.
            dt_FilteredProducts.Clear();

            // Check images code within range
            foreach (DataRow dr in dt_LocalImagesDataTable.Rows)
            {
                // Do not show deleted objects
                if (dr["Deleted"].ToString().ToLower() != "true")
                {
                    // Rows were already skipped above when their Deleted text, compared
                    // case-insensitively, equals "true".
                    s_KeyWords = dr["KeyWords"].ToString();
                    string[] keyWords = s_KeyWords.Split(';');
                    foreach (string s in keyWords)
                    {
                        if (s.Trim() != String.Empty)
                        {
                            try
                            {
                                i_CurrentCode = Convert.ToInt64(s);
                                //Within category range
                                if (i_CurrentCode >= i64_StartRange && i_CurrentCode <= i64_StopRange)
                                {
                                    if (dr["Deleted"].ToString() != "true") // Do not show deleted objects
                                    {
                                        //Clone imagerow
                                        DataRow tmpdr = dt_FilteredProducts.NewRow();
                                        // Copies values by column position, which relies on
                                        // dt_FilteredProducts sharing the column order of
                                        // dt_LocalImagesDataTable through the Clone in
                                        // LoadCategoryImages.
                                        for (int i = 0; i < dr.ItemArray.Length; i++)
                                        {
                                            tmpdr[i] = dr[i];
                                        };
                                        dt_FilteredProducts.Rows.Add(tmpdr);
                                        i_MatchesFound++;
                                    }
                                }
                              
                            }
                            catch (Exception ex)
                            {
                                // Logs the bad keyword; the loop then continues with the next one.
                                Debugging debug = new Debugging();
                                debug.CatchException("PopulatePreviewFromCategory", ex.Message, ex);
                            }
                        }
                    }

                }
            }

            return dt_FilteredProducts;
        }

        /// <summary>
        /// Re-filters on every category change and rebinds the grid to the result.
        /// </summary>
        private void cb_Category_SelectedValueChanged(object sender, EventArgs e)
        {
            //Apply category filter
            dt_FilteredProducts = GetProductsInCategory((DataRowView)cb_Category.SelectedItem);
            dgv_Products.DataSource = dt_FilteredProducts;
        }

        /// <summary>
        /// Turns the Thumb cell's ImageID value into a picture. It looks up the image row locally,
        /// fetches the thumbnail by name and relative location, crops and rotates it by the row's
        /// settings, scales it to the 75x75 bound, and sets the row height to the result. Any
        /// failure is logged and shown as a 1x1 blank bitmap.
        /// </summary>
        private void dgv_Produts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Size size_Thumb = new Size(75, 75);
            Resize rsz = new Resize();
            int i_gridRowIndex = e.RowIndex;
            Image thumbimg = new Bitmap(1, 1);

            //Thumb
            if (dgv_Products.Columns[e.ColumnIndex].Name == "Thumb")
            {
                // An index past the row count falls to the else branch and gets the blank bitmap;
                // hidden rows are left unformatted.
                if (i_gridRowIndex < dgv_Products.Rows.Count)
                {
                    if (dgv_Products.Rows[e.RowIndex].Visible)
                    { // Only update visible rows (speedup)


                        try
                        {
                            // Get the filename and relative path based on the itemid
                            DataRow[] dr_Image = dt_LocalImagesDataTable.Select("ImageID = " + e.Value.ToString());
                            DataRow dr = dr_Image[0];
                            string filename = dr["ImageName"].ToString();
                            string relativepath = dr["RelativeLocation"].ToString();

                            // Get the image
                            ImageManipulation imgManip = new ImageManipulation();
                            thumbimg = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.THUMB, filename, relativepath, false);
                            thumbimg = imgManip.CropAndRotateImage(dr, thumbimg, size_Thumb); // Crop according to settings and rotate
                            // Scales with bicubic interpolation within 75x75; the row height then
                            // follows the scaled image's height.
                            thumbimg = rsz.ResizeImageMaximumSize(size_Thumb, (Bitmap)thumbimg, ResizeMode.IncludeAllContent, System.Drawing.Drawing2D.InterpolationMode.Bicubic);                            dgv_Products.Rows[i_gridRowIndex].Height = thumbimg.Height;

                            // Show the image
                            e.Value = thumbimg;
                            // FormattingApplied tells the grid the value is final, so it does not
                            // try its own conversion of the ID.
                            e.FormattingApplied = true;

                        }

                        catch (Exception ex)
                        {
                            Debugging debug = new Debugging();
                            debug.CatchException("dgv_OrderDetails_CellFormatting", ex.Message, ex, "", false);
                            e.Value = new Bitmap(1, 1);
                            e.FormattingApplied = true;

                        }

                    }
                }
                else
                {
                    e.Value = new Bitmap(1, 1); //Something went wrong, fill with blank:
                    e.FormattingApplied = true;
                }
            }           
        }

        /// <summary>
        /// Reads the chosen size option and sends options with MaxPhotos above 1 to
        /// AddMultiImageProduct and the rest to AddSingleImageProduct. SelectedValue must be set,
        /// or calling ToString on it throws NullReferenceException.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            //Add product to cart
            //Get selected options and id's
            int i_SelectedProductOptionID = Convert.ToInt32(cb_SizeOption.SelectedValue.ToString());
            DataRow[] dr_ProductOpt = dt_LocalProductOptions.Select("ProductOptionID = " + i_SelectedProductOptionID);


            if ((int)dr_ProductOpt[0]["MaxPhotos"] > 1)
            {
                AddMultiImageProduct();
            }
            else
            {
                AddSingleImageProduct();
            }

        }

        /// <summary>
        /// Collects the distinct MultiProductIDs among this customer's orders for the given option,
        /// as of the last tree rebuild. Example: rows for that option in groups 7, 7, 9 fill the
        /// buffer as [7, 9, 0] with a count of 2, and the method returns [7, 9].
        /// </summary>
        private int[] ExistingProductMultiImageID(int ProductOptionID)
        {
            int i_ArrayCount = 0;
            // The buffer is sized for every order being distinct; unused slots keep 0 and are
            // trimmed off below.
            int[] MultiProductIdTmp = new int[adr_OrderDetails.Length];
            foreach (DataRow Order in adr_OrderDetails)
            {
                if ((int)Order["ProductOptionID"] == ProductOptionID) //Exists a order with the selected product
                {
                    if (MultiProductIDUnique(MultiProductIdTmp, (int)Order["MultiProductID"])) //If not added yet
                    {
                        MultiProductIdTmp[i_ArrayCount] = (int)Order["MultiProductID"];
                        i_ArrayCount++;
                    }                    
                }
            }

            int[] MultiProductID = new int[i_ArrayCount];
            for (int i = 0; i < i_ArrayCount; i++)
            {
                MultiProductID[i] = MultiProductIdTmp[i];
            }
            return MultiProductID;
        }

        /// <summary>
        /// Linear scan that returns true when the ID is not yet in the array.
        /// </summary>
        private bool MultiProductIDUnique(int[] MultiProductIds, int NewMultiProductID)
        {
            foreach (int ID in MultiProductIds)
            {
                if (ID == NewMultiProductID)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps only groups with room left. For each ID it counts the Orders rows with that
        /// MultiProductID and compares the count with MaxPhotos of the first row's option. Example:
        /// MaxPhotos 4 with 4 rows drops the group, while 2 rows keeps it.
        /// </summary>
        private int[] RemoveFullProducts(int[] MultiProductIDs)
        {
            int[] MultiProductsNotFull = new int[MultiProductIDs.Length];
            int i_ArrayCount = 0;
            foreach (int MultiProductID in MultiProductIDs)
            {
                // Counts across the whole Orders table, not only this customer's rows.
                DataRow[] AddedImages = c_DbClient.Orders.Select("MultiProductID = " + MultiProductID);
                int i_ProductOptionID = (int)AddedImages[0]["ProductOptionID"];
                DataRow[] ProductOption = dt_LocalProductOptions.Select("ProductOptionID = " + i_ProductOptionID);
                int i_MaxCount = (int)ProductOption[0]["MaxPhotos"];

                if (i_MaxCount > AddedImages.Length)
                {
                    MultiProductsNotFull[i_ArrayCount] = MultiProductID;
                    i_ArrayCount++;
                }
            }
            int[] OnlyRealMultiProductsIDs = new int[i_ArrayCount];
            for (int i = 0; i < i_ArrayCount; i++)
            {
                OnlyRealMultiProductsIDs[i] = MultiProductsNotFull[i];
            }

            return OnlyRealMultiProductsIDs;
        }

        /// <summary>
        /// Adds the selected grid image to a multi-photo product. If the customer already has
        /// unfilled groups for the chosen option, a SelectAddMultiProduct dialog picks one;
        /// otherwise a new unique MultiProductID is created. One Orders row is then filled, added
        /// through the client, and the tree is rebuilt.
        /// </summary>
        private void AddMultiImageProduct()
        {
            // Get the selected image
            DataGridViewSelectedRowCollection drc_Selected = dgv_Products.SelectedRows;
            // With no selection, or only the new-row placeholder selected, there is no ImageID, so
            // nothing is added.
            if (drc_Selected.Count == 0 || drc_Selected[0].IsNewRow)
            {
                return;
            }
            DataGridViewRow dgvr_Image = drc_Selected[0];
            int i_SelectedImageID = (int)dgvr_Image.Cells["ImageID"].Value;

            //Get selected options and id's
            int i_SelectedProductOptionID = Convert.ToInt32(cb_SizeOption.SelectedValue.ToString());
            DataRow[] dr_ProductOpt = c_DbClient.ProductOption.Select("ProductOptionID = " + i_SelectedProductOptionID);
            DataRow dr_ProductOption = dr_ProductOpt[0];

            //get image datasource
            DataRow[] dr_ImgArray;
            dr_ImgArray = dt_LocalImagesDataTable.Select("ImageID = " + i_SelectedImageID);
            DataRow dr_Image = dr_ImgArray[0];

            //Create new product
            DataRow NewOrder = c_DbClient.Orders.NewRow();

            //Find existing multiimages
            int[] MultiProductIDs = ExistingProductMultiImageID(i_SelectedProductOptionID);
            int MultiProductID;
            if (MultiProductIDs.Length > 0)
            {
                // Remove full multiimages from Array
                MultiProductIDs = RemoveFullProducts(MultiProductIDs);
                if (MultiProductIDs.Length > 0)
                {
                    // Popup list with existing unfull multiimages
                    SelectAddMultiProduct frm = new SelectAddMultiProduct(c_DbClient, MultiProductIDs);
                    frm.ShowDialog();
                    MultiProductID = frm.MultiProductID;
                }
                else
                {
                    // Create new multiimage id
                    MultiProductID = c_DbClient.CreateUniqueIDOrders(c_DbClient.Orders, "MultiProductID");
                }
            }
            else
            {
                // Create new multiimage id
                MultiProductID = c_DbClient.CreateUniqueIDOrders(c_DbClient.Orders, "MultiProductID");
            }
            
            // A MultiProductID of zero skips the insert, so a zero returned by the dialog leaves
            // the cart unchanged.
            if (MultiProductID != 0) //Add selected multiimage
            {
                // mirror table object
                NewOrder["CustomerID"] = i_CustomerID;
                NewOrder["ImageID"] = dr_Image["ImageID"].ToString().ToUpper();
                NewOrder["ProductOptionID"] = Convert.ToInt32(cb_SizeOption.SelectedValue.ToString());
                NewOrder["Quantity"] = 1;
                NewOrder["IndividualLayoutFile"] = "Not implemented yet";
                // Stores the local time as ticks, counted in 100-nanosecond units.
                NewOrder["SalesDate"] = DateTime.Now.Ticks;
                NewOrder["MultiProductID"] = MultiProductID;

                DataRowView username = (DataRowView)cb_Username.SelectedItem;
                // SoldBy is the member selected in cb_Username, the one CheckAndEnableOkButton
                // checked before enabling Add.
                NewOrder["SoldBy"] = username["TMUserName"].ToString();

                c_DbClient.AddOrder(NewOrder);
                UpdateTreeView();
            }
        }

        /// <summary>
        /// Builds the same row as the multi-image path, except that each single-photo order gets
        /// its own new MultiProductID and so never joins a group.
        /// </summary>
        private void AddSingleImageProduct()
        {
            // Get the selected image
            DataGridViewSelectedRowCollection drc_Selected = dgv_Products.SelectedRows;
            if (drc_Selected.Count == 0 || drc_Selected[0].IsNewRow)
            {
                return;
            }
            DataGridViewRow dgvr_Image = drc_Selected[0];
            int i_SelectedImageID = (int)dgvr_Image.Cells["ImageID"].Value;

            //Get selected options and id's
            int i_SelectedProductOptionID = Convert.ToInt32(cb_SizeOption.SelectedValue.ToString());
            DataRow[] dr_ProductOpt = c_DbClient.ProductOption.Select("ProductOptionID = " + i_SelectedProductOptionID);
            DataRow dr_ProductOption = dr_ProductOpt[0];

            //get image datasource
            DataRow[] dr_ImgArray;
            dr_ImgArray = dt_LocalImagesDataTable.Select("ImageID = " + i_SelectedImageID);
            DataRow dr_Image = dr_ImgArray[0];

            //Create new product
            DataRow NewProduct = c_DbClient.Orders.NewRow();

            // mirror table object
            NewProduct["CustomerID"] = i_CustomerID;
            NewProduct["ImageID"] = dr_Image["ImageID"].ToString().ToUpper();
            NewProduct["ProductOptionID"] = Convert.ToInt32(cb_SizeOption.SelectedValue.ToString());
            NewProduct["Quantity"] = 1;
            NewProduct["IndividualLayoutFile"] = "Not implemented yet";
            NewProduct["SalesDate"] = DateTime.Now.Ticks;
            // The fresh group ID is what keeps this row out of ExistingProductMultiImageID results
            // for multi-photo options.
            NewProduct["MultiProductID"] = c_DbClient.CreateUniqueIDOrders(c_DbClient.Orders, "MultiProductID");

            DataRowView username = (DataRowView)cb_Username.SelectedItem;
            NewProduct["SoldBy"] = username["TMUserName"].ToString();

            c_DbClient.AddOrder(NewProduct);
            UpdateTreeView();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// Deletes according to the selected node's tag. An integer tag, a group parent, deletes
        /// every Orders row with that MultiProductID; a DataRow tag, a single node or a group
        /// child, deletes only that order. The tree is then rebuilt, and with no selection an error
        /// box is shown instead.
        /// </summary>
        private void btn_Remove_Click(object sender, EventArgs e)
        {
            ValidationMethods valid = new ValidationMethods();
            TreeNode tn_Selected =  tv_Products.SelectedNode;
            if (tn_Selected != null)
            {
                if (valid.isNumeric(tn_Selected.Tag.ToString(), NumberStyles.Integer))
                {
                    int i_MultiProductID = (int)tn_Selected.Tag;
                    // Selects across the whole Orders table by MultiProductID, not only this
                    // customer's rows.
                    DataRow[] adr_Products = c_DbClient.Orders.Select("MultiProductID = " + i_MultiProductID.ToString());
                    foreach (DataRow dr in adr_Products)
                    {
                        c_DbClient.DeleteOrder((int)dr["OrderID"]);
                    }
                }
                else
                {
                    DataRow dr_Selected = (DataRow)tn_Selected.Tag;
                    int i_Orderid = (int)dr_Selected["OrderID"];
                    c_DbClient.DeleteOrder(i_Orderid);
                }
                UpdateTreeView();
            }
            else
            {
                TMessageBox msgbox = new TMessageBox();
                msgbox.Show("No item selected.", "Error removing product", MessageBoxButtons.OK, TMessageBox.MessageIcon.CAUTION);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the ImageList created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls and sets their positions, colours and sizes, loads
        /// the image list stream and window icon from resources, and wires the Load,
        /// CellFormatting, combo, text and button events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditOrder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gb_Products = new System.Windows.Forms.GroupBox();
            this.tv_Products = new System.Windows.Forms.TreeView();
            this.il_TreeViewImages = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv_Products = new System.Windows.Forms.DataGridView();
            this.Thumb = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_SelectProduct = new System.Windows.Forms.Label();
            this.cb_Category = new System.Windows.Forms.ComboBox();
            this.lbl_Category = new System.Windows.Forms.Label();
            this.cb_SizeOption = new System.Windows.Forms.ComboBox();
            this.lbl_User = new System.Windows.Forms.Label();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.cb_Username = new System.Windows.Forms.ComboBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.gb_Products.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Products)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Products
            // 
            this.gb_Products.Controls.Add(this.tv_Products);
            this.gb_Products.ForeColor = System.Drawing.Color.Silver;
            this.gb_Products.Location = new System.Drawing.Point(12, 12);
            this.gb_Products.Name = "gb_Products";
            this.gb_Products.Size = new System.Drawing.Size(474, 695);
            this.gb_Products.TabIndex = 0;
            this.gb_Products.TabStop = false;
            this.gb_Products.Text = "Products";
            // 
            // tv_Products
            // 
            this.tv_Products.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tv_Products.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tv_Products.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Products.ForeColor = System.Drawing.Color.Silver;
            this.tv_Products.FullRowSelect = true;
            this.tv_Products.ItemHeight = 80;
            this.tv_Products.LineColor = System.Drawing.Color.Silver;
            this.tv_Products.Location = new System.Drawing.Point(3, 16);
            this.tv_Products.Name = "tv_Products";
            this.tv_Products.Size = new System.Drawing.Size(468, 676);
            this.tv_Products.StateImageList = this.il_TreeViewImages;
            this.tv_Products.TabIndex = 0;
            // 
            // il_TreeViewImages
            // 
            this.il_TreeViewImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_TreeViewImages.ImageStream")));
            this.il_TreeViewImages.TransparentColor = System.Drawing.Color.Transparent;
            this.il_TreeViewImages.Images.SetKeyName(0, "MultiProduct");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv_Products);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(622, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 656);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Products";
            // 
            // dgv_Products
            // 
            this.dgv_Products.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Products.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Thumb,
            this.ImageName,
            this.ImageID});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Products.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Products.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Products.Location = new System.Drawing.Point(3, 16);
            this.dgv_Products.Name = "dgv_Products";
            this.dgv_Products.RowTemplate.Height = 75;
            this.dgv_Products.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Products.Size = new System.Drawing.Size(320, 637);
            this.dgv_Products.TabIndex = 0;
            this.dgv_Products.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Produts_CellFormatting);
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
            // ImageID
            // 
            this.ImageID.HeaderText = "ImageID";
            this.ImageID.Name = "ImageID";
            this.ImageID.ReadOnly = true;
            this.ImageID.Visible = false;
            // 
            // lbl_SelectProduct
            // 
            this.lbl_SelectProduct.AutoSize = true;
            this.lbl_SelectProduct.Location = new System.Drawing.Point(790, 671);
            this.lbl_SelectProduct.Name = "lbl_SelectProduct";
            this.lbl_SelectProduct.Size = new System.Drawing.Size(76, 13);
            this.lbl_SelectProduct.TabIndex = 16;
            this.lbl_SelectProduct.Text = "Select product";
            // 
            // cb_Category
            // 
            this.cb_Category.FormattingEnabled = true;
            this.cb_Category.Location = new System.Drawing.Point(625, 686);
            this.cb_Category.Name = "cb_Category";
            this.cb_Category.Size = new System.Drawing.Size(160, 21);
            this.cb_Category.TabIndex = 15;
            this.cb_Category.SelectedValueChanged += new System.EventHandler(this.cb_Category_SelectedValueChanged);
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new System.Drawing.Point(622, 673);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(81, 13);
            this.lbl_Category.TabIndex = 14;
            this.lbl_Category.Text = "Select category";
            // 
            // cb_SizeOption
            // 
            this.cb_SizeOption.FormattingEnabled = true;
            this.cb_SizeOption.Location = new System.Drawing.Point(793, 686);
            this.cb_SizeOption.Name = "cb_SizeOption";
            this.cb_SizeOption.Size = new System.Drawing.Size(155, 21);
            this.cb_SizeOption.TabIndex = 13;
            // 
            // lbl_User
            // 
            this.lbl_User.AutoSize = true;
            this.lbl_User.Location = new System.Drawing.Point(492, 469);
            this.lbl_User.Name = "lbl_User";
            this.lbl_User.Size = new System.Drawing.Size(29, 13);
            this.lbl_User.TabIndex = 20;
            this.lbl_User.Text = "User";
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(489, 514);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(53, 13);
            this.lbl_Password.TabIndex = 19;
            this.lbl_Password.Text = "Password";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(492, 530);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(124, 20);
            this.tb_Password.TabIndex = 18;
            this.tb_Password.TextChanged += new System.EventHandler(this.tb_Password_TextChanged);
            // 
            // cb_Username
            // 
            this.cb_Username.FormattingEnabled = true;
            this.cb_Username.Location = new System.Drawing.Point(492, 485);
            this.cb_Username.Name = "cb_Username";
            this.cb_Username.Size = new System.Drawing.Size(124, 21);
            this.cb_Username.TabIndex = 17;
            this.cb_Username.SelectedIndexChanged += new System.EventHandler(this.cb_Username_SelectedIndexChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(492, 556);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(124, 148);
            this.btn_Cancel.TabIndex = 22;
            this.btn_Cancel.Text = "Done";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Location = new System.Drawing.Point(492, 243);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(124, 75);
            this.btn_Add.TabIndex = 21;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Remove
            // 
            this.btn_Remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Remove.Location = new System.Drawing.Point(492, 324);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(124, 75);
            this.btn_Remove.TabIndex = 23;
            this.btn_Remove.Text = "Remove";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // EditOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(965, 719);
            this.Controls.Add(this.btn_Remove);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.lbl_User);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.cb_Username);
            this.Controls.Add(this.lbl_SelectProduct);
            this.Controls.Add(this.cb_Category);
            this.Controls.Add(this.lbl_Category);
            this.Controls.Add(this.cb_SizeOption);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_Products);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditOrder";
            this.Text = "EditOrder";
            this.Load += new System.EventHandler(this.EditOrder_Load);
            this.gb_Products.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Products)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
