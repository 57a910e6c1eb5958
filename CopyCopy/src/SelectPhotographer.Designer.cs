namespace CopyCopy
{
    partial class SelectPhotographer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPhotographer));
            this.lb_Photographers = new System.Windows.Forms.ListBox();
            this.btn_Done = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_UploadMode = new System.Windows.Forms.GroupBox();
            this.btn_EditCategories = new System.Windows.Forms.Button();
            this.cb_CategoryAllInOne = new System.Windows.Forms.ComboBox();
            this.rb_CategoryByTime = new System.Windows.Forms.RadioButton();
            this.rb_CategoryAllInOne = new System.Windows.Forms.RadioButton();
            this.rb_CategoryNormal = new System.Windows.Forms.RadioButton();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_ScanForNewFiles = new System.Windows.Forms.CheckBox();
            this.chk_DeleteAfterCopy = new System.Windows.Forms.CheckBox();
            this.chk_IsMemoryCard = new System.Windows.Forms.CheckBox();
            this.btn_BrowseCopyFrom = new System.Windows.Forms.Button();
            this.tb_CopyFrom = new System.Windows.Forms.TextBox();
            this.fbd_CopyFrom = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_BrowseBackupPath = new System.Windows.Forms.Button();
            this.tb_Backup = new System.Windows.Forms.TextBox();
            this.chk_Backup = new System.Windows.Forms.CheckBox();
            this.fbd_Backup = new System.Windows.Forms.FolderBrowserDialog();
            this.chk_RenameFiles = new System.Windows.Forms.CheckBox();
            this.tb_FilePrefix = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_FileSeqNumber = new System.Windows.Forms.NumericUpDown();
            this.gb_UploadMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FileSeqNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_Photographers
            // 
            this.lb_Photographers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_Photographers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Photographers.ForeColor = System.Drawing.Color.Silver;
            this.lb_Photographers.FormattingEnabled = true;
            this.lb_Photographers.Location = new System.Drawing.Point(12, 25);
            this.lb_Photographers.Name = "lb_Photographers";
            this.lb_Photographers.Size = new System.Drawing.Size(431, 93);
            this.lb_Photographers.TabIndex = 0;
            // 
            // btn_Done
            // 
            this.btn_Done.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Done.ForeColor = System.Drawing.Color.Silver;
            this.btn_Done.Location = new System.Drawing.Point(368, 315);
            this.btn_Done.Name = "btn_Done";
            this.btn_Done.Size = new System.Drawing.Size(75, 65);
            this.btn_Done.TabIndex = 2;
            this.btn_Done.Text = "Done";
            this.btn_Done.UseVisualStyleBackColor = true;
            this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select the photographer and upload mode";
            // 
            // gb_UploadMode
            // 
            this.gb_UploadMode.Controls.Add(this.btn_EditCategories);
            this.gb_UploadMode.Controls.Add(this.cb_CategoryAllInOne);
            this.gb_UploadMode.Controls.Add(this.rb_CategoryByTime);
            this.gb_UploadMode.Controls.Add(this.rb_CategoryAllInOne);
            this.gb_UploadMode.Controls.Add(this.rb_CategoryNormal);
            this.gb_UploadMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_UploadMode.ForeColor = System.Drawing.Color.Silver;
            this.gb_UploadMode.Location = new System.Drawing.Point(12, 315);
            this.gb_UploadMode.Name = "gb_UploadMode";
            this.gb_UploadMode.Size = new System.Drawing.Size(347, 100);
            this.gb_UploadMode.TabIndex = 1;
            this.gb_UploadMode.TabStop = false;
            this.gb_UploadMode.Text = "Upload mode";
            // 
            // btn_EditCategories
            // 
            this.btn_EditCategories.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_EditCategories.Location = new System.Drawing.Point(245, 70);
            this.btn_EditCategories.Name = "btn_EditCategories";
            this.btn_EditCategories.Size = new System.Drawing.Size(96, 23);
            this.btn_EditCategories.TabIndex = 4;
            this.btn_EditCategories.Text = "Edit Categories";
            this.btn_EditCategories.UseVisualStyleBackColor = true;
            this.btn_EditCategories.Click += new System.EventHandler(this.btn_EditCategories_Click);
            // 
            // cb_CategoryAllInOne
            // 
            this.cb_CategoryAllInOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_CategoryAllInOne.FormattingEnabled = true;
            this.cb_CategoryAllInOne.Location = new System.Drawing.Point(148, 44);
            this.cb_CategoryAllInOne.Name = "cb_CategoryAllInOne";
            this.cb_CategoryAllInOne.Size = new System.Drawing.Size(193, 21);
            this.cb_CategoryAllInOne.TabIndex = 3;
            // 
            // rb_CategoryByTime
            // 
            this.rb_CategoryByTime.AutoSize = true;
            this.rb_CategoryByTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_CategoryByTime.Location = new System.Drawing.Point(7, 68);
            this.rb_CategoryByTime.Name = "rb_CategoryByTime";
            this.rb_CategoryByTime.Size = new System.Drawing.Size(110, 17);
            this.rb_CategoryByTime.TabIndex = 2;
            this.rb_CategoryByTime.TabStop = true;
            this.rb_CategoryByTime.Text = "Categorize by time";
            this.rb_CategoryByTime.UseVisualStyleBackColor = true;
            // 
            // rb_CategoryAllInOne
            // 
            this.rb_CategoryAllInOne.AutoSize = true;
            this.rb_CategoryAllInOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_CategoryAllInOne.Location = new System.Drawing.Point(7, 44);
            this.rb_CategoryAllInOne.Name = "rb_CategoryAllInOne";
            this.rb_CategoryAllInOne.Size = new System.Drawing.Size(133, 17);
            this.rb_CategoryAllInOne.TabIndex = 1;
            this.rb_CategoryAllInOne.TabStop = true;
            this.rb_CategoryAllInOne.Text = "All files to one category";
            this.rb_CategoryAllInOne.UseVisualStyleBackColor = true;
            // 
            // rb_CategoryNormal
            // 
            this.rb_CategoryNormal.AutoSize = true;
            this.rb_CategoryNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_CategoryNormal.Location = new System.Drawing.Point(7, 20);
            this.rb_CategoryNormal.Name = "rb_CategoryNormal";
            this.rb_CategoryNormal.Size = new System.Drawing.Size(141, 17);
            this.rb_CategoryNormal.TabIndex = 0;
            this.rb_CategoryNormal.TabStop = true;
            this.rb_CategoryNormal.Text = "Normal - Use Categorizer";
            this.rb_CategoryNormal.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.ForeColor = System.Drawing.Color.Silver;
            this.btn_Cancel.Location = new System.Drawing.Point(368, 386);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 29);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nud_FileSeqNumber);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tb_FilePrefix);
            this.groupBox1.Controls.Add(this.chk_RenameFiles);
            this.groupBox1.Controls.Add(this.chk_ScanForNewFiles);
            this.groupBox1.Controls.Add(this.chk_DeleteAfterCopy);
            this.groupBox1.Controls.Add(this.chk_IsMemoryCard);
            this.groupBox1.Controls.Add(this.btn_BrowseCopyFrom);
            this.groupBox1.Controls.Add(this.tb_CopyFrom);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(12, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(431, 102);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Copy from";
            // 
            // chk_ScanForNewFiles
            // 
            this.chk_ScanForNewFiles.AutoSize = true;
            this.chk_ScanForNewFiles.Location = new System.Drawing.Point(278, 46);
            this.chk_ScanForNewFiles.Name = "chk_ScanForNewFiles";
            this.chk_ScanForNewFiles.Size = new System.Drawing.Size(110, 17);
            this.chk_ScanForNewFiles.TabIndex = 4;
            this.chk_ScanForNewFiles.Text = "Scan for new files";
            this.chk_ScanForNewFiles.UseVisualStyleBackColor = true;
            // 
            // chk_DeleteAfterCopy
            // 
            this.chk_DeleteAfterCopy.AutoSize = true;
            this.chk_DeleteAfterCopy.Location = new System.Drawing.Point(113, 46);
            this.chk_DeleteAfterCopy.Name = "chk_DeleteAfterCopy";
            this.chk_DeleteAfterCopy.Size = new System.Drawing.Size(159, 17);
            this.chk_DeleteAfterCopy.TabIndex = 3;
            this.chk_DeleteAfterCopy.Text = "Delete original file after copy";
            this.chk_DeleteAfterCopy.UseVisualStyleBackColor = true;
            // 
            // chk_IsMemoryCard
            // 
            this.chk_IsMemoryCard.AutoSize = true;
            this.chk_IsMemoryCard.Location = new System.Drawing.Point(10, 46);
            this.chk_IsMemoryCard.Name = "chk_IsMemoryCard";
            this.chk_IsMemoryCard.Size = new System.Drawing.Size(97, 17);
            this.chk_IsMemoryCard.TabIndex = 2;
            this.chk_IsMemoryCard.Text = "Is memory card";
            this.chk_IsMemoryCard.UseVisualStyleBackColor = true;
            // 
            // btn_BrowseCopyFrom
            // 
            this.btn_BrowseCopyFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowseCopyFrom.Location = new System.Drawing.Point(356, 18);
            this.btn_BrowseCopyFrom.Name = "btn_BrowseCopyFrom";
            this.btn_BrowseCopyFrom.Size = new System.Drawing.Size(69, 23);
            this.btn_BrowseCopyFrom.TabIndex = 1;
            this.btn_BrowseCopyFrom.Text = "Browse";
            this.btn_BrowseCopyFrom.UseVisualStyleBackColor = true;
            this.btn_BrowseCopyFrom.Click += new System.EventHandler(this.btn_BrowseCopyFrom_Click);
            // 
            // tb_CopyFrom
            // 
            this.tb_CopyFrom.Location = new System.Drawing.Point(10, 20);
            this.tb_CopyFrom.Name = "tb_CopyFrom";
            this.tb_CopyFrom.Size = new System.Drawing.Size(340, 20);
            this.tb_CopyFrom.TabIndex = 0;
            // 
            // fbd_CopyFrom
            // 
            this.fbd_CopyFrom.Description = "Select location to copy from";
            this.fbd_CopyFrom.ShowNewFolderButton = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_BrowseBackupPath);
            this.groupBox2.Controls.Add(this.tb_Backup);
            this.groupBox2.Controls.Add(this.chk_Backup);
            this.groupBox2.ForeColor = System.Drawing.Color.Silver;
            this.groupBox2.Location = new System.Drawing.Point(12, 232);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(431, 77);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Backup";
            // 
            // btn_BrowseBackupPath
            // 
            this.btn_BrowseBackupPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowseBackupPath.Location = new System.Drawing.Point(356, 41);
            this.btn_BrowseBackupPath.Name = "btn_BrowseBackupPath";
            this.btn_BrowseBackupPath.Size = new System.Drawing.Size(69, 23);
            this.btn_BrowseBackupPath.TabIndex = 2;
            this.btn_BrowseBackupPath.Text = "Browse";
            this.btn_BrowseBackupPath.UseVisualStyleBackColor = true;
            this.btn_BrowseBackupPath.Click += new System.EventHandler(this.btn_BrowseBackupPath_Click);
            // 
            // tb_Backup
            // 
            this.tb_Backup.Location = new System.Drawing.Point(10, 43);
            this.tb_Backup.Name = "tb_Backup";
            this.tb_Backup.Size = new System.Drawing.Size(340, 20);
            this.tb_Backup.TabIndex = 1;
            // 
            // chk_Backup
            // 
            this.chk_Backup.AutoSize = true;
            this.chk_Backup.Location = new System.Drawing.Point(10, 20);
            this.chk_Backup.Name = "chk_Backup";
            this.chk_Backup.Size = new System.Drawing.Size(118, 17);
            this.chk_Backup.TabIndex = 0;
            this.chk_Backup.Text = "Save backup of file";
            this.chk_Backup.UseVisualStyleBackColor = true;
            this.chk_Backup.CheckedChanged += new System.EventHandler(this.chk_Backup_CheckedChanged);
            // 
            // fbd_Backup
            // 
            this.fbd_Backup.Description = "Select location to backup to";
            // 
            // chk_RenameFiles
            // 
            this.chk_RenameFiles.AutoSize = true;
            this.chk_RenameFiles.Location = new System.Drawing.Point(10, 70);
            this.chk_RenameFiles.Name = "chk_RenameFiles";
            this.chk_RenameFiles.Size = new System.Drawing.Size(122, 17);
            this.chk_RenameFiles.TabIndex = 5;
            this.chk_RenameFiles.Text = "Rename copied files";
            this.chk_RenameFiles.UseVisualStyleBackColor = true;
            this.chk_RenameFiles.CheckedChanged += new System.EventHandler(this.chk_RenameFiles_CheckedChanged);
            // 
            // tb_FilePrefix
            // 
            this.tb_FilePrefix.Location = new System.Drawing.Point(174, 65);
            this.tb_FilePrefix.Name = "tb_FilePrefix";
            this.tb_FilePrefix.Size = new System.Drawing.Size(48, 20);
            this.tb_FilePrefix.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Prefix";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(233, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Start seq #";
            // 
            // nud_FileSeqNumber
            // 
            this.nud_FileSeqNumber.Location = new System.Drawing.Point(298, 67);
            this.nud_FileSeqNumber.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nud_FileSeqNumber.Name = "nud_FileSeqNumber";
            this.nud_FileSeqNumber.Size = new System.Drawing.Size(80, 20);
            this.nud_FileSeqNumber.TabIndex = 10;
            // 
            // SelectPhotographer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(455, 428);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.gb_UploadMode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Done);
            this.Controls.Add(this.lb_Photographers);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectPhotographer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectPhotographer";
            this.Load += new System.EventHandler(this.SelectPhotographer_Load);
            this.Shown += new System.EventHandler(this.SelectPhotographer_Shown);
            this.gb_UploadMode.ResumeLayout(false);
            this.gb_UploadMode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FileSeqNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Done;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListBox lb_Photographers;
        private System.Windows.Forms.GroupBox gb_UploadMode;
        private System.Windows.Forms.ComboBox cb_CategoryAllInOne;
        private System.Windows.Forms.RadioButton rb_CategoryByTime;
        private System.Windows.Forms.RadioButton rb_CategoryAllInOne;
        private System.Windows.Forms.RadioButton rb_CategoryNormal;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_EditCategories;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_BrowseCopyFrom;
        private System.Windows.Forms.TextBox tb_CopyFrom;
        private System.Windows.Forms.FolderBrowserDialog fbd_CopyFrom;
        private System.Windows.Forms.CheckBox chk_DeleteAfterCopy;
        private System.Windows.Forms.CheckBox chk_IsMemoryCard;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_BrowseBackupPath;
        private System.Windows.Forms.TextBox tb_Backup;
        private System.Windows.Forms.CheckBox chk_Backup;
        private System.Windows.Forms.FolderBrowserDialog fbd_Backup;
        private System.Windows.Forms.CheckBox chk_ScanForNewFiles;
        private System.Windows.Forms.CheckBox chk_RenameFiles;
        private System.Windows.Forms.NumericUpDown nud_FileSeqNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_FilePrefix;
    }
}
