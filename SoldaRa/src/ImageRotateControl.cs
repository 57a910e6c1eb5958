/*
 * Borderless form that records an image rotation from one key press and then closes itself. The
 * digit keys follow a numeric keypad: 6 turns clockwise 90, 4 turns 270 (the counter-clockwise
 * quarter) and 2 turns 180, while any other key resets to NONE. ImageRotation reads or presets the
 * stored direction, which stays readable after the form has closed.
 */
using System.Windows.Forms;

namespace SoldaRa
{
    public partial class ImageRotateControl : Form
    {
        public enum RotationDirection
        {
            NONE,
            CW90,
            CW180,
            CW270
        }

        // Rotation Direction
        RotationDirection rd_Rotation;

        public ImageRotateControl()
        {
            // Starts at NONE so a form closed without a key press reports no rotation.
            rd_Rotation = RotationDirection.NONE;

            InitializeComponent();
        }

        private void ImageRotateControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar.ToString())
            {
                case "2":
                    {
                        // CW 180
                        rd_Rotation = RotationDirection.CW180;

                        break;
                    }

                case "4":
                    {
                        // CW 270
                        rd_Rotation = RotationDirection.CW270;

                        break;
                    }

                case "6":
                    {
                        // CW 90
                        rd_Rotation = RotationDirection.CW90;

                        break;
                    }

                default:
                    {
                        rd_Rotation = RotationDirection.NONE;

                        break;
                    }
            }

            this.Close();
        }

        public RotationDirection ImageRotation
        {
            get
            {
                return rd_Rotation;
            }

            set
            {
                rd_Rotation = value;
            }
        }
    }
}
