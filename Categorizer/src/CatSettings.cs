/*
 * A modal dialog that shows the stored Thumbs2Load in a 1 to 10000 numeric box: OK writes the box
 * back to the user settings and saves them, while Cancel closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Categorizer
{
    /// <summary>
    /// Settings of the Categorizer: how many thumbnails one page of the range combo box holds.
    /// The new value is used the next time the thumbnails are populated (Reload Images).
    /// </summary>
    public class CatSettings : Form
    {
        private Label lbl_Thumbs2Load;
        private NumericUpDown nud_Thumbs2Load;
        private Button btn_OK;
        private Button btn_Cancel;

        public CatSettings()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the 1 to 10000 range is already set; a stored
            // value outside it makes this assignment throw.
            this.nud_Thumbs2Load.Value = global::Categorizer.Properties.Settings.Default.Thumbs2Load;
        }

        private void InitializeComponent()
        {
            this.lbl_Thumbs2Load = new System.Windows.Forms.Label();
            this.nud_Thumbs2Load = new System.Windows.Forms.NumericUpDown();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Thumbs2Load)).BeginInit();
            base.SuspendLayout();
            this.lbl_Thumbs2Load.AutoSize = true;
            this.lbl_Thumbs2Load.Location = new System.Drawing.Point(12, 16);
            this.lbl_Thumbs2Load.Name = "lbl_Thumbs2Load";
            this.lbl_Thumbs2Load.Text = "Thumbnails to load:";
            this.nud_Thumbs2Load.Location = new System.Drawing.Point(130, 14);
            this.nud_Thumbs2Load.Minimum = 1;
            this.nud_Thumbs2Load.Maximum = 10000;
            this.nud_Thumbs2Load.Name = "nud_Thumbs2Load";
            this.nud_Thumbs2Load.Size = new System.Drawing.Size(70, 20);
            this.nud_Thumbs2Load.TabIndex = 0;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(70, 50);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(60, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(140, 50);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(60, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            base.AcceptButton = this.btn_OK;
            base.CancelButton = this.btn_Cancel;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ForeColor = System.Drawing.Color.Silver;
            base.ClientSize = new System.Drawing.Size(214, 86);
            base.Controls.Add(this.lbl_Thumbs2Load);
            base.Controls.Add(this.nud_Thumbs2Load);
            base.Controls.Add(this.btn_OK);
            base.Controls.Add(this.btn_Cancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CatSettings";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Categorizer Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Thumbs2Load)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The box's range keeps the cast value at least 1, which keeps the setting above zero.
            global::Categorizer.Properties.Settings.Default.Thumbs2Load = (int)this.nud_Thumbs2Load.Value;
            // Without Save the new value would last only until the program exits.
            global::Categorizer.Properties.Settings.Default.Save();
            base.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
