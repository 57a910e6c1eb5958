using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.IO;

using DebugAndLog;
using DataBaseClient;
using DataBaseServerLibrary;
using ImageControls;
using ValidationControls;

namespace SoldaRa {
    public class PictureBoxExtra : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pb_Picture;
        private System.Windows.Forms.Label lbl_PictureID;
        private System.Windows.Forms.Panel pnl_Border;
        /// <summary>
        /// Fraction of the original's width and height that is kept when a crop is chosen through
        /// CropPosition.
        /// </summary>
        private const double c_CropFactorDefault = 0.8;
        /// <summary>
        /// CropPosition reads this value only at the moment it is set, so a new CropFactor takes
        /// effect only after CropPosition is set again.
        /// </summary>
        private double d_CropFactor = c_CropFactorDefault;
        private ImageControls.Resize c_Resize = new ImageControls.Resize();
        private ZoomCropPosition CropPos = default(ZoomCropPosition);
        private CropDimensions CropDim = default(CropDimensions);
        private ImageRotateControl.RotationDirection ImgRotation = default(ImageRotateControl.RotationDirection);
        private int i_Borders = System.Convert.ToInt32(PictureBoxExtra.c_Borders);
        private ViewingMode VMode = default(ViewingMode);
        private Font fo_LabelFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
        /// <summary>
        /// img_OrgImage holds the original that every crop is taken from; after a paint, the
        /// picture box holds the processed copy instead.
        /// </summary>
        private Image img_Image = new Bitmap(10, 10);
        private Image img_OrgImage = new Bitmap(10, 10);
        private DataBaseClient.DataBaseClient c_DbClient;
        /// <summary>
        /// Starts true so that the first visible paint builds the display image.
        /// </summary>
        private bool b_NewCropRotate = true;
        private const int c_Borders = 2;
        private System.Drawing.Color co_BorderColor = System.Drawing.Color.Black;
        /// <summary>
        /// Applied to the border and the picture background while the mouse is over the picture; it
        /// starts black like the normal colour, so no change shows until it is set.
        /// </summary>
        private System.Drawing.Color co_BorderColorHighlight = System.Drawing.Color.Black;
        private bool b_AddCopyrightText;
        /// <summary>
        /// When false, setCropPercent skips cropping and returns a full copy of the original.
        /// </summary>
        private bool b_CropImage = true;

        public delegate void ImageClickedDelegate(PictureBoxExtra sender);
        /// <summary>
        /// Raised with this control as the argument when the picture is clicked.
        /// </summary>
        public event ImageClickedDelegate ImageClicked;

