/*
 * Shows a borderless, topmost popup beside the mouse with a thumbnail of a product row.
 * AddPreviewImage builds a PictureBoxExtra from the row's image, crop and rotation columns,
 * fetching the thumbnail through the database client given to the constructor. It then adds the
 * picture to the fill-docked flow panel and calls SetBestLocationAndSize to size and place the
 * form. Each call appends another picture and re-places the form, and pb_Picture refers to the
 * most recent one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SoldaRa
{
    public partial class ImagePreviewPopup : Form
    {
        PictureBoxExtra pb_Picture;

        Size si_ImageSize = new Size(300, 300);
        /// <summary>
        /// Supplies thumbnails in AddPreviewImage, so it must be set before any preview is added.
        /// </summary>
        DataBaseClient.DataBaseClient c_DbClient;

        ValidationControls.ValidationMethods c_ValidationMethods = new ValidationControls.ValidationMethods();

        public ImagePreviewPopup(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;

            InitializeComponent();
        }

        public void AddPreviewImage(DataRow ProductDataRow)
        {
            pb_Picture = new PictureBoxExtra();
            DataRow dr_Product = ProductDataRow;

            pb_Picture.CropImage = true;
            // The thumbnail comes from the row's ImageName and RelativeLocation columns, and the
            // whole row is kept in Tag.
            pb_Picture.Image = c_DbClient.RemoteGetThumbnail(dr_Product["ImageName"].ToString(), dr_Product["RelativeLocation"].ToString());
            pb_Picture.SizeMode = PictureBoxSizeMode.Zoom;
            pb_Picture.Tag = dr_Product;
            // The caption is the upper-cased file name with every ".JPG" removed, so "shoe.jpg"
            // becomes "SHOE".
            pb_Picture.Text = dr_Product["ImageName"].ToString().ToUpper().Replace(".JPG", "");

            // Crop image
            float f_CropPosX;
            float f_CropPosY;
            float f_CropWidth;
            float f_CropHeight;

            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropPosX"].ToString(), System.Globalization.NumberStyles.AllowDecimalPoint))
            {
                f_CropPosX = (float)Convert.ToDouble(dr_Product["ImgCropPosX"].ToString());
            }
            else
            {
                f_CropPosX = 0;
            }

            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropPosY"].ToString(), System.Globalization.NumberStyles.AllowDecimalPoint))
            {
                f_CropPosY = (float)Convert.ToDouble(dr_Product["ImgCropPosY"].ToString());
            }
            else
            {
                f_CropPosY = 0;
            }

            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropWidth"].ToString(), System.Globalization.NumberStyles.AllowDecimalPoint))
            {
                f_CropWidth = (float)Convert.ToDouble(dr_Product["ImgCropWidth"].ToString());
            }
            else
            {
                f_CropWidth = 1;
            }

            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropHeight"].ToString(), System.Globalization.NumberStyles.AllowDecimalPoint))
            {
                f_CropHeight = (float)Convert.ToDouble(dr_Product["ImgCropHeight"].ToString());
            }
            else
            {
                f_CropHeight = 1;
            }

            pb_Picture.CropDimension = new PictureBoxExtra.CropDimensions(new PointF(f_CropPosX, f_CropPosY), new SizeF(f_CropWidth, f_CropHeight));

            // Image Rotation
            string s_RotateValue = dr_Product["ImgRotate"].ToString();
            // The rotation form only holds the mapped direction, and any text other than the four
            // names gives NONE.
            ImageRotateControl ir_Rotate = new ImageRotateControl();
            switch (s_RotateValue)
            {
                case "NONE":
                    {
                        ir_Rotate.ImageRotation = ImageRotateControl.RotationDirection.NONE;

                        break;
                    }

                case "CW90":
                    {
                        ir_Rotate.ImageRotation = ImageRotateControl.RotationDirection.CW90;

                        break;
                    }

                case "CW180":
                    {
                        ir_Rotate.ImageRotation = ImageRotateControl.RotationDirection.CW180;

                        break;
                    }

                case "CW270":
                    {
                        ir_Rotate.ImageRotation = ImageRotateControl.RotationDirection.CW270;

                        break;
                    }

                default:
                    {
                        ir_Rotate.ImageRotation = ImageRotateControl.RotationDirection.NONE;

                        break;
                    }
            }

            pb_Picture.ImageRotation = ir_Rotate.ImageRotation;

            // Picture Mouse Click
            pb_Picture.ImageClicked += new PictureBoxExtra.ImageClickedDelegate(pb_Picture_Clicked);

            pb_Picture.BorderColor = Color.FromArgb(34, 34, 34);
            pb_Picture.BorderColorHighlight = Color.Black;

            // Adding the picture changes the panel's preferred size, so placement has to run after
            // it.
            flp_Picture.Controls.Add(pb_Picture);

            // Set Form to preferred size
            SetBestLocationAndSize();
        }

        /// <summary>
        /// Sets the Form location to a part of the screen where the form most likely will be complete visible
        /// </summary>
        private void SetBestLocationAndSize()
        {
            Point pt_Mouse = Control.MousePosition;
            Rectangle r_Primary = Screen.PrimaryScreen.Bounds;
            bool b_Right;
            int i_X, i_MaxWidth, i_PreferredMargin = 15;

            // Check whether to show Form on right or left side depending on free space
            if (pt_Mouse.X > (r_Primary.X + r_Primary.Width) / 2)
            {
                // The mouse is right of the primary screen's middle, so the popup goes to its
                // left, capped by the space left of the cursor minus the margin. On a 1920x1080
                // screen at 0,0 with the mouse at (1500, 900), 1500 > 960, so the cap is 1485.
                b_Right = false;
                i_MaxWidth = pt_Mouse.X - i_PreferredMargin;
            }
            else
            {
                b_Right = true;
                i_MaxWidth = r_Primary.X + r_Primary.Width - pt_Mouse.X - i_PreferredMargin;
            }

            // Capping the panel makes PreferredSize wrap the pictures within the free width and
            // the screen height, and the form takes that size.
            flp_Picture.MaximumSize = new Size(i_MaxWidth, r_Primary.Y + r_Primary.Height);
            Size = flp_Picture.PreferredSize;

            // i_X holds the top edge. It is the cursor's Y when the form fits below it; otherwise
            // the form is lifted to end at the screen bottom. With a 300-high form at Y 900, 1200
            // is not below 1080, so the top is 780.
            if (pt_Mouse.Y + Height < r_Primary.Y + r_Primary.Height)
            {
                i_X = pt_Mouse.Y;
            }
            else
            {
                i_X = r_Primary.Y + r_Primary.Height - Height;
            }

            if (b_Right)
            {
                Location = new Point(pt_Mouse.X + i_PreferredMargin, i_X);
            }
            else
            {
                // The right edge sits one margin left of the cursor, so in the example 1500 - 300
                // - 15 = 1185.
                Location = new Point(pt_Mouse.X - Width - i_PreferredMargin, i_X);
            }
        }

        private void ImagePreviewPopup_Shown(object sender, EventArgs e)
        {
        }

        private void tmr_ClosePopup_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Attached to each picture's ImageClicked in AddPreviewImage, and a click does nothing
        /// here.
        /// </summary>
        private void pb_Picture_Clicked(PictureBoxExtra pb)
        {
        }
    }
}
