namespace SoldaRa {
    partial class ThumbList {
        /// <summary> 
        /// Variable needed by the Windows UI Designer.
        /// </summary> 
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up all resources being used.
        /// </summary>
        /// <param name="disposing">true, if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.flp_Thumbs = new System.Windows.Forms.FlowLayoutPanel();
            this.bw_LoadThumbs = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // flp_Thumbs
            // 
            this.flp_Thumbs.AutoScroll = true;
            this.flp_Thumbs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Thumbs.Location = new System.Drawing.Point(0, 0);
            this.flp_Thumbs.Name = "flp_Thumbs";
            this.flp_Thumbs.Size = new System.Drawing.Size(407, 150);
            this.flp_Thumbs.TabIndex = 0;
            this.flp_Thumbs.WrapContents = false;
            this.flp_Thumbs.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_Thumbs_Scroll);
            this.flp_Thumbs.Paint += new System.Windows.Forms.PaintEventHandler(this.flp_Thumbs_Paint);
            // 
            // bw_LoadThumbs
            // 
            this.bw_LoadThumbs.WorkerReportsProgress = true;
            this.bw_LoadThumbs.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_LoadThumbs_DoWork);
            this.bw_LoadThumbs.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_LoadThumbs_RunWorkerCompleted);
            this.bw_LoadThumbs.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_LoadThumbs_ProgressChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flp_Thumbs);
            this.Name = "ThumbList";
            this.Size = new System.Drawing.Size(407, 150);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_Thumbs;
        private System.ComponentModel.BackgroundWorker bw_LoadThumbs;
        
    }
}
