namespace CopyCopy
{
    partial class CopyDetails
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
            this.gb_CopyDetails = new System.Windows.Forms.GroupBox();
            this.dgv_CopyDetails = new System.Windows.Forms.DataGridView();
            this.gb_CopyDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CopyDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_CopyDetails
            // 
            this.gb_CopyDetails.Controls.Add(this.dgv_CopyDetails);
            this.gb_CopyDetails.Location = new System.Drawing.Point(12, 12);
            this.gb_CopyDetails.Name = "gb_CopyDetails";
            this.gb_CopyDetails.Size = new System.Drawing.Size(976, 410);
            this.gb_CopyDetails.TabIndex = 0;
            this.gb_CopyDetails.TabStop = false;
            this.gb_CopyDetails.Text = "Full copy details";
            // 
            // dgv_CopyDetails
            // 
            this.dgv_CopyDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_CopyDetails.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_CopyDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_CopyDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_CopyDetails.Location = new System.Drawing.Point(3, 16);
            this.dgv_CopyDetails.Name = "dgv_CopyDetails";
            this.dgv_CopyDetails.Size = new System.Drawing.Size(970, 391);
            this.dgv_CopyDetails.TabIndex = 0;
            // 
            // CopyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 434);
            this.Controls.Add(this.gb_CopyDetails);
            this.Name = "CopyDetails";
            this.Text = "Copy details";
            this.gb_CopyDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CopyDetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_CopyDetails;
        private System.Windows.Forms.DataGridView dgv_CopyDetails;



    }
}
