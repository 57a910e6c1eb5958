namespace ClientView
{
    partial class ImageOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageOptions));
            this.gb_Options = new System.Windows.Forms.GroupBox();
            this.dgv_Options = new System.Windows.Forms.DataGridView();
            this.btn_Done = new System.Windows.Forms.Button();
            this.gb_Options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Options)).BeginInit();
            this.SuspendLayout();
            //
            // gb_Options
            //
            this.gb_Options.Controls.Add(this.dgv_Options);
            this.gb_Options.Location = new System.Drawing.Point(12, 12);
            this.gb_Options.Name = "gb_Options";
            this.gb_Options.Size = new System.Drawing.Size(902, 254);
            this.gb_Options.TabIndex = 0;
            this.gb_Options.TabStop = false;
            this.gb_Options.Text = "ImageOptions";
            //
            // dgv_Options
            //
            this.dgv_Options.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Options.Location = new System.Drawing.Point(6, 19);
            this.dgv_Options.Name = "dgv_Options";
            this.dgv_Options.Size = new System.Drawing.Size(890, 229);
            this.dgv_Options.TabIndex = 0;
            //
            // btn_Done
            //
            this.btn_Done.Location = new System.Drawing.Point(839, 272);
            this.btn_Done.Name = "btn_Done";
            this.btn_Done.Size = new System.Drawing.Size(75, 23);
            this.btn_Done.TabIndex = 1;
            this.btn_Done.Text = "Done";
            this.btn_Done.UseVisualStyleBackColor = true;
            this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
            //
            // ImageOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 307);
            this.Controls.Add(this.btn_Done);
            this.Controls.Add(this.gb_Options);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImageOptions";
            this.Text = "ImageOptions";
            this.gb_Options.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Options)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Options;
        private System.Windows.Forms.DataGridView dgv_Options;
        private System.Windows.Forms.Button btn_Done;
    }
}