        #region Property of control
        public DataBaseClient.DataBaseClient DbClient {
            set { c_DbClient = value; }
        }
        public bool OverlayCopyrightText {
            get { return b_AddCopyrightText; }
            set { b_AddCopyrightText = value; }
        }
        /// <summary>
        /// LabelFont and TextFont share one field. The constructor copies it to the label only
        /// once, so later changes affect the spacing computed in SizeAllPanels and PositionLabel
        /// but do not restyle the label.
        /// </summary>
        public System.Drawing.Font LabelFont {
            get { return fo_LabelFont; }
            set { fo_LabelFont = value; }
        }
        public double CropFactor {
            get { return d_CropFactor; }
            set { d_CropFactor = value; }
        }
        public int BorderSize {
            get { return i_Borders; }
            set { i_Borders = value; }
        }
        /// <summary>
        /// Replaces both the crop point and the crop size, each given as fractions of the original.
        /// For example, point (0.25, 0) with size (0.5, 1) keeps the middle half of the width at
        /// full height.
        /// </summary>
        public CropDimensions CropDimension {
            get { return CropDim; }
            set {
                CropDim = value;
                b_NewCropRotate = true;
            }
        }
        public ZoomCropPosition CropPosition {
            get { return CropPos; }
            set {
                CropPos = value;
                // Each position keeps a CropFactor-sized block and only moves its corner: with
                // CropFactor 0.8, MIDDLECENTER puts the corner at (0.1, 0.1) and LOWERRIGHT at
                // (0.2, 0.2). CropDim is a struct field, so these member assignments change the
                // stored value directly.
                switch (CropPos) {
                    case PictureBoxExtra.ZoomCropPosition.UPPERLEFT:
                        CropDim.CP_Percent = new PointF(0f, 0f);
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.UPPERCENTER:
                        CropDim.CP_Percent = new PointF((float)((1 - d_CropFactor) / 2f), 0f);
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.UPPERRIGHT:
                        CropDim.CP_Percent = new PointF((float)(1 - d_CropFactor), 0f);
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.MIDDLELEFT:
                        CropDim.CP_Percent = new PointF(0f, (float)((1 - d_CropFactor) / 2f));
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.MIDDLECENTER:
                        CropDim.CP_Percent = new PointF((float)((1 - d_CropFactor) / 2f), (float)((1 - d_CropFactor) / 2f));
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.MIDDLERIGHT:
                        CropDim.CP_Percent = new PointF((float)(1 - d_CropFactor), (float)((1 - d_CropFactor) / 2f));
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.LOWERLEFT:
                        CropDim.CP_Percent = new PointF(0f, (float)(1 - d_CropFactor));
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.LOWERCENTER:
                        CropDim.CP_Percent = new PointF((float)((1 - d_CropFactor) / 2f), (float)(1 - d_CropFactor));
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    case PictureBoxExtra.ZoomCropPosition.LOWERRIGHT:
                        CropDim.CP_Percent = new PointF((float)(1 - d_CropFactor), (float)(1 - d_CropFactor));
                        CropDim.CS_Percent = new SizeF((float)d_CropFactor, (float)d_CropFactor);
                        break;
                    // UNDEFINED resets the crop to the whole image, whatever CropFactor is.
                    case PictureBoxExtra.ZoomCropPosition.UNDEFINED:
                        CropDim.CP_Percent = new PointF(0f, 0f);
                        CropDim.CS_Percent = new SizeF(1f, 1f);
                        break;
                }
                // A value outside the enum leaves CropDim as it was but still sets the flag.
                b_NewCropRotate = true;
            }
        }
        public ImageRotateControl.RotationDirection ImageRotation {
            get { return ImgRotation; }
            set {
                // The rotation is applied to a fresh copy on each rebuild, never to the original.
                ImgRotation = value;
                b_NewCropRotate = true;
            }
        }
        public ViewingMode ViewMode {
            get { return VMode; }
            set {
                VMode = value;
            }
        }
        /// <summary>
        /// The getter returns the original, not the processed image on screen; the setter shows the
        /// original directly and does not set b_NewCropRotate.
        /// </summary>
        public Image Image {
            get { return img_OrgImage; }
            set {
                img_OrgImage = value;
                this.pb_Picture.Image = img_OrgImage;
            }
        }
        /// <summary>
        /// The caption text is stored only in the label.
        /// </summary>
        public override string Text {
            get { return lbl_PictureID.Text; }
            set {
                lbl_PictureID.Text = value;
            }
        }
        public System.Drawing.Color TextColor {
            get { return lbl_PictureID.ForeColor; }
            set { lbl_PictureID.ForeColor = value; }
        }
        public System.Drawing.Font TextFont {
            get { return fo_LabelFont; }
            set { fo_LabelFont = value; }
        }
        public PictureBoxSizeMode SizeMode {
            get { return pb_Picture.SizeMode; }
            set { pb_Picture.SizeMode = value; }
        }
        /// <summary>
        /// The normal border colour is applied at once to the panel and the picture background, and
        /// it is restored when the mouse leaves.
        /// </summary>
        public System.Drawing.Color BorderColor {
            get { return co_BorderColor; }
            set {
                co_BorderColor = value;
                pnl_Border.BackColor = value;
                pnl_Border.ForeColor = value;
                pb_Picture.BackColor = value;
            }
        }
        public System.Drawing.Color BorderColorHighlight {
            get { return co_BorderColorHighlight; }
            set { co_BorderColorHighlight = value; }
        }
        public bool CropImage {
            get { return b_CropImage; }
            set { b_CropImage = value; }
        }
        #endregion Property of control
        #region Dispose Method
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Crop point and crop size are both measured as fractions of the original's width and
        /// height, where 1 means the full side.
        /// </summary>
        public struct CropDimensions {
            public System.Drawing.PointF CP_Percent;
            public System.Drawing.SizeF CS_Percent;

