/*
 * Show fills in the title and message, reveals one set of buttons, loads an icon picture from a
 * png file and then blocks in ShowDialog. Each button handler stores its result in c_DialogResult
 * and closes the form, and Show returns that field once ShowDialog comes back. The same instance
 * can be shown again, because Show sets every visible part and the stored result afresh before
 * each display.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DataBaseServerLibrary
{
    /// <summary>
    /// Modal message box with a dark theme. Show blocks until one of its buttons closes the form
    /// and then returns that button's result.
    /// </summary>
    public class TMessageBox : Form
    {
        /// <summary>
        /// Five distinct values, NONE = 0 up to CHECK = 4; the aliases reuse them, so
        /// MessageIcon.Error is FORBIDDEN (3) and a switch on it picks Forbidden.png.
        /// </summary>
        public enum MessageIcon
        {
            NONE, 
            EXCLAMATION,
            QUESTION,
            FORBIDDEN,
            CHECK,
            Question = QUESTION,
            Exclamation = EXCLAMATION, Warning = EXCLAMATION, CAUTION = EXCLAMATION,
            Error = FORBIDDEN, Stop = FORBIDDEN,
            Information = CHECK
        }

        private System.ComponentModel.IContainer components = null;
        private Label lbl_Message;
        private Button btn_Ok;
        private Button btn_Ok_OKCancel;
        private Button btn_Cancel_OkCancel;
        private Button btn_Yes_YesNo;
        private Button btn_No_YesNo;
        private PictureBox pb_Icon;
        /// <summary>
        /// Result of the latest display, read by Show after ShowDialog returns; only the button
        /// handlers and Show write it.
        /// </summary>
        private DialogResult c_DialogResult;
        /// <summary>
        /// Full path of the icon png chosen by the latest Show call.
        /// </summary>
        private string IconFile;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All five buttons start hidden. The OK/Cancel and Yes/No pairs share the same two spots
        /// at x 142 and 262, and the single OK sits at 202 between them, so Show must keep at most
        /// one set visible. ControlBox false removes the title-bar close box, leaving the buttons
        /// as the way to close the box from the mouse.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TMessageBox));
            this.lbl_Message = new Label();
            this.btn_Ok = new Button();
            this.btn_Ok_OKCancel = new Button();
            this.btn_Cancel_OkCancel = new Button();
            this.btn_Yes_YesNo = new Button();
            this.btn_No_YesNo = new Button();
            this.pb_Icon = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.FlatStyle = FlatStyle.Flat;
            this.lbl_Message.Location = new Point(49, 65);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new Size(400, 71);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.Text = "Message";
            this.lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Location = new Point(202, 139);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(100, 30);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Visible = false;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btn_Ok_OKCancel
            // 
            this.btn_Ok_OKCancel.FlatStyle = FlatStyle.Flat;
            this.btn_Ok_OKCancel.Location = new Point(142, 139);
            this.btn_Ok_OKCancel.Name = "btn_Ok_OKCancel";
            this.btn_Ok_OKCancel.Size = new Size(100, 30);
            this.btn_Ok_OKCancel.TabIndex = 2;
            this.btn_Ok_OKCancel.Text = "Ok";
            this.btn_Ok_OKCancel.UseVisualStyleBackColor = true;
            this.btn_Ok_OKCancel.Visible = false;
            this.btn_Ok_OKCancel.Click += new EventHandler(this.btn_Ok_OKCancel_Click);
            // 
            // btn_Cancel_OkCancel
            // 
            this.btn_Cancel_OkCancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel_OkCancel.Location = new Point(262, 139);
            this.btn_Cancel_OkCancel.Name = "btn_Cancel_OkCancel";
            this.btn_Cancel_OkCancel.Size = new Size(100, 30);
            this.btn_Cancel_OkCancel.TabIndex = 3;
            this.btn_Cancel_OkCancel.Text = "Cancel";
            this.btn_Cancel_OkCancel.UseVisualStyleBackColor = true;
            this.btn_Cancel_OkCancel.Visible = false;
            this.btn_Cancel_OkCancel.Click += new EventHandler(this.btn_Cancel_OkCancel_Click);
            // 
            // btn_Yes_YesNo
            // 
            this.btn_Yes_YesNo.FlatStyle = FlatStyle.Flat;
            this.btn_Yes_YesNo.Location = new Point(142, 139);
            this.btn_Yes_YesNo.Name = "btn_Yes_YesNo";
            this.btn_Yes_YesNo.Size = new Size(100, 30);
            this.btn_Yes_YesNo.TabIndex = 4;
            this.btn_Yes_YesNo.Text = "Yes";
            this.btn_Yes_YesNo.UseVisualStyleBackColor = true;
            this.btn_Yes_YesNo.Visible = false;
            this.btn_Yes_YesNo.Click += new EventHandler(this.btn_Yes_YesNo_Click);
            // 
            // btn_No_YesNo
            // 
            this.btn_No_YesNo.FlatStyle = FlatStyle.Flat;
            this.btn_No_YesNo.Location = new Point(262, 139);
            this.btn_No_YesNo.Name = "btn_No_YesNo";
            this.btn_No_YesNo.Size = new Size(100, 30);
            this.btn_No_YesNo.TabIndex = 5;
            this.btn_No_YesNo.Text = "No";
            this.btn_No_YesNo.UseVisualStyleBackColor = true;
            this.btn_No_YesNo.Visible = false;
            this.btn_No_YesNo.Click += new EventHandler(this.btn_No_YesNo_Click);
            // 
            // pb_Icon
            // 
            this.pb_Icon.Location = new Point(222, 2);
            this.pb_Icon.Name = "pb_Icon";
            this.pb_Icon.Size = new Size(60, 60);
            this.pb_Icon.TabIndex = 6;
            this.pb_Icon.TabStop = false;
            // 
            // TMessageBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ClientSize = new Size(494, 178);
            this.ControlBox = false;
            this.Controls.Add(this.btn_No_YesNo);
            this.Controls.Add(this.btn_Yes_YesNo);
            this.Controls.Add(this.btn_Cancel_OkCancel);
            this.Controls.Add(this.btn_Ok_OKCancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.pb_Icon);
            this.ForeColor = Color.Silver;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TMessageBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TMessageBox";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).EndInit();
            this.ResumeLayout(false);
        }

        public TMessageBox() :base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show does not accept an owner and can be called again on the same instance, so every
        /// per-call setting is reset here.
        /// </summary>
        public DialogResult Show(string MessageText, string HeaderText, MessageBoxButtons Buttons, MessageIcon MIcon)
        {
            this.Text = HeaderText;

            lbl_Message.Text = MessageText;

            // Hide and disable every button first so a reused box shows only this call's set.
            // Other MessageBoxButtons values fall back to the single OK button.
            btn_Ok.Enabled = false;
            btn_Ok.Visible = false;

            btn_Ok_OKCancel.Enabled = false;
            btn_Ok_OKCancel.Visible = false;
            btn_Cancel_OkCancel.Enabled = false;
            btn_Cancel_OkCancel.Visible = false;

            btn_Yes_YesNo.Enabled = false;
            btn_Yes_YesNo.Visible = false;
            btn_No_YesNo.Enabled = false;
            btn_No_YesNo.Visible = false;

            switch (Buttons)
            {
                case MessageBoxButtons.OK:
                    btn_Ok.Enabled = true; 
                    btn_Ok.Visible = true;
                    break;
                case MessageBoxButtons.OKCancel: 
                    btn_Ok_OKCancel.Enabled = true; 
                    btn_Ok_OKCancel.Visible = true;
                    btn_Cancel_OkCancel.Enabled = true;
                    btn_Cancel_OkCancel.Visible = true;
                    break;
                case MessageBoxButtons.YesNo:
                    btn_Yes_YesNo.Enabled = true;
                    btn_Yes_YesNo.Visible = true;
                    btn_No_YesNo.Enabled = true;
                    btn_No_YesNo.Visible = true;
                    break;
                default:
                    btn_Ok.Enabled = true;
                    btn_Ok.Visible = true;
                    break;
            }


            // The default branch covers integers cast to MessageIcon that are outside the named
            // values.
            switch (MIcon)
            {
                case MessageIcon.NONE:
                    IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "None.png"); 
                    break;
                case MessageIcon.EXCLAMATION:
                    IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Exclamation.png");
                    break;
                case MessageIcon.QUESTION:
                    IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Question.png");
                    break;
                case MessageIcon.CHECK:
                    IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Check.png");
                    break;
                case MessageIcon.FORBIDDEN:
                    IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "Forbidden.png");
                    break;
                default:
                    // Same file as NONE, so an out-of-range icon value looks just like NONE.
                    IconFile = System.IO.Path.Combine(Application.StartupPath, "Resources", "None.png"); 
                    break;
            }

            // Throws if the png is missing from Resources under the startup folder. The file stays
            // locked while the Image is held.
            Image ImageIcon = Image.FromFile(IconFile);

            this.pb_Icon.Image = ImageIcon;
            // Cleared on every call, so a reused box closed without a click does not hand back the
            // button of an earlier call.
            c_DialogResult = DialogResult.None;
            // ShowDialog without an owner takes the active window as owner, which CenterParent
            // centres the box over; TopMost keeps it above other windows.
            this.ShowDialog();

            // Set by the clicked button's handler. It stays DialogResult.None until a button is
            // clicked.
            return c_DialogResult;
        }

        /// <summary>
        /// Record the result before Close, because Show reads it once ShowDialog returns.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            c_DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btn_Yes_YesNo_Click(object sender, EventArgs e)
        {
            c_DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        private void btn_No_YesNo_Click(object sender, EventArgs e)
        {
            c_DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Gives the same result as the single OK button, so a caller checking for OK works
        /// whichever button set it asked for.
        /// </summary>
        private void btn_Ok_OKCancel_Click(object sender, EventArgs e)
        {
            c_DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_OkCancel_Click(object sender, EventArgs e)
        {
            // Cancel and No give results of their own, so callers can tell a refusal from OK or
            // Yes.
            c_DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

    }
}
