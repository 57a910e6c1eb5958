using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldaRa
{
    public class Copyright : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_CopyrightImagePortrait;
        private System.Windows.Forms.Button btn_Done;
        private System.Windows.Forms.OpenFileDialog ofd_CopyrightFilePortrait;
        public System.Windows.Forms.TextBox tb_CopyrightImagePortrait;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_CopyrightImageLandscape;
        private System.Windows.Forms.OpenFileDialog ofd_CopyrightImageLandscape;
        public System.Windows.Forms.TextBox tb_CopyrightImageLandscape;
        private System.Windows.Forms.CheckBox chk_UpdateCopyRightFileName;
        private bool b_AddCopyright;
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Copyright));
            this.tb_CopyrightImagePortrait = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_CopyrightImagePortrait = new System.Windows.Forms.Button();
            this.btn_Done = new System.Windows.Forms.Button();
            this.ofd_CopyrightFilePortrait = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_CopyrightImageLandscape = new System.Windows.Forms.TextBox();
            this.btn_CopyrightImageLandscape = new System.Windows.Forms.Button();
            this.ofd_CopyrightImageLandscape = new System.Windows.Forms.OpenFileDialog();
            this.chk_UpdateCopyRightFileName = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tb_CopyrightImagePortrait
            // 
            this.tb_CopyrightImagePortrait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_CopyrightImagePortrait.Location = new System.Drawing.Point(12, 29);
            this.tb_CopyrightImagePortrait.Name = "tb_CopyrightImagePortrait";
            this.tb_CopyrightImagePortrait.Size = new System.Drawing.Size(359, 20);
            this.tb_CopyrightImagePortrait.TabIndex = 0;
            this.tb_CopyrightImagePortrait.Text = "D:\\Photo\\Copyright\\Copyright_Cross_Portrait.gif";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Copyright image - Portrait";
            // 
            // btn_CopyrightImagePortrait
            // 
            this.btn_CopyrightImagePortrait.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CopyrightImagePortrait.Location = new System.Drawing.Point(377, 26);
            this.btn_CopyrightImagePortrait.Name = "btn_CopyrightImagePortrait";
            this.btn_CopyrightImagePortrait.Size = new System.Drawing.Size(75, 23);
            this.btn_CopyrightImagePortrait.TabIndex = 2;
            this.btn_CopyrightImagePortrait.Text = "Browse";
            this.btn_CopyrightImagePortrait.UseVisualStyleBackColor = true;
            this.btn_CopyrightImagePortrait.Click += new System.EventHandler(this.btn_CopyrightImage_Click);
            // 
            // btn_Done
            // 
            this.btn_Done.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Done.Location = new System.Drawing.Point(12, 175);
            this.btn_Done.Name = "btn_Done";
            this.btn_Done.Size = new System.Drawing.Size(440, 23);
            this.btn_Done.TabIndex = 3;
            this.btn_Done.Text = "Done";
            this.btn_Done.UseVisualStyleBackColor = true;
            this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
            // 
            // ofd_CopyrightFilePortrait
            // 
            this.ofd_CopyrightFilePortrait.FileName = "D:\\Photo\\Copyright\\Copyright_Portrait.gif";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Copyright image - Landscape";
            // 
            // tb_CopyrightImageLandscape
            // 
            this.tb_CopyrightImageLandscape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_CopyrightImageLandscape.Location = new System.Drawing.Point(12, 83);
            this.tb_CopyrightImageLandscape.Name = "tb_CopyrightImageLandscape";
            this.tb_CopyrightImageLandscape.Size = new System.Drawing.Size(359, 20);
            this.tb_CopyrightImageLandscape.TabIndex = 5;
            this.tb_CopyrightImageLandscape.Text = "D:\\Photo\\Copyright\\Copyright_Cross_Landscape.gif";
            // 
            // btn_CopyrightImageLandscape
            // 
            this.btn_CopyrightImageLandscape.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CopyrightImageLandscape.Location = new System.Drawing.Point(377, 80);
            this.btn_CopyrightImageLandscape.Name = "btn_CopyrightImageLandscape";
            this.btn_CopyrightImageLandscape.Size = new System.Drawing.Size(75, 23);
            this.btn_CopyrightImageLandscape.TabIndex = 6;
            this.btn_CopyrightImageLandscape.Text = "Browse";
            this.btn_CopyrightImageLandscape.UseVisualStyleBackColor = true;
            this.btn_CopyrightImageLandscape.Click += new System.EventHandler(this.btn_CopyrightImageLandscape_Click);
            // 
            // ofd_CopyrightImageLandscape
            // 
            this.ofd_CopyrightImageLandscape.FileName = "D:\\Photo\\Copyright\\Copyright_Landscape.gif";
            // 
            // chk_UpdateCopyRightFileName
            // 
            this.chk_UpdateCopyRightFileName.AutoSize = true;
            this.chk_UpdateCopyRightFileName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chk_UpdateCopyRightFileName.Location = new System.Drawing.Point(12, 118);
            this.chk_UpdateCopyRightFileName.Name = "chk_UpdateCopyRightFileName";
            this.chk_UpdateCopyRightFileName.Size = new System.Drawing.Size(242, 17);
            this.chk_UpdateCopyRightFileName.TabIndex = 7;
            this.chk_UpdateCopyRightFileName.Text = "Load CataLook.xml with copyright image name";
            this.chk_UpdateCopyRightFileName.UseVisualStyleBackColor = true;
            // 
            // Copyright
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 210);
            this.Controls.Add(this.chk_UpdateCopyRightFileName);
            this.Controls.Add(this.btn_CopyrightImageLandscape);
            this.Controls.Add(this.tb_CopyrightImageLandscape);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Done);
            this.Controls.Add(this.btn_CopyrightImagePortrait);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_CopyrightImagePortrait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Copyright";
            this.Text = "Copyright";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Copyright()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Browse for Copyright file Portrait
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void btn_CopyrightImage_Click(object sender, System.EventArgs e)
        {
            // The dialog's result is not checked, so FileName is copied whichever button closed
            // the dialog. After a cancel it still holds the preset or previously chosen name.
            ofd_CopyrightFilePortrait.ShowDialog();
            tb_CopyrightImagePortrait.Text = ofd_CopyrightFilePortrait.FileName;
        }
        private void btn_CopyrightImageLandscape_Click(object sender, System.EventArgs e)
        {
            // Works like the portrait browse but uses its own dialog, so each orientation keeps
            // its own last chosen file.
            ofd_CopyrightImageLandscape.ShowDialog();
            tb_CopyrightImageLandscape.Text = ofd_CopyrightImageLandscape.FileName;
        }

        /// <summary>
        /// Done button event - if no copyright image is set, no copyright will be added
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void btn_Done_Click(object sender, System.EventArgs e)
        {
            // Only exact emptiness is tested, so a path made of spaces, or one pointing to a
            // missing file, counts as set.
            if (tb_CopyrightImagePortrait.Text == "" || tb_CopyrightImageLandscape.Text == "")
            {
                MessageBox.Show("No Copyright will be added");
                this.b_AddCopyright = false;
            }
            else
                this.b_AddCopyright = true;
            this.Close();
        }
        /// <summary>
        /// Flag if export copyright
        /// </summary>
        public bool DoCopyright
        {
            get { return this.b_AddCopyright; }
        }
    }
}//namespace
