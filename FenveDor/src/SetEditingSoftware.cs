/*
 * Shows the stored path of the editing program and lets the user replace it, by hand or through an
 * open-file dialog. On Ok the path is checked and saved to the user settings, while Cancel closes
 * without touching the setting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SoldaRa;

namespace FenveDor
{
    /// <summary>
    /// Chooses the default application used to edit photos; the program's path is kept in the
    /// user settings (EditingSoftware).
    /// </summary>
    public class SetEditingSoftware : Form
    {
        private Label lbl_Application;
        private TextBox tb_Application;
        private Button btn_Browse;
        private Button btn_Ok;
        private Button btn_Cancel;
        private OpenFileDialog ofd_Application;

        public SetEditingSoftware()
        {
            InitializeComponent();
            // This runs after InitializeComponent so the text box exists; the box shows the
            // setting as stored, which may be empty.
            tb_Application.Text = Properties.Settings.Default.EditingSoftware;
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            if (ofd_Application.ShowDialog() == DialogResult.OK)
                tb_Application.Text = ofd_Application.FileName;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // An empty box clears the setting; anything else must be an existing program.
            if (tb_Application.Text.Trim() != string.Empty && !File.Exists(tb_Application.Text.Trim()))
            {
                TMessageBox tmb_Main = new TMessageBox();
                // The message quotes the box as typed, untrimmed, although the check used the
                // trimmed path.
                tmb_Main.Show("Can't find the application: " + tb_Application.Text, "Set default editing application", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }
            Properties.Settings.Default.EditingSoftware = tb_Application.Text.Trim();
            // Save writes the settings so the choice lasts beyond this run; the stored value is
            // the trimmed text, or empty when the box was cleared.
            Properties.Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Application = new Label();
            this.tb_Application = new TextBox();
            this.btn_Browse = new Button();
            this.btn_Ok = new Button();
            this.btn_Cancel = new Button();
            this.ofd_Application = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // lbl_Application
            // 
            this.lbl_Application.AutoSize = true;
            this.lbl_Application.Location = new Point(12, 15);
            this.lbl_Application.Name = "lbl_Application";
            this.lbl_Application.Text = "Application";
            // 
            // tb_Application
            // 
            this.tb_Application.BackColor = Color.FromArgb(224, 224, 224);
            this.tb_Application.BorderStyle = BorderStyle.FixedSingle;
            this.tb_Application.ForeColor = Color.FromArgb(64, 64, 64);
            this.tb_Application.Location = new Point(80, 12);
            this.tb_Application.Name = "tb_Application";
            this.tb_Application.Size = new Size(300, 20);
            // 
            // btn_Browse
            // 
            this.btn_Browse.FlatStyle = FlatStyle.Flat;
            this.btn_Browse.Location = new Point(386, 10);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new Size(75, 23);
            this.btn_Browse.Text = "Browse...";
            this.btn_Browse.Click += new EventHandler(this.btn_Browse_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Location = new Point(305, 45);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(75, 30);
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel.Location = new Point(386, 45);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 30);
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // ofd_Application
            // 
            this.ofd_Application.Title = "Default editing application";
            // 
            // SetEditingSoftware
            // 
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ForeColor = Color.Silver;
            this.ClientSize = new Size(473, 87);
            this.Controls.Add(this.lbl_Application);
            this.Controls.Add(this.tb_Application);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SetEditingSoftware";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Default Editing Application";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
