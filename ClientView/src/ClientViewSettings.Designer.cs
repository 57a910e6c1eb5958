namespace ClientView
{
    partial class ClientViewSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gb_VirtualKeyboard;
        private System.Windows.Forms.CheckBox chk_UseVirtualKeyboard;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.GroupBox gb_CategoryFontSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nud_CategoryFontSize;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientViewSettings));
            this.gb_VirtualKeyboard = new System.Windows.Forms.GroupBox();
            this.chk_UseVirtualKeyboard = new System.Windows.Forms.CheckBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.gb_CategoryFontSize = new System.Windows.Forms.GroupBox();
            this.nud_CategoryFontSize = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_VirtualKeyboard.SuspendLayout();
            this.gb_CategoryFontSize.SuspendLayout();
            this.nud_CategoryFontSize.BeginInit();
            this.SuspendLayout();
            // 
            // gb_VirtualKeyboard
            // 
            this.gb_VirtualKeyboard.Controls.Add(this.chk_UseVirtualKeyboard);
            this.gb_VirtualKeyboard.ForeColor = System.Drawing.Color.Silver;
            this.gb_VirtualKeyboard.Location = new System.Drawing.Point(12, 12);
            this.gb_VirtualKeyboard.Name = "gb_VirtualKeyboard";
            this.gb_VirtualKeyboard.Size = new System.Drawing.Size(293, 49);
            this.gb_VirtualKeyboard.TabIndex = 0;
            this.gb_VirtualKeyboard.TabStop = false;
            this.gb_VirtualKeyboard.Text = "Keyboard";
            // 
            // chk_UseVirtualKeyboard
            // 
            this.chk_UseVirtualKeyboard.AutoSize = true;
            this.chk_UseVirtualKeyboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chk_UseVirtualKeyboard.Location = new System.Drawing.Point(7, 20);
            this.chk_UseVirtualKeyboard.Name = "chk_UseVirtualKeyboard";
            this.chk_UseVirtualKeyboard.Size = new System.Drawing.Size(201, 17);
            this.chk_UseVirtualKeyboard.TabIndex = 0;
            this.chk_UseVirtualKeyboard.Text = "Use virtual keyboard on this computer";
            this.chk_UseVirtualKeyboard.UseVisualStyleBackColor = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok.Location = new System.Drawing.Point(12, 122);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(293, 50);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // gb_CategoryFontSize
            // 
            this.gb_CategoryFontSize.Controls.Add(this.label1);
            this.gb_CategoryFontSize.Controls.Add(this.nud_CategoryFontSize);
            this.gb_CategoryFontSize.ForeColor = System.Drawing.Color.Silver;
            this.gb_CategoryFontSize.Location = new System.Drawing.Point(12, 67);
            this.gb_CategoryFontSize.Name = "gb_CategoryFontSize";
            this.gb_CategoryFontSize.Size = new System.Drawing.Size(293, 49);
            this.gb_CategoryFontSize.TabIndex = 2;
            this.gb_CategoryFontSize.TabStop = false;
            this.gb_CategoryFontSize.Text = "Category font size";
            // 
            // nud_CategoryFontSize
            // 
            this.nud_CategoryFontSize.DecimalPlaces = 2;
            this.nud_CategoryFontSize.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.nud_CategoryFontSize.Location = new System.Drawing.Point(7, 20);
            this.nud_CategoryFontSize.Name = "nud_CategoryFontSize";
            this.nud_CategoryFontSize.Size = new System.Drawing.Size(49, 20);
            this.nud_CategoryFontSize.TabIndex = 0;
            this.nud_CategoryFontSize.Value = new decimal(new int[] {
            825,
            0,
            0,
            131072});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Set font size for Category list (Browse groups)";
            // 
            // ClientViewSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(317, 189);
            this.ControlBox = false;
            this.Controls.Add(this.gb_CategoryFontSize);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.gb_VirtualKeyboard);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ClientViewSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.ClientViewSettings_Load);
            this.gb_VirtualKeyboard.ResumeLayout(false);
            this.gb_VirtualKeyboard.PerformLayout();
            this.gb_CategoryFontSize.ResumeLayout(false);
            this.gb_CategoryFontSize.PerformLayout();
            this.nud_CategoryFontSize.EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
