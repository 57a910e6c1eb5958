using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldaRa
{
    /// <summary>
    /// Key-press crop dialog, the companion of ImageRotateControl. The keys 1 to 9 pick the part of
    /// the photo to keep as laid out on screen (1 upper left ... 9 lower right); any other key keeps
    /// the whole photo. Every key press closes the dialog.
    /// </summary>
    public class ZoomCropControl : Form
    {
        private ImageRotateControl.RotationDirection rd_Rotation = ImageRotateControl.RotationDirection.NONE;
        private PictureBoxExtra.ZoomCropPosition zcp_Position = PictureBoxExtra.ZoomCropPosition.UNDEFINED;

        public ZoomCropControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // One square per key, placed as the part of the photo it keeps
            for (int i = 0; i < 9; i++)
            {
                Label lbl_Key = new Label();
                lbl_Key.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                lbl_Key.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lbl_Key.Location = new System.Drawing.Point(12 + 46 * (i % 3), 12 + 46 * (i / 3));
                lbl_Key.Name = "lbl_" + (i + 1);
                lbl_Key.Size = new System.Drawing.Size(40, 40);
                lbl_Key.Text = (i + 1).ToString();
                lbl_Key.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Controls.Add(lbl_Key);
            }
            // 
            // ZoomCropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(158, 158);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ZoomCropControl";
            this.Text = "ZoomCropControl";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ZoomCropControl_KeyPress);
            this.ResumeLayout(false);
        }

        private void ZoomCropControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '1' && e.KeyChar <= '9')
            {
                // Row and column of the key as seen on the rotated photo
                int i_Row = (e.KeyChar - '1') / 3;
                int i_Col = (e.KeyChar - '1') % 3;
                int i_Temp;

                // The crop is cut from the photo before it is rotated, so the position seen is
                // turned back to where it lies on the unrotated photo.
                switch (rd_Rotation)
                {
                    case ImageRotateControl.RotationDirection.CW90:
                        i_Temp = i_Row;
                        i_Row = 2 - i_Col;
                        i_Col = i_Temp;
                        break;
                    case ImageRotateControl.RotationDirection.CW180:
                        i_Row = 2 - i_Row;
                        i_Col = 2 - i_Col;
                        break;
                    case ImageRotateControl.RotationDirection.CW270:
                        i_Temp = i_Row;
                        i_Row = i_Col;
                        i_Col = 2 - i_Temp;
                        break;
                }
                zcp_Position = (PictureBoxExtra.ZoomCropPosition)(i_Row * 3 + i_Col + 1);
            }
            else
            {
                zcp_Position = PictureBoxExtra.ZoomCropPosition.UNDEFINED;
            }

            this.Close();
        }

        /// <summary>
        /// Rotation the photo is shown with
        /// </summary>
        public ImageRotateControl.RotationDirection ImageRotation
        {
            get { return rd_Rotation; }
            set { rd_Rotation = value; }
        }

        /// <summary>
        /// Part of the unrotated photo to keep
        /// </summary>
        public PictureBoxExtra.ZoomCropPosition CropPosition
        {
            get { return zcp_Position; }
        }
    }
}
