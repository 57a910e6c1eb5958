using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using SoldaRa;
using ValidationControls;

namespace ClientView
{
    /// <summary>
    /// The customer screen: browse groups, thumbnails, the large preview, the product choice and
    /// the mini cart. Started by the Startup application with its license key and database client.
    /// </summary>
    public partial class frm_ClientView : Form
    {
        /// <summary>
        /// Number of thumbnails in one range of the range box.
        /// </summary>
        private const int i_ThumbsPerRange = 50;

        private LicensKey lk_Key;
        private DataBaseClient.DataBaseClient c_DbClient;
        private Workflow c_Workflow;
        private TAB_Options c_TabOptions;
        private ValidationMethods c_ValidationMethods = new ValidationMethods();

        /// <summary>
        /// The table given to the thumb list; its selection indexes are row indexes into it.
        /// </summary>
        private DataTable dt_Thumbs = new DataTable();

        /// <summary>
        /// The image row shown in the preview, null while none is shown.
        /// </summary>
        private DataRow dr_Current;

        private bool b_LoadingThumbs = false;

        public frm_ClientView(LicensKey LKey, DataBaseClient.DataBaseClient DbClient)
        {
            lk_Key = LKey;
            c_DbClient = DbClient;
            InitializeComponent();

            c_Workflow = new Workflow(this);
            c_TabOptions = new TAB_Options(this, c_Workflow);

            // The thumb list raises its selection event without a null check, so the handler
            // comes first. The designer built it without a database client.
            tl_Thumbs.ImageSelectionChanged += new ThumbList.ImageSelectionChangedDelegate(tl_Thumbs_ImageSelectionChanged);
            tl_Thumbs.SetImageDirectories(c_DbClient);

            // The copyright watermark is read from the sales settings through the client.
            pb_Preview.DbClient = c_DbClient;
            pb_Preview.OverlayCopyrightText = true;
            pb_Preview.CropImage = true;
            pb_Preview.CropPosition = PictureBoxExtra.ZoomCropPosition.UNDEFINED;
            pb_Preview.ImageClicked += new PictureBoxExtra.ImageClickedDelegate(pb_Preview_ImageClicked);

            // The client must be set before the cart is bound.
            cmc_Cart.DatabaseClient = c_DbClient;
            cmc_Cart.ImageClicked += new ClientMiniCart.ImageClickedDelegate(cmc_Cart_ImageClicked);
            cmc_Cart.InitMiniCart();

            // The server's sort order does not travel with the table, so it is sorted here. The
            // groups are listed as items, not bound, so that the list can be left without a choice.
            DataTable Categories = c_DbClient.Categories;
            Categories.DefaultView.Sort = "SortOrder";
            lb_Categories.DisplayMember = "Description";
            foreach (DataRowView Category in Categories.DefaultView)
                lb_Categories.Items.Add(Category);
            lb_Categories.SelectedIndexChanged += new EventHandler(lb_Categories_SelectedIndexChanged);
            SetCategoryFont();

            DataTable Options = c_DbClient.ProductOption;
            Options.DefaultView.Sort = "SortOrder";
            cb_ProductOption.DisplayMember = "Description";
            cb_ProductOption.ValueMember = "ProductOptionID";
            cb_ProductOption.DataSource = Options.DefaultView;

            lbl_Instruction.Text = c_DbClient.ClientViewInstruction;
            gb_Search.Visible = c_DbClient.ClientViewSearch;

            ClearPreview();
        }

        #region --- BROWSING ---

        private void SetCategoryFont()
        {
            lb_Categories.Font = new Font(lb_Categories.Font.FontFamily, (float)ClientView.Properties.Settings.Default.CategoryFontSize);
        }

        private void lb_Categories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lb_Categories.SelectedIndex < 0)
                return;

