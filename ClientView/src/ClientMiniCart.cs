/*
 * A cart summary control that copies the cart table from the database client and binds the grid to
 * a view with one row per MultiProductID. It also builds a local images table with one row for
 * each cart row. AddToCart, EmptyCart, closing the checkout form and the group box becoming
 * visible all lead back to BindCartData, which rebuilds those tables. CellFormatting swaps the
 * bound IDs for a thumbnail and a size description. Hovering over a thumbnail opens a preview
 * popup, and clicking one raises ImageClicked. DatabaseClient must be set before InitMiniCart or
 * any cart call, since every path reads c_DbClient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DataBaseClient;
using DebugAndLog;
using ValidationControls;
using ImageControls;
using MultiProduct;

namespace ClientView
{
    public partial class ClientMiniCart : UserControl
    {
        #region --- PRIVATE DATA MEMEBERS ---
        
        /// <summary>
        /// Target box for every thumbnail, 50x50. It is passed to the multi-product image builder,
        /// the crop and rotate step and the final resize.
        /// </summary>
        private Size si_ThumbSize = new Size(50, 50);

        /// <summary>
        /// The thumbnail last handed to the grid for each row, released when it is replaced.
        /// </summary>
        private Dictionary<int, Image> dic_ThumbImages = new Dictionary<int, Image>();

        /// <summary>
        /// Source of the Cart, Images and ProductOption tables and of remote file access. It is
        /// only assigned through DatabaseClient.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;
        /// <summary>
        /// A new popup is created on each hover over a thumbnail cell, and only the latest one is
        /// held here and closed on leave.
        /// </summary>
        private SoldaRa.ImagePreviewPopup c_ImagePopup;
        private MultiProductHelper c_MultiProductHelper = new MultiProductHelper();
        /// <summary>
        /// A new checkout form is created on every button click.
        /// </summary>
        private ClientMainCart c_ClientMainCart;

        /// <summary>
        /// Full copy of the cart, including every member of a group. Group sizes and group images
        /// are counted from this table.
        /// </summary>
        DataTable dt_LocalCartDataBase;
        /// <summary>
        /// The table bound to the grid. Grid row indexes in the mouse handlers index its
        /// DefaultView, not the full copy.
        /// </summary>
        DataTable dt_LocalCartDataBase_Viewed;
        private bool b_ShowCheckoutButton = true;
        private string str_Username = "Customer"; //Username who is logged in for this instance
        /// <summary>
        /// Same schema as c_DbClient.Images, with one row per cart row. If ImageIDs 5, 5, 7 are in
        /// the cart, it gets three rows.
        /// </summary>
        private DataTable dt_LocalImagesDataBase = new DataTable();

        private bool b_TopMost = true; //Used when this control is hosted externally, ie on the package design page

        #endregion --- PUBLIC DATA MEMEBERS ---

        #region --- PUBLIC PROPERTIES ---

        /// <summary>
        /// Setting the client does not bind anything; InitMiniCart must be called afterwards to
        /// fill the grid.
        /// </summary>
        public DataBaseClient.DataBaseClient DatabaseClient
        {
            get { return c_DbClient;  }
            set
            {
                try
                { 
                    c_DbClient = value; 
                }
                catch (Exception ex)
                {
                    SoldaRa.TMessageBox MsgBox = new SoldaRa.TMessageBox();
                    MsgBox.Show(ex.Message, "Error in ClientMiniCart.DatabaseClient", MessageBoxButtons.OK, SoldaRa.TMessageBox.MessageIcon.Error);
                    dt_LocalImagesDataBase = new DataTable();
                }
            }
        }

        public string Username
        {
            get { return str_Username; }
            set{ str_Username = value; }
        }

        /// <summary>
        /// When the button is hidden, the grid docks to Fill so it takes the space the button used.
        /// </summary>
        public bool ShowCheckoutButton
        {
            get { return b_ShowCheckoutButton;  }
            set 
            {
                b_ShowCheckoutButton = value;
                btn_ViewCart.Visible = b_ShowCheckoutButton;

                //If the checkout button is hidden - this control may be in use elsewhere (designing packages)
                if (b_ShowCheckoutButton)
                    dgv_Cart.Dock = DockStyle.Top;
                else
                    dgv_Cart.Dock = DockStyle.Fill;
            }
        }


        //The "main" owner of this control may want the checkout screen to appear
        //on top of it and not minimise times it loses focus
        public bool TopMost
        {
            // Read only when the checkout form is constructed, so changing it affects only forms
            // opened later.
            get { return b_TopMost; }
            set { b_TopMost = value; }
        }
        #endregion --- PUBLIC PROPERTIES ---




        /// <summary>
        /// Constructor
        /// </summary>
        public ClientMiniCart()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Initialize
        /// </summary>
        public void InitMiniCart()
        {
            // With no client set, BindCartData dereferences a null c_DbClient and throws.
            BindCartData();
        }

        /// <summary>
        /// Bind the cart data to the dgv
        /// </summary>
        private void BindCartData()
        {
            // Only the four designer columns are shown, even though the bound table has more
            // columns.
            dgv_Cart.AutoGenerateColumns = false;

            dgv_Cart.Columns["ThumbCol"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Copy takes the schema and data, so later changes to the client's Cart reach the grid
            // only on the next bind.
            dt_LocalCartDataBase = c_DbClient.Cart.Copy();
            // The grid shows the result of DistinctDataTable keyed on MultiProductID, while the
            // full copy stays unchanged for counting.
            dt_LocalCartDataBase_Viewed = c_MultiProductHelper.DistinctDataTable(dt_LocalCartDataBase.Copy(), "MultiProductID");

            dgv_Cart.DataSource =  dt_LocalCartDataBase_Viewed; 

            // The thumbnail cell's raw value is the ImageID, which CellFormatting replaces with a
            // bitmap.
            dgv_Cart.Columns["ThumbCol"].DataPropertyName = "ImageID";
            // Both this column and the hidden ProductOptionID column bind the same field; this one
            // is shown as a size description.
            dgv_Cart.Columns["PhotoSizeCol"].DataPropertyName = "ProductOptionID";

            dgv_Cart.Columns["MultiProductID"].DataPropertyName ="MultiProductID";
            dgv_Cart.Columns["ProductOptionID"].DataPropertyName = "ProductOptionID"; 

            dt_LocalImagesDataBase.Clear();
            // Clone copies only the schema, so the rebuilt images table starts empty before the
            // loop fills it.
            dt_LocalImagesDataBase = c_DbClient.Images.Clone();

            DataRow[] Rows;
            DataRow NewRow;

            foreach (DataRow dri in dt_LocalCartDataBase.Rows)
            {
                NewRow = dt_LocalImagesDataBase.NewRow();

                // If an ImageID has no match in Images, Rows[0] throws and the rebuild stops
                // partway.
                Rows = c_DbClient.Images.Select("ImageID = " + dri["ImageID"]);
                NewRow.ItemArray = Rows[0].ItemArray;

                dt_LocalImagesDataBase.Rows.Add(NewRow);
            }

            // Repainting makes CellFormatting run against the new tables.
            this.Refresh();
        }

        /// <summary>
        /// Picks the group a new item joins by using its option's MaxPhotos. For example, with
        /// MaxPhotos 3, group 10 holding 3 rows and group 11 holding 2, the item joins group 11. If
        /// every group is full, or none exist, the client is called without a group ID. Group sizes
        /// come from the snapshot of the last bind.
        /// </summary>
        public void AddToCart(int ImageID, int OptionID, int Quantity, string IndividualLayoutFile)
        {
            ValidationMethods Validate = new ValidationMethods();

            int CollectionSize;
            DataRow[] rows = c_DbClient.ProductOption.Select("ProductOptionID = " + OptionID);

            // If the validator rejects the MaxPhotos text, the option is treated as a single-item
            // product. An unknown OptionID makes rows[0] throw.
            if (Validate.isNumeric(rows[0]["MaxPhotos"].ToString(), System.Globalization.NumberStyles.Integer))
                CollectionSize = (int)rows[0]["MaxPhotos"];
            else
                CollectionSize = 1;

            if (CollectionSize > 1)
            {
                //First check if there are any other products of this kind - if not, just create a new item
                DataRow[] MatchingCartItemRows = dt_LocalCartDataBase.Select("ProductOptionID = " + OptionID);

                // Groups are tried in Select order, and the first one with fewer rows than
                // CollectionSize gets the item.
                if (MatchingCartItemRows.Length > 0)
                {
                    bool ItemFound = false;
                    for (int i = 0; i < MatchingCartItemRows.Length; i++)
                    {
                        int ExistingCartItemCollectionID = (int)(MatchingCartItemRows[i]["MultiProductID"]);
                        //Established that there is already a potential item in the cart, now see if there's room to add another
                        DataRow[] CollectionRows = dt_LocalCartDataBase.Select("MultiProductID = " + ExistingCartItemCollectionID);

                        //still a potential home for the new item
                        if (CollectionRows.Length < CollectionSize)
                        {
                            // This overload passes the existing group ID so the item joins that
                            // group.
                            c_DbClient.AddToCart(ImageID, OptionID, Quantity, IndividualLayoutFile, ExistingCartItemCollectionID);
                            ItemFound = true;
                            break;
                        }
                    }

                    //This is applicable if all matching items are complete and can't receive any more items
                    if (!ItemFound)
                        c_DbClient.AddToCart(ImageID, OptionID, Quantity, IndividualLayoutFile);
                }
                else
                {
                    c_DbClient.AddToCart(ImageID, OptionID, Quantity, IndividualLayoutFile);
                }
            }
            else
            {
                //This is a product option which does not need to be grouped, therefore it can
                //be written from the offset
                c_DbClient.AddToCart(ImageID, OptionID, Quantity, IndividualLayoutFile);
            }

            // Rebinding refreshes the snapshot, so the next AddToCart counts the item just added.
            BindCartData();
        }

        /// <summary>
        /// Empty the cart
        /// </summary>
        public void EmptyCart()
        {
            c_DbClient.EmptyCart();
            BindCartData();
        }


        /// <summary>
        /// Refresh the cart items
        /// </summary>
        public void RefreshCartItems()
        {

            try
            {
                // Any exception is discarded, so the local tables may be left as far as the
                // rebuild got.
                BindCartData();
            }
            catch { }
            
        }

        /// <summary>
        /// Resize
        /// </summary>
        private void ClientMiniCart_Resize(object sender, EventArgs e)
        {
            // The button keeps 3px margins and sits 3px above the bottom edge. At 160x300 it is
            // 154 wide at y=267 (300-30-3), and the grid is set to 160x249 (300-30-21).
            btn_ViewCart.Size = new Size(this.Size.Width - 6, btn_ViewCart.Size.Height);
            btn_ViewCart.Location = new Point(3, this.Size.Height - btn_ViewCart.Height - 3);

            dgv_Cart.Size = new Size(this.Width, this.Height - btn_ViewCart.Height - 21);
        }   

        /// <summary>
        /// Cell formatting
        /// </summary>
        private void dgv_Cart_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Resize r = new Resize();
            int RowIndex = e.RowIndex;
            // Any path that leaves this null is replaced by a 1x1 bitmap before assignment, so the
            // cell always receives an image.
            Image img = null;

            //RESIZE THE THUMB IMAGE INTO A THUMB
            if (dgv_Cart.Columns[e.ColumnIndex].Name == "ThumbCol")
            {
                string ImageName; //IMAGE NAME
                string ImageRelativeLocation; //IMAGE LOCATION


                //Find the image data for this row - for the thumb column
                DataRow[] ImageDataRows = dt_LocalImagesDataBase.Select("ImageID = " + e.Value);//pass in the image id

                //Get the MultiProductID
                int MultiProductID = (int)dgv_Cart.Rows[RowIndex].Cells["MultiProductID"].Value;
                // Every cart row in this group. Its count is the number of photos already
                // collected, which is passed to MultiProductImage.
                DataRow[] rows = dt_LocalCartDataBase.Select("MultiProductID = " + MultiProductID);

                int ProductOptionID = (int)dgv_Cart.Rows[RowIndex].Cells["ProductOptionID"].Value;
                DataRow[] ProductOptionDataRows = c_DbClient.ProductOption.Select("ProductOptionID = " + ProductOptionID);
                // These are read for every thumbnail cell, before the image's existence is
                // checked.
                int MaxPhotos = (int)ProductOptionDataRows[0]["MaxPhotos"];
                int MinPhotos = (int)ProductOptionDataRows[0]["MinPhotos"];
                

                //Sometimes there's a problem, the image has been uploaded but the cart item
                //hasn't been updated - simply do not show this item in the minicart
                if (ImageDataRows.Length > 0)
                {
                    ImageName = ImageDataRows[0]["ImageName"].ToString();
                    ImageRelativeLocation = ImageDataRows[0]["RelativeLocation"].ToString();

                    //Ensure that the image actually exists - greater redundancy
                    if (c_DbClient.RemoteFileExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.TRANSFER_AREA, ImageRelativeLocation, ImageName))
                    {
                        try
                        {
                            // Multi-photo options get a composite built from
                            // Resources/MultiProduct.jpg; for example, MaxPhotos 4 and MinPhotos 2
                            // with 3 group rows gives MultiProductImage(4, 2, 3, ...). Other
                            // options load the remote bitmap.
                            if (MaxPhotos > 1)
                                img = c_MultiProductHelper.MultiProductImage(MaxPhotos, MinPhotos, rows.Length, System.IO.Path.Combine(Application.StartupPath, "Resources", "MultiProduct.jpg"), si_ThumbSize);
                            else
                            {
                                img = c_DbClient.RemoteBitmap(
                                    DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.TRANSFER_AREA,
                                    ImageName,
                                    ImageRelativeLocation,
                                    false
                                    );

                                ImageManipulation Man = new ImageManipulation();
                                // Each step may return a new image or the same one. The older
                                // image is disposed only when a new one came back, so the image
                                // passed on is never disposed.
                                Image Source = img;

                                //Do any image manipulations - crop cuts and rotation
                                img = Man.CropAndRotateImage(ImageDataRows[0], img, si_ThumbSize);
                                if (!ReferenceEquals(Source, img))
                                    Source.Dispose();
                                Source = img;

                                // The cast requires the cropped result to be a Bitmap; otherwise
                                // it throws and the catch logs it.
                                img = r.ResizeImageMaximumSize(si_ThumbSize, (Bitmap)img, ResizeMode.EntireImage, InterpolationMode.Bicubic);
                                if (!ReferenceEquals(Source, img))
                                    Source.Dispose();
                            }
                            // The row takes the thumbnail's height, while the column width
                            // auto-sizes to its cells as set in BindCartData.
                            dgv_Cart.Rows[RowIndex].Height = img.Height;
                        }
                        catch (Exception ex)
                        {
                            // After a failure, img keeps whatever value it held when the exception
                            // was thrown, or the 1x1 bitmap if nothing was assigned.
                            Debugging Deb = new Debugging();
                            Deb.CatchException("ClientMiniCart - CellFormatting - ThumbCol", ex.Message, ex);	
                        }
                    }
                    else
                        img = new Bitmap(1, 1);
                }
                else
                    img = new Bitmap(1, 1);

                if (img == null)
                    img = new Bitmap(1, 1);

                Image Previous;
                // Formatting runs on every repaint. Disposing the image previously stored for this
                // row index keeps replaced bitmaps from piling up, and the identity check avoids
                // disposing the image being handed out.
                if (dic_ThumbImages.TryGetValue(RowIndex, out Previous) && !ReferenceEquals(Previous, img))
                    Previous.Dispose();
                dic_ThumbImages[RowIndex] = img;

                e.Value = img;
                // Marking formatting as applied stops the grid from trying to convert the ImageID
                // value itself.
                e.FormattingApplied = true;
            }


            //Format the product option cell
            if (dgv_Cart.Columns[e.ColumnIndex].Name == "PhotoSizeCol")
            {
                int ProdID = 0;
                try
                {
                    // If the lookup throws, e.Value keeps the raw ProductOptionID. Because it is
                    // still marked as formatted, that number is shown.
                    ProdID = Convert.ToInt32(e.Value); 
                    e.Value = c_DbClient.GetProductOptionSizeDescription(ProdID);
                }
                catch (Exception ex)
                {
                    Debugging Deb = new Debugging();
                    Deb.CatchException("ClientMiniCart - CellFormatting - PhotoSizeCol", ex.Message, ex);	
                }


                e.FormattingApplied = true;
            }


        }

        /// <summary>
        /// Load the main cart/checkout screen
        /// </summary>
        private void btn_ViewCart_Click(object sender, EventArgs e)
        {
            // FormClosing triggers RefreshCartItems, so any changes made during checkout appear in
            // the grid.
            c_ClientMainCart = new ClientMainCart(c_DbClient, this, b_TopMost);
            c_ClientMainCart.FormClosing += new FormClosingEventHandler(c_ClientMainCart_FormClosing);
            c_ClientMainCart.Username = Username;
            c_ClientMainCart.Show();
        }

        /// <summary>
        /// Image preview popups
        /// </summary>
        private void dgv_Cart_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1, the header, is excluded. The upper bound is the full cart's row count, while
            // RowIndex indexes the grouped view.
            if (e.RowIndex > -1 && e.RowIndex < dt_LocalCartDataBase.Rows.Count &&
                dgv_Cart.Columns[e.ColumnIndex].Name == "ThumbCol")
            {                
                int RowIndex = e.RowIndex;
                c_ImagePopup = new SoldaRa.ImagePreviewPopup(c_DbClient);

                int ImageID;
                int ProductOptionID = (int)dt_LocalCartDataBase_Viewed.DefaultView[RowIndex]["ProductOptionID"];
                
                DataRow[] ProdOptRows = c_DbClient.ProductOption.Select("ProductOptionID = " + ProductOptionID);
                // For multi-photo options, every image in the group is added to the popup.
                // ImageRows[0] assumes BindCartData copied each cart image.
                if ((int)ProdOptRows[0]["MaxPhotos"] > 1)
                {
                    int MultiProductID = (int)dt_LocalCartDataBase_Viewed.DefaultView[RowIndex]["MultiProductID"];

                    DataRow[] InnerRows = dt_LocalCartDataBase.Select("MultiProductID = " + MultiProductID);

                    foreach (DataRow dr in InnerRows)
                    {
                        ImageID = (int)dr["ImageID"];

                        DataRow[] ImageRows =
                            dt_LocalImagesDataBase.Select("ImageID = " + ImageID);

                        DataRow ImageRow = ImageRows[0];
                        c_ImagePopup.AddPreviewImage(ImageRow);
                    }
                }
                else
                {
                    ImageID = (int)dt_LocalCartDataBase_Viewed.DefaultView[RowIndex]["ImageID"];

                    DataRow[] ImageRows =
                        dt_LocalImagesDataBase.Select("ImageID = " + ImageID);

                    DataRow ImageRow = ImageRows[0];
                    c_ImagePopup.AddPreviewImage(ImageRow);
                }

                (c_ImagePopup as Control).Show();
            }
        }

        /// <summary>
        /// Image preview popups
        /// </summary>
        private void dgv_Cart_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only the most recently created popup is referenced, so only that one is closed.
            if (c_ImagePopup != null)
                c_ImagePopup.Close();
        }

        /// <summary>
        /// Image clicked
        /// </summary>
        private void dgv_Cart_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The event is raised only when the option row exists and a handler is attached. Any
            // failure is logged rather than thrown.
            if (e.RowIndex > -1 && e.RowIndex < dt_LocalCartDataBase.Rows.Count && 
                dgv_Cart.Columns[e.ColumnIndex].Name == "ThumbCol")
            {
                try
                {
                    // The ImageID comes from the view row, so for a group only that row's image is
                    // reported.
                    int ImageID = (int)dt_LocalCartDataBase_Viewed.DefaultView[e.RowIndex]["ImageID"];
                    int ProductOptionID = Convert.ToInt32(dt_LocalCartDataBase_Viewed.DefaultView[e.RowIndex]["ProductOptionID"].ToString());

                    DataRow[] ImageRows = dt_LocalImagesDataBase.Select("ImageID = " + ImageID);
                    DataRow ImageRow = ImageRows[0];

                    DataRow[] OptionRows = c_DbClient.ProductOption.Select("ProductOptionID = " + ProductOptionID);
                    if (OptionRows.Length > 0)
                    {
                        DataRow OptionRow = OptionRows[0];

                        if (ImageClicked != null)
                            ImageClicked(this, ImageRow, OptionRow);
                    }
                }
                catch (Exception ex)
                {
                    Debugging Deb = new Debugging();
                    Deb.CatchException("ClientMiniCart - CellClick - ThumbCol", ex.Message, ex);	
                }

            }
        }

        /// <summary>
        /// Responds to the exit of the checkout screen
        /// </summary>
        void c_ClientMainCart_FormClosing(object sender, EventArgs e)
        {
            RefreshCartItems();
        }


        private void ClientMiniCart_VisibleChanged(object sender, EventArgs e)
        {
        }

        #region --- EVENTS ---
        /// <summary>
        /// ProductDataRow receives the image row from the local images table, not a product row.
        /// </summary>
        public delegate void ImageClickedDelegate(ClientMiniCart sender, DataRow ProductDataRow, DataRow ProductOptionDataRow);
        public event ImageClickedDelegate ImageClicked;
        #endregion --- EVENTS ---

        private void gb_Products_VisibleChanged(object sender, EventArgs e)
        {
            // This checks the control's own Visible, so the group box becoming visible refreshes
            // the cart only while the control itself is visible.
            if (this.Visible)
                RefreshCartItems();
        }

    }
}
