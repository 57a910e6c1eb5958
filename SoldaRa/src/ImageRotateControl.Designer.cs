namespace SoldaRa
{
    partial class ImageRotateControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageRotateControl));
            this.pnl_CCW = new System.Windows.Forms.Panel();
            this.lbl_CCW = new System.Windows.Forms.Label();
            this.lbl_4 = new System.Windows.Forms.Label();
            this.pnl_CW = new System.Windows.Forms.Panel();
            this.lbl_CW = new System.Windows.Forms.Label();
            this.lbl_6 = new System.Windows.Forms.Label();
            this.pnl_CCW.SuspendLayout();
            this.pnl_CW.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_CCW
            // 
            this.pnl_CCW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_CCW.Controls.Add(this.lbl_CCW);
            this.pnl_CCW.Controls.Add(this.lbl_4);
            this.pnl_CCW.ForeColor = System.Drawing.Color.Silver;
            this.pnl_CCW.Location = new System.Drawing.Point(12, 12);
            this.pnl_CCW.Name = "pnl_CCW";
            this.pnl_CCW.Size = new System.Drawing.Size(40, 40);
            this.pnl_CCW.TabIndex = 0;
            // 
            // lbl_CCW
            // 
            this.lbl_CCW.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CCW.Location = new System.Drawing.Point(-1, 25);
            this.lbl_CCW.Name = "lbl_CCW";
            this.lbl_CCW.Size = new System.Drawing.Size(40, 14);
            this.lbl_CCW.TabIndex = 0;
            this.lbl_CCW.Text = "CCW";
            this.lbl_CCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_4
            // 
            this.lbl_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_4.Location = new System.Drawing.Point(-1, -1);
            this.lbl_4.Name = "lbl_4";
            this.lbl_4.Size = new System.Drawing.Size(40, 39);
            this.lbl_4.TabIndex = 0;
            this.lbl_4.Text = "4";
            this.lbl_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_CW
            // 
            this.pnl_CW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_CW.Controls.Add(this.lbl_CW);
            this.pnl_CW.Controls.Add(this.lbl_6);
            this.pnl_CW.Location = new System.Drawing.Point(58, 12);
            this.pnl_CW.Name = "pnl_CW";
            this.pnl_CW.Size = new System.Drawing.Size(40, 40);
            this.pnl_CW.TabIndex = 1;
            // 
            // lbl_CW
            // 
            this.lbl_CW.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CW.Location = new System.Drawing.Point(-1, 25);
            this.lbl_CW.Name = "lbl_CW";
            this.lbl_CW.Size = new System.Drawing.Size(40, 14);
            this.lbl_CW.TabIndex = 2;
            this.lbl_CW.Text = "CW";
            this.lbl_CW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_6
            // 
            this.lbl_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_6.Location = new System.Drawing.Point(-1, -1);
            this.lbl_6.Name = "lbl_6";
            this.lbl_6.Size = new System.Drawing.Size(40, 39);
            this.lbl_6.TabIndex = 0;
            this.lbl_6.Text = "6";
            this.lbl_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ImageRotateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(111, 64);
            this.Controls.Add(this.pnl_CW);
            this.Controls.Add(this.pnl_CCW);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImageRotateControl";
            this.Text = "ImageRotateControl";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ImageRotateControl_KeyPress);
            this.pnl_CCW.ResumeLayout(false);
            this.pnl_CW.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_CCW;
        private System.Windows.Forms.Label lbl_CCW;
        private System.Windows.Forms.Label lbl_4;
        private System.Windows.Forms.Panel pnl_CW;
        private System.Windows.Forms.Label lbl_CW;
        private System.Windows.Forms.Label lbl_6;
    }
}
