/*
 * Licence dialog that shows the fixed terms in a read-only box and asks the user to accept them.
 * The check box controls whether Agree is enabled. Each button records its answer in
 * b_LicenseAgreed and then closes the form. The caller reads LicenseAgreed after the form has
 * closed.
 */
using System;
using System.Windows.Forms;

namespace SoldaRa
{
    /// <summary>
    /// Shows the licence agreement. Agree stays disabled until the agree box is ticked; only Agree
    /// sets LicenseAgreed, so closing the dialog any other way leaves it false.
    /// </summary>
    public class LicenseAgreement : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox tb_Agreement;
        private System.Windows.Forms.CheckBox chk_Agree;
        private System.Windows.Forms.Button btn_Agree;
        private System.Windows.Forms.Button btn_Decline;
        /// <summary>
        /// Written only by the two button handlers. LicenseAgreed exposes it read-only.
        /// </summary>
        private bool b_LicenseAgreed = false;

        private const string str_Agreement =
            "LICENCE AGREEMENT\r\n\r\n" +
            "This software is licensed, not sold. You may install it and use it for your own photo sales " +
            "with a valid licence key, or for a trial period in demo mode.\r\n\r\n" +
            "You may not copy, sell, rent or pass on the software or its licence key, nor alter or take " +
            "apart the software or its licence check.\r\n\r\n" +
            "The software is provided as it is, without warranty of any kind. The makers are not liable " +
            "for any loss of data, photos, orders or income that comes from its use.\r\n\r\n" +
            "Tick the box and press Agree to accept these terms.";

        public LicenseAgreement()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tb_Agreement = new System.Windows.Forms.TextBox();
            this.chk_Agree = new System.Windows.Forms.CheckBox();
            this.btn_Agree = new System.Windows.Forms.Button();
            this.btn_Decline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tb_Agreement
            // 
            this.tb_Agreement.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_Agreement.Location = new System.Drawing.Point(12, 12);
            this.tb_Agreement.Multiline = true;
            this.tb_Agreement.Name = "tb_Agreement";
            this.tb_Agreement.ReadOnly = true;
            this.tb_Agreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Agreement.Size = new System.Drawing.Size(420, 220);
            this.tb_Agreement.TabIndex = 0;
            this.tb_Agreement.TabStop = false;
            this.tb_Agreement.Text = str_Agreement;
            // 
            // chk_Agree
            // 
            this.chk_Agree.AutoSize = true;
            this.chk_Agree.Location = new System.Drawing.Point(12, 242);
            this.chk_Agree.Name = "chk_Agree";
            this.chk_Agree.TabIndex = 1;
            this.chk_Agree.Text = "I agree to the terms and conditions";
            this.chk_Agree.CheckedChanged += new System.EventHandler(this.chk_Agree_CheckedChanged);
            // 
            // btn_Agree
            // 
            this.btn_Agree.Enabled = false;
            this.btn_Agree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Agree.Location = new System.Drawing.Point(276, 270);
            this.btn_Agree.Name = "btn_Agree";
            this.btn_Agree.Size = new System.Drawing.Size(75, 23);
            this.btn_Agree.TabIndex = 2;
            this.btn_Agree.Text = "Agree";
            this.btn_Agree.Click += new System.EventHandler(this.btn_Agree_Click);
            // 
            // btn_Decline
            // 
            this.btn_Decline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Decline.Location = new System.Drawing.Point(357, 270);
            this.btn_Decline.Name = "btn_Decline";
            this.btn_Decline.Size = new System.Drawing.Size(75, 23);
            this.btn_Decline.TabIndex = 3;
            this.btn_Decline.Text = "Decline";
            this.btn_Decline.Click += new System.EventHandler(this.btn_Decline_Click);
            // 
            // LicenseAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(444, 305);
            this.Controls.Add(this.btn_Decline);
            this.Controls.Add(this.btn_Agree);
            this.Controls.Add(this.chk_Agree);
            this.Controls.Add(this.tb_Agreement);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LicenseAgreement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Agreement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void chk_Agree_CheckedChanged(object sender, EventArgs e)
        {
            // Follows the box both ways, so unticking it again disables Agree. Agree can therefore
            // only be clicked while the box is ticked.
            btn_Agree.Enabled = chk_Agree.Checked;
        }

        private void btn_Agree_Click(object sender, EventArgs e)
        {
            // Set before Close, so the answer is already in place when the caller reads
            // LicenseAgreed after the form closes.
            b_LicenseAgreed = true;
            this.Close();
        }

        private void btn_Decline_Click(object sender, EventArgs e)
        {
            b_LicenseAgreed = false;
            this.Close();
        }

        /// <summary>
        /// True only after Agree was pressed
        /// </summary>
        public bool LicenseAgreed
        {
            get { return b_LicenseAgreed; }
        }
    }
}
