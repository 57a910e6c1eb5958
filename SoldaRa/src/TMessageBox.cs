/*
 * Shows a modal message box with a caller-chosen header, text, button set and icon, and returns
 * which button closed it. Show first hides every button, then shows only the group for the
 * requested set and loads a PNG icon from the Resources folder under the startup path. ShowDialog
 * then blocks. Each button handler stores its result in c_DialogResult and closes the form, and
 * Show returns that field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldaRa
{
    public partial class TMessageBox : Form
    {
        /// <summary>
        /// Available icons for selection
        /// </summary>
        public enum MessageIcon
        {
            /// <summary>
            /// NONE to CHECK take the values 0 to 4. Each alias below shares its target's value, so
            /// Warning or Stop reach the same switch case as EXCLAMATION or FORBIDDEN.
            /// </summary>
            NONE,
            EXCLAMATION,
            QUESTION,
            FORBIDDEN,
            CHECK,
            // Other names the callers use for the icons above
            Question = QUESTION,
            Exclamation = EXCLAMATION,
            Warning = EXCLAMATION,
            CAUTION = EXCLAMATION,
            Error = FORBIDDEN,
            Stop = FORBIDDEN,
            Information = CHECK
        }

        /// <summary>
        /// Kept apart from Form.DialogResult, which Close on a modal form sets to Cancel; Show
        /// returns this field. Closing without a button returns None.
        /// </summary>
        DialogResult c_DialogResult;

        /// <summary>
        /// Full path of the icon picked by the last Show call; each call sets it again.
        /// </summary>
        string IconFile;

        public TMessageBox()
        {
            InitializeComponent();
        }

        public DialogResult Show(string MessageText, string HeaderText, MessageBoxButtons Buttons, MessageIcon MIcon)
        {
            this.Text = HeaderText;
            lbl_Message.Text = MessageText;

            //Disable all  buttons
            btn_Ok.Enabled = false;
            // All three button groups are hidden first, so a reused instance keeps no buttons from
            // an earlier call; only the chosen group is then shown again.
            btn_Ok.Visible = false;

            btn_Ok_OKCancel.Enabled = false;
            btn_Ok_OKCancel.Visible = false;
            btn_Cancel_OkCancel.Enabled = false;
            btn_Cancel_OkCancel.Visible = false;

            btn_Yes_YesNo.Enabled = false;
            btn_Yes_YesNo.Visible = false;
            btn_No_YesNo.Enabled = false;
            btn_No_YesNo.Visible = false;

            //Enable defined buttons
            switch (Buttons)
            {
                case MessageBoxButtons.OK:
                    {
                        btn_Ok.Enabled = true;
                        btn_Ok.Visible = true;

                        break;
                    }

                case MessageBoxButtons.OKCancel:
                    {
                        btn_Ok_OKCancel.Enabled = true;
                        btn_Ok_OKCancel.Visible = true;
                        btn_Cancel_OkCancel.Enabled = true;
                        btn_Cancel_OkCancel.Visible = true;

                        break;
                    }

                case MessageBoxButtons.YesNo:
                    {
                        btn_Yes_YesNo.Enabled = true;
                        btn_Yes_YesNo.Visible = true;
                        btn_No_YesNo.Enabled = true;
                        btn_No_YesNo.Visible = true;

                        break;
                    }

                // Any other button set, such as YesNoCancel or RetryCancel, shows only the OK
                // button, so Show can return only OK or None for it.
                default:
                    {
                        btn_Ok.Enabled = true;
                        btn_Ok.Visible = true;

                        break;
                    }
            }

            // Load icon
            switch (MIcon)
            {
                case MessageIcon.NONE:
                    {
                        IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "None.png");

                        break;
                    }

                case MessageIcon.EXCLAMATION:
                    {
                        IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Exclamation.png");

                        break;
                    }

                case MessageIcon.QUESTION:
                    {
                        IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Question.png");

                        break;
                    }

                case MessageIcon.CHECK:
                    {
                        IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Check.png");

                        break;
                    }

                case MessageIcon.FORBIDDEN:
                    {
                        IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Forbidden.png");

                        break;
                    }

                // A value outside the enum, such as (MessageIcon)7, falls back to None.png.
                default:
                    {
                        IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "None.png");

                        break;
                    }
            }

            // A missing file throws here, before the dialog appears; NONE also loads a file, so
            // None.png must exist too. Image.FromFile keeps the file open until the image is
            // disposed.
            Image img = Image.FromFile(IconFile);
            pb_Icon.Image = img;

            // Reset before showing, so closing without a button does not return the result of an
            // earlier Show on the same instance.
            c_DialogResult = DialogResult.None;

            // Blocks until a button handler sets the result and closes the form.
            this.ShowDialog();

            return c_DialogResult;
        }

        /// <summary>
        /// This and the OK button of the OK/Cancel group both return OK; they are separate buttons
        /// because each group has its own controls.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            c_DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Yes_YesNo_Click(object sender, EventArgs e)
        {
            c_DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btn_No_YesNo_Click(object sender, EventArgs e)
        {
            c_DialogResult = DialogResult.No;
            this.Close();
        }

        private void btn_Ok_OKCancel_Click(object sender, EventArgs e)
        {
            c_DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_OkCancel_Click(object sender, EventArgs e)
        {
            // Cancel is stored explicitly, so Show can tell a pressed Cancel from a close without
            // a button, which returns None.
            c_DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
