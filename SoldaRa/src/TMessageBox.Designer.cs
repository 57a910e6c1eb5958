namespace SoldaRa
{
    partial class TMessageBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TMessageBox));
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Ok_OKCancel = new System.Windows.Forms.Button();
            this.btn_Cancel_OkCancel = new System.Windows.Forms.Button();
            this.btn_Yes_YesNo = new System.Windows.Forms.Button();
            this.btn_No_YesNo = new System.Windows.Forms.Button();
            this.pb_Icon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Message.Location = new System.Drawing.Point(49, 65);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(400, 71);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.Text = "Message";
            this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok.Location = new System.Drawing.Point(202, 139);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(100, 30);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Visible = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Ok_OKCancel
            // 
            this.btn_Ok_OKCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok_OKCancel.Location = new System.Drawing.Point(142, 139);
            this.btn_Ok_OKCancel.Name = "btn_Ok_OKCancel";
            this.btn_Ok_OKCancel.Size = new System.Drawing.Size(100, 30);
            this.btn_Ok_OKCancel.TabIndex = 2;
            this.btn_Ok_OKCancel.Text = "Ok";
            this.btn_Ok_OKCancel.UseVisualStyleBackColor = true;
            this.btn_Ok_OKCancel.Visible = false;
            this.btn_Ok_OKCancel.Click += new System.EventHandler(this.btn_Ok_OKCancel_Click);
            // 
            // btn_Cancel_OkCancel
            // 
            this.btn_Cancel_OkCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel_OkCancel.Location = new System.Drawing.Point(262, 139);
            this.btn_Cancel_OkCancel.Name = "btn_Cancel_OkCancel";
            this.btn_Cancel_OkCancel.Size = new System.Drawing.Size(100, 30);
            this.btn_Cancel_OkCancel.TabIndex = 3;
            this.btn_Cancel_OkCancel.Text = "Cancel";
            this.btn_Cancel_OkCancel.UseVisualStyleBackColor = true;
            this.btn_Cancel_OkCancel.Visible = false;
            this.btn_Cancel_OkCancel.Click += new System.EventHandler(this.btn_Cancel_OkCancel_Click);
            // 
            // btn_Yes_YesNo
            // 
            this.btn_Yes_YesNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Yes_YesNo.Location = new System.Drawing.Point(142, 139);
            this.btn_Yes_YesNo.Name = "btn_Yes_YesNo";
            this.btn_Yes_YesNo.Size = new System.Drawing.Size(100, 30);
            this.btn_Yes_YesNo.TabIndex = 4;
            this.btn_Yes_YesNo.Text = "Yes";
            this.btn_Yes_YesNo.UseVisualStyleBackColor = true;
            this.btn_Yes_YesNo.Visible = false;
            this.btn_Yes_YesNo.Click += new System.EventHandler(this.btn_Yes_YesNo_Click);
            // 
            // btn_No_YesNo
            // 
            this.btn_No_YesNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_No_YesNo.Location = new System.Drawing.Point(262, 139);
            this.btn_No_YesNo.Name = "btn_No_YesNo";
            this.btn_No_YesNo.Size = new System.Drawing.Size(100, 30);
            this.btn_No_YesNo.TabIndex = 5;
            this.btn_No_YesNo.Text = "No";
            this.btn_No_YesNo.UseVisualStyleBackColor = true;
            this.btn_No_YesNo.Visible = false;
            this.btn_No_YesNo.Click += new System.EventHandler(this.btn_No_YesNo_Click);
            // 
            // pb_Icon
            // 
            this.pb_Icon.Location = new System.Drawing.Point(222, 2);
            this.pb_Icon.Name = "pb_Icon";
            this.pb_Icon.Size = new System.Drawing.Size(60, 60);
            this.pb_Icon.TabIndex = 6;
            this.pb_Icon.TabStop = false;
            // 
            // TMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(494, 178);
            this.ControlBox = false;
            this.Controls.Add(this.btn_No_YesNo);
            this.Controls.Add(this.btn_Yes_YesNo);
            this.Controls.Add(this.btn_Cancel_OkCancel);
            this.Controls.Add(this.btn_Ok_OKCancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.pb_Icon);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TMessageBox";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Ok_OKCancel;
        private System.Windows.Forms.Button btn_Cancel_OkCancel;
        private System.Windows.Forms.Button btn_Yes_YesNo;
        private System.Windows.Forms.Button btn_No_YesNo;
        private System.Windows.Forms.PictureBox pb_Icon;
    }
}