            public CropDimensions(System.Drawing.PointF CropPointPercent, System.Drawing.SizeF CropSizePercent) {
                CP_Percent = CropPointPercent;
                CS_Percent = CropSizePercent;
            }
        }

        public enum ViewingMode : int {
            UNDEFINED = 0,
            THUMBNAIL = 1,
            MAINPHOTO = 2
        }

        public enum ZoomCropPosition : int {
            UNDEFINED = 0,
            UPPERLEFT = 1,
            UPPERCENTER = 2,
            UPPERRIGHT = 3,
            MIDDLELEFT = 4,
            MIDDLECENTER = 5,
            MIDDLERIGHT = 6,
            LOWERLEFT = 7,
            LOWERCENTER = 8,
            LOWERRIGHT = 9
        }

        #region InitializeComponent
        private void InitializeComponent() {
            this.pb_Picture = new System.Windows.Forms.PictureBox();
            this.lbl_PictureID = new System.Windows.Forms.Label();
            this.pnl_Border = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Picture)).BeginInit();
            this.pnl_Border.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Picture
            // 
            this.pb_Picture.BackColor = System.Drawing.Color.Black;
            this.pb_Picture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Picture.Location = new System.Drawing.Point(0, 0);
            this.pb_Picture.Name = "pb_Picture";
            this.pb_Picture.Size = new System.Drawing.Size(150, 132);
            this.pb_Picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Picture.TabIndex = 0;
            this.pb_Picture.TabStop = false;
            this.pb_Picture.VisibleChanged += new System.EventHandler(this.pb_Picture_VisibleChanged);
            this.pb_Picture.MouseLeave += new System.EventHandler(this.pb_Picture_MouseLeave);
            this.pb_Picture.Click += new System.EventHandler(this.pb_Picture_Click);
            this.pb_Picture.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Picture_Paint);
            this.pb_Picture.MouseEnter += new System.EventHandler(this.pb_Picture_MouseEnter);
            // 
            // lbl_PictureID
            // 
            this.lbl_PictureID.AutoSize = true;
            this.lbl_PictureID.ForeColor = System.Drawing.Color.Silver;
            this.lbl_PictureID.Location = new System.Drawing.Point(57, 132);
            this.lbl_PictureID.Name = "lbl_PictureID";
            this.lbl_PictureID.Size = new System.Drawing.Size(35, 13);
            this.lbl_PictureID.TabIndex = 1;
            this.lbl_PictureID.Text = "label1";
            this.lbl_PictureID.Paint += new System.Windows.Forms.PaintEventHandler(this.lbl_PictureID_Paint);
            // 
            // pnl_Border
            // 
            this.pnl_Border.BackColor = System.Drawing.Color.Black;
            this.pnl_Border.Controls.Add(this.pb_Picture);
            this.pnl_Border.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Border.ForeColor = System.Drawing.SystemColors.Desktop;
            this.pnl_Border.Location = new System.Drawing.Point(0, 0);
            this.pnl_Border.Name = "pnl_Border";
            this.pnl_Border.Size = new System.Drawing.Size(150, 132);
            this.pnl_Border.TabIndex = 2;
            // 
            // PictureBoxExtra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.lbl_PictureID);
            this.Controls.Add(this.pnl_Border);
            this.Name = "PictureBoxExtra";
            this.SizeChanged += new System.EventHandler(this.ThisSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Picture)).EndInit();
            this.pnl_Border.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The two setters can run before InitializeComponent because they only store values;
        /// SizeAllPanels must come after it because it sizes the panel that InitializeComponent
        /// creates.
        /// </summary>
        public PictureBoxExtra() {
            ViewMode = PictureBoxExtra.ViewingMode.THUMBNAIL;
            ImageRotation = ImageRotateControl.RotationDirection.NONE;
            InitializeComponent();
            SizeAllPanels();
            this.lbl_PictureID.Font = fo_LabelFont;
            this.pb_Picture.SizeMode = PictureBoxSizeMode.Zoom;
        }
        #endregion

        #region InitializeComponent Mechanics
        private Image SetCrop(CropDimensions CrDim) {
            return setCropPercent(CrDim);
        }

        /// <summary>
        /// Builds the image that is then rotated and resized from img_OrgImage, always as a new
        /// bitmap, so the in-place rotation in SetRotation never alters the original.
        /// </summary>
        public Image setCropPercent(CropDimensions CrDim) {
            Resize rs = new Resize();
            if (pb_Picture.Image == null) {
                this.LoadImage();
            }
            img_Image = pb_Picture.Image;
            if (CropImage) {
                // The output bitmap is twice the size the Resize helper fits the original into
                // within the picture box.
                Size sz = rs.GetFittedSize(img_OrgImage.Size, pb_Picture.Size, ResizeMode.FULLFIT_NOSTREACH);
                Image img_Temp = new Bitmap(sz.Width * 2, sz.Height * 2);
                Graphics grp_From = default(Graphics);
                grp_From = Graphics.FromImage(img_Temp);
                grp_From.InterpolationMode = InterpolationMode.Default;

                // Fractions become pixel coordinates of the original: with a 4000x3000 original,
                // point (0.1, 0.1) and size (0.8, 0.8) give the source rectangle 400, 300, 3200,
                // 2400.
                int CropPointX = (int)((float)CrDim.CP_Percent.X * img_OrgImage.Width);
                int CropPointY = (int)((float)CrDim.CP_Percent.Y * img_OrgImage.Height);
                int CropWidth = (int)((float)CrDim.CS_Percent.Width * img_OrgImage.Width);
                int CropHeight = (int)((float)CrDim.CS_Percent.Height * img_OrgImage.Height);

                // DrawImage scales the source rectangle to fill the whole target rectangle,
                // whatever the shapes of the two.
                grp_From.DrawImage(img_OrgImage, new Rectangle(0, 0, sz.Width * 2, sz.Height * 2), new Rectangle(CropPointX, CropPointY, CropWidth, CropHeight), GraphicsUnit.Pixel);
                grp_From.Save();
                return img_Temp;
            } else {
                // With cropping off, a plain copy is returned, which still keeps the original
                // apart from the later rotation.
                return new Bitmap(img_OrgImage);
            }
        }
        /// <summary>
        /// Leaves a strip under the panel for the caption: with a 150-pixel-high control and a
        /// 13-pixel font, the panel gets 150 - 13 - 2 - 2 = 133 pixels.
        /// </summary>
        private void SizeAllPanels() {
            int hgFont = this.fo_LabelFont.Height;
            int BottomOffset = 2;
            int TopOffset = 2;
            pnl_Border.Size = new Size(this.Width, this.Height - hgFont - BottomOffset - TopOffset);
            pnl_Border.Location = new Point(0, 0);
            PositionLabel();
        }
        /// <summary>
        /// Centres the label across the control, one font height plus 2 pixels above the bottom. It
        /// is also called from the label's own paint, so the label recentres when its auto-sized
        /// width changes with its text.
        /// </summary>
        private void PositionLabel() {
            int hgFont = this.fo_LabelFont.Height;
            int posX = (int)((this.Width - lbl_PictureID.Width) / 2.0);
            int posY = this.Height - hgFont - 2;
            Point p = new Point(posX, posY);
            lbl_PictureID.Location = p;
            lbl_PictureID.Text = this.Text;
        }
        /// <summary>
        /// Rotates the passed image in place and returns the same object; NONE and any other value
        /// leave it unchanged.
        /// </summary>
        private Image SetRotation(Image Image2Rotate) {
            switch (ImgRotation) {
                case ImageRotateControl.RotationDirection.CW270:
                    Image2Rotate.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                case ImageRotateControl.RotationDirection.CW180:
                    Image2Rotate.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case ImageRotateControl.RotationDirection.CW90:
                    Image2Rotate.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
            }
            return Image2Rotate;
        }
        #endregion

        #region Methods
        public void LoadImage() {
        }
        /// <summary>
        /// For JPEG files only, found by a case-insensitive ".JPG" suffix, writes a preview to the
        /// remote PREVIEWS location unless one with the same name already exists. The bitmap is
        /// turned upright from its EXIF orientation (only the two 90-degree cases), shrunk to the
        /// client's maximum picture size and saved at the client's JPEG quality. Any failure is
        /// logged with the file path.
        /// </summary>
        private void InstantlyCreatePreview(System.IO.FileInfo fi_FileToCopy) {
            if (fi_FileToCopy.Name.ToUpper().EndsWith(".JPG")) {
                try {
                    if (!c_DbClient.RemoteFileExist(RemoteDbAccess.FILELOCATION.PREVIEWS, fi_FileToCopy.Name)) {
                        System.Drawing.Bitmap bm_Org = new System.Drawing.Bitmap(fi_FileToCopy.FullName);
                        ImageControls.ExifReader exifR = new ExifReader(fi_FileToCopy.FullName);
                        switch (exifR.GetOrientation()) {
                            case ImageControls.ExifReader.Orientation.Rotated90CW:
                                bm_Org.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            case ImageControls.ExifReader.Orientation.Rotated90CCW:
                                bm_Org.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                        }
                        Resize r_Resize = new Resize();
                        System.Drawing.Bitmap bm_BmResized = r_Resize.ResizeImageMaximumSize(new Size(c_DbClient.PictureMaxWidth, c_DbClient.PictureMaxHeight), bm_Org, ResizeMode.FULLFIT_NOSTREACH, InterpolationMode.HighQualityBicubic);
                        c_DbClient.RemoteSaveJpeg(RemoteDbAccess.FILELOCATION.PREVIEWS, fi_FileToCopy.Name, bm_BmResized, (int)c_DbClient.JpegQuality);
                    }
                } catch (Exception ex) {
                    DebugAndLog.Debugging eLog = new DebugAndLog.Debugging();
                    eLog.CatchException("InstantlyCreatePreview", ex.Message, ex, fi_FileToCopy.FullName, false);
                }
            }
        }
        #endregion

        #region Overlays
        private System.Drawing.Bitmap AddCopyright(System.Drawing.Bitmap bmp_Image) {
            if (OverlayCopyrightText && c_DbClient.SalesSettings.Rows[0]["CopyrightText"].ToString() != string.Empty) {
                string str_CrText = c_DbClient.SalesSettings.Rows[0]["CopyrightText"].ToString();
                decimal dec_Percentage = (decimal)c_DbClient.SalesSettings.Rows[0]["CopyrightCoverage"];
                // Coverage outside 1 to 100 percent falls back to 75.
                if (dec_Percentage < 1 || dec_Percentage > 100) {
                    dec_Percentage = 75;
                }
                System.Drawing.FontFamily font;
                try {
                    string str_FontName = c_DbClient.SalesSettings.Rows[0]["CopyrightFont"].ToString();
                    font = new FontFamily(str_FontName);
                } catch {
                    Graphics g = this.CreateGraphics();
                    FontFamily[] fontFamilies = FontFamily.GetFamilies(g);
                    font = fontFamilies[0];
                }

                int TextColorArgb = (int)c_DbClient.SalesSettings.Rows[0]["CopyrightColor"];
                System.Drawing.Color TextColor;
                try {
                    TextColor = System.Drawing.Color.FromArgb(TextColorArgb);
                } catch {
                    TextColor = Color.DarkGray;
                }
                // Opacity is stored as a percentage, so 50 becomes 0.5; any result outside 0 to 1
                // falls back to 0.8.
                decimal dec_Opacity = (decimal)c_DbClient.SalesSettings.Rows[0]["CopyrightOpacity"] / 100;
                if (dec_Opacity < 0 || dec_Opacity > 1) {
                    dec_Opacity = 0.8m;
                }
                return AddCopyrightText(bmp_Image, str_CrText, font, dec_Percentage, TextColor, dec_Opacity);
            }
            return bmp_Image;
        }
        private System.Drawing.Bitmap AddCopyrightText(System.Drawing.Bitmap BaseImage, string CopyrightText, object CopyrightFont, decimal CopyrightCoverage, System.Drawing.Color TextColor, decimal TextAlpha) {
            // For example, an 800-pixel-wide image at 75 percent coverage gives a target width of
            // 600 pixels.
            int i_Width = (int)((BaseImage.Width * CopyrightCoverage) / 100);
            int FontSize = 1;
            FontFamily fontf = (FontFamily)CopyrightFont;
            if (fontf == null) {
                Graphics g = this.CreateGraphics();
                FontFamily[] fontFamilies = FontFamily.GetFamilies(g);
                fontf = fontFamilies[0];
            }
            System.Drawing.Graphics G = System.Drawing.Graphics.FromImage(BaseImage);
            System.Drawing.Font fnt = new System.Drawing.Font(fontf, FontSize);
            System.Drawing.SizeF sz = G.MeasureString(CopyrightText, fnt);
            // The font is created and measured before FontSize is raised, so on exit fnt and sz
            // always describe the same size; a target of zero or less skips the loop and keeps
            // size 1.
            while (sz.Width < i_Width) {
                fnt = new System.Drawing.Font(fontf, FontSize);
                sz = G.MeasureString(CopyrightText, fnt);
                FontSize = FontSize + 1;
            }
            int x = (int)((BaseImage.Width - sz.Width) / 2);
            int y = (int)((BaseImage.Height - sz.Height) / 2);
            // The colour's own alpha is replaced, so an opacity of 0.8 gives an alpha of 204 out
            // of 255.
            TextColor = System.Drawing.Color.FromArgb((int)(TextAlpha * 255), TextColor.R, TextColor.G, TextColor.B);
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(TextColor);
            G.DrawString(CopyrightText, fnt, brush, x, y);
            return BaseImage;
        }
        #endregion

        #region Events
        private void ThisSizeChanged(object sender, EventArgs e) {
            SizeAllPanels();
        }
        /// <summary>
        /// Runs the crop, rotate, resize and overlay chain only while the control is visible and a
        /// change is pending.
        /// </summary>
        private void pb_Picture_Paint(object sender, PaintEventArgs e) {
            if (!this.Visible || !b_NewCropRotate) {
                return;
            }
            // An empty box uses the minimum-size resize and a filled one uses the maximum-size
            // resize; the check comes before SetCrop, which may call LoadImage when the box is
            // empty.
            bool b_Empty = pb_Picture.Image == null;
            Image img_Shown = SetCrop(CropDim);
            img_Shown = SetRotation(img_Shown);
            if (b_Empty) {
                img_Shown = c_Resize.ResizeImageMinimumSize(pb_Picture.Size, (Bitmap)img_Shown, ResizeMode.FULLFIT_NOSTREACH, InterpolationMode.HighQualityBicubic);
            } else {
                img_Shown = c_Resize.ResizeImageMaximumSize(pb_Picture.Size, (Bitmap)img_Shown, ResizeMode.FULLFIT_NOSTREACH, InterpolationMode.HighQualityBicubic);
            }
            img_Shown = AddCopyright((Bitmap)img_Shown);
            pb_Picture.Image = img_Shown;
            // Clearing the flag keeps the repaint caused by assigning the new image from
            // rebuilding it again.
            b_NewCropRotate = false;
        }
        private void lbl_PictureID_Paint(object sender, PaintEventArgs e) {
            PositionLabel();
        }
        private void pb_Picture_Click(object sender, EventArgs e) {
            ImageClicked(this);
        }
        private void pb_Picture_VisibleChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// The highlight colour goes to the panel and the picture background, which form the
        /// visible frame around the zoomed image.
        /// </summary>
        private void pb_Picture_MouseEnter(object sender, EventArgs e) {
            pb_Picture.BackColor = co_BorderColorHighlight;
            pnl_Border.BackColor = co_BorderColorHighlight;
            pnl_Border.ForeColor = co_BorderColorHighlight;
        }
        private void pb_Picture_MouseLeave(object sender, EventArgs e) {
            pb_Picture.BackColor = co_BorderColor;
            pnl_Border.BackColor = co_BorderColor;
            pnl_Border.ForeColor = co_BorderColor;
        }
        #endregion
    }
}