            DataRowView Category = (DataRowView)lb_Categories.SelectedItem;
            LoadThumbs(c_DbClient.ImagesWithinCategoryRange(Convert.ToDecimal(Category["RangeStart"]), Convert.ToDecimal(Category["RangeStop"])));
        }

        /// <summary>
        /// Shows the given images in the thumb list, the first range in the panel and the first
        /// image in the preview.
        /// </summary>
        private void LoadThumbs(DataTable Thumbs)
        {
            dt_Thumbs = Thumbs;
            tl_Thumbs.ClearThumbnails();
            tl_Thumbs.PopulateThumbs(dt_Thumbs);

            // Ranges of i_ThumbsPerRange; the last one ends at the last image.
            int Ranges = Math.Max(1, (dt_Thumbs.Rows.Count + i_ThumbsPerRange - 1) / i_ThumbsPerRange);
            ThumbVolumeControl[] Range = new ThumbVolumeControl[Ranges];
            for (int i = 0; i < Ranges; i++)
            {
                Range[i].StartNumber = i * i_ThumbsPerRange;
                Range[i].StopNumber = Math.Min((i + 1) * i_ThumbsPerRange, dt_Thumbs.Rows.Count) - 1;
                Range[i].Text = (Range[i].StartNumber + 1).ToString() + " - " + (Range[i].StopNumber + 1).ToString();
            }

            b_LoadingThumbs = true;
            cb_ImageRange.DataSource = Range;
            cb_ImageRange.DisplayMember = "Text";
            cb_ImageRange.SelectedIndex = 0;
            b_LoadingThumbs = false;
            tl_Thumbs.AddThumbnails(Range[0]);

            if (dt_Thumbs.Rows.Count > 0)
                tl_Thumbs.SetCurrentImage(0);
            else
                ClearPreview();
        }

        private void cb_ImageRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_LoadingThumbs || cb_ImageRange.SelectedItem == null)
                return;

            tl_Thumbs.AddThumbnails((ThumbVolumeControl)cb_ImageRange.SelectedItem);
        }

        private void tl_Thumbs_ImageSelectionChanged(Int32[] ImageIndexes)
        {
            // Ctrl-click can leave an empty selection.
            if (ImageIndexes.Length == 0)
                return;

            ShowMainPicture(dt_Thumbs.Rows[ImageIndexes[0]]);
        }

        /// <summary>
        /// Shows the preview of an image row, making the preview file first if it does not exist,
        /// with the crop and rotation stored for the image.
        /// </summary>
        private void ShowMainPicture(DataRow dr_File)
        {
            dr_Current = dr_File;
            string ImageName = dr_File["ImageName"].ToString();
            string SubFolder = dr_File["RelativeLocation"].ToString();

            if (!c_DbClient.RemoteFileExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, SubFolder, ImageName))
            {
                c_DbClient.RemoteMakePreviewFile(ImageName, SubFolder);
            }
            pb_Preview.Image = c_DbClient.RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, ImageName, SubFolder, false);
            pb_Preview.Text = ImageName.ToUpper().Replace(".JPG", "");

            // A field that is not numeric falls back on its own: position to 0, size to 1.
            float X = c_ValidationMethods.isNumeric(dr_File["ImgCropPosX"].ToString(), NumberStyles.AllowDecimalPoint) ? (float)Convert.ToDouble(dr_File["ImgCropPosX"].ToString()) : 0f;
            float Y = c_ValidationMethods.isNumeric(dr_File["ImgCropPosY"].ToString(), NumberStyles.AllowDecimalPoint) ? (float)Convert.ToDouble(dr_File["ImgCropPosY"].ToString()) : 0f;
            float Width = c_ValidationMethods.isNumeric(dr_File["ImgCropWidth"].ToString(), NumberStyles.AllowDecimalPoint) ? (float)Convert.ToDouble(dr_File["ImgCropWidth"].ToString()) : 1f;
            float Height = c_ValidationMethods.isNumeric(dr_File["ImgCropHeight"].ToString(), NumberStyles.AllowDecimalPoint) ? (float)Convert.ToDouble(dr_File["ImgCropHeight"].ToString()) : 1f;
            pb_Preview.CropDimension = new PictureBoxExtra.CropDimensions(new PointF(X, Y), new SizeF(Width, Height));

            switch (dr_File["ImgRotate"].ToString())
            {
                case "CW90":
                    pb_Preview.ImageRotation = ImageRotateControl.RotationDirection.CW90;
                    break;
                case "CW180":
                    pb_Preview.ImageRotation = ImageRotateControl.RotationDirection.CW180;
                    break;
                case "CW270":
                    pb_Preview.ImageRotation = ImageRotateControl.RotationDirection.CW270;
                    break;
                default:
                    pb_Preview.ImageRotation = ImageRotateControl.RotationDirection.NONE;
                    break;
            }
            // Only the crop and rotation setters mark the picture for rebuilding, with the
            // watermark, on the next paint.
            pb_Preview.Refresh();

            EnablePhotoControls(true);
        }

        private void ClearPreview()
        {
            dr_Current = null;
            pb_Preview.Image = new Bitmap(10, 10);
            pb_Preview.Text = "";
            EnablePhotoControls(false);
        }

        private void EnablePhotoControls(bool Enable)
        {
            btn_Prev.Enabled = Enable;
            btn_Next.Enabled = Enable;
            btn_AddToCart.Enabled = Enable;
            btn_Buy.Enabled = Enable;
        }

        private void btn_Prev_Click(object sender, EventArgs e)
        {
            StepImage(-1);
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            StepImage(1);
        }

        /// <summary>
        /// Selects the image Step places from the selected one, switching the range when it lies
        /// outside the range on show.
        /// </summary>
        private void StepImage(int Step)
        {
            int Target = tl_Thumbs.FirstSelected + Step;
            if (Target < 0 || Target >= dt_Thumbs.Rows.Count)
                return;

            if (cb_ImageRange.SelectedIndex != Target / i_ThumbsPerRange)
                cb_ImageRange.SelectedIndex = Target / i_ThumbsPerRange;

            tl_Thumbs.SetCurrentImage(Target);
        }

        private void pb_Preview_ImageClicked(PictureBoxExtra sender)
        {
            // The preview raises this without a null check; a click on it has no action here.
        }

        #endregion --- BROWSING ---

        #region --- SEARCH ---

        private void btn_Search_Click(object sender, EventArgs e)
        {
            SearchPhotoNumber(tb_Search.Text.Trim());
        }

        private void tb_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SearchPhotoNumber(tb_Search.Text.Trim());
        }

        /// <summary>
        /// Shows the categorized, not deleted images whose name holds the given number.
        /// </summary>
        private void SearchPhotoNumber(string Number)
        {
            if (Number == string.Empty)
                return;

            DataTable Images = c_DbClient.Images;
            DataTable Found = Images.Clone();
            foreach (DataRow dr in Images.Rows)
            {
                if (dr["Deleted"].ToString().ToLower() != "true" && dr["KeyWords"].ToString().Trim() != string.Empty &&
                    dr["ImageName"].ToString().IndexOf(Number, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    Found.ImportRow(dr);
                }
            }

            lb_Categories.ClearSelected();
            LoadThumbs(Found);
        }

        private void tb_Search_MouseClick(object sender, MouseEventArgs e)
        {
            if (ClientView.Properties.Settings.Default.VirtualKeyboard == true)
            {
                VirtualKeyboard KeyboardInput = new VirtualKeyboard();
                KeyboardInput.InputName = "Photo number";
                KeyboardInput.KeyboardInput = tb_Search.Text;
                KeyboardInput.ShowDialog();
                tb_Search.Text = KeyboardInput.KeyboardInput;
                SearchPhotoNumber(tb_Search.Text.Trim());
            }
        }

        #endregion --- SEARCH ---

        #region --- PRODUCTS ---

        private void cb_ProductOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView Option = cb_ProductOption.SelectedItem as DataRowView;
            if (Option == null)
                return;

            lbl_Price.Text = c_DbClient.SalesSettings.Rows[0]["CurrencyDenomination"].ToString() + " " + Convert.ToDecimal(Option["Price"]).ToString("0.00");
        }

        private void btn_AddToCart_Click(object sender, EventArgs e)
        {
            if (dr_Current == null || cb_ProductOption.SelectedValue == null)
                return;

            // The mini cart puts a photo of a multi-photo product into a group of that product
            // with room, or starts a new group.
            cmc_Cart.AddToCart((int)dr_Current["ImageID"], Convert.ToInt32(cb_ProductOption.SelectedValue), (int)nud_Quantity.Value, "Not implemented");
            nud_Quantity.Value = 1;
        }

        private void cmc_Cart_ImageClicked(ClientMiniCart sender, DataRow ProductDataRow, DataRow ProductOptionDataRow)
        {
            ShowMainPicture(ProductDataRow);
            cb_ProductOption.SelectedValue = ProductOptionDataRow["ProductOptionID"];
        }

        private void btn_Buy_Click(object sender, EventArgs e)
        {
            if (dr_Current == null)
                return;

            BuyPhotoDialog BuyPhoto = new BuyPhotoDialog(c_DbClient, pb_Preview.Text);
            BuyPhoto.ShowDialog();
            StartOver();
        }

        /// <summary>
        /// Back to the start screen for the next customer: no group, no thumbnails, no preview.
        /// </summary>
        private void StartOver()
        {
            lb_Categories.ClearSelected();
            tl_Thumbs.ClearThumbnails();
            cb_ImageRange.DataSource = null;
            dt_Thumbs = new DataTable();
            tb_Search.Text = "";
            ClearPreview();
        }

        #endregion --- PRODUCTS ---

        #region --- SETTINGS ---

        private void btn_Settings_Click(object sender, EventArgs e)
        {
            string Password = c_DbClient.ClientViewPassword;
            if (Password != null && Password != string.Empty)
            {
                VirtualKeyboard KeyboardInput = new VirtualKeyboard();
                KeyboardInput.InputName = "Password";
                KeyboardInput.KeyboardInput = "";
                KeyboardInput.ShowDialog();
                if (KeyboardInput.KeyboardInput != Password)
                {
                    TMessageBox MsgBox = new TMessageBox();
                    MsgBox.Show("Wrong password.", "Settings", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);
                    return;
                }
            }

            ClientViewSettings CvSettings = new ClientViewSettings();
            CvSettings.ShowDialog();
            SetCategoryFont();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frm_ClientView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The cart the mini cart opened is a form of its own; it goes with this screen.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            {
                if (f is ClientMainCart)
                    f.Close();
            }
        }

        #endregion --- SETTINGS ---
    }
}
