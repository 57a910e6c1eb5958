namespace DataBaseServerLibrary
{
    partial class CommonSettings
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gb_Project = new System.Windows.Forms.GroupBox();
            this.tb_BaseDirectory = new System.Windows.Forms.TextBox();
            this.btn_BrowseBaseDirectory = new System.Windows.Forms.Button();
            this.gb_Copying = new System.Windows.Forms.GroupBox();
            this.lbl_CopyFrom = new System.Windows.Forms.Label();
            this.tb_CopyFrom = new System.Windows.Forms.TextBox();
            this.btn_BrowseCopyFrom = new System.Windows.Forms.Button();
            this.chk_MakeBackup = new System.Windows.Forms.CheckBox();
            this.tb_BackupTo = new System.Windows.Forms.TextBox();
            this.btn_BrowseBackupTo = new System.Windows.Forms.Button();
            this.chk_DeleteAfterCopy = new System.Windows.Forms.CheckBox();
            this.chk_IsMemoryCard = new System.Windows.Forms.CheckBox();
            this.lbl_Photographers = new System.Windows.Forms.Label();
            this.tb_AddPhotographer = new System.Windows.Forms.TextBox();
            this.btn_AddPhotographer = new System.Windows.Forms.Button();
            this.lb_Photographers = new System.Windows.Forms.ListBox();
            this.btn_RemovePhotographer = new System.Windows.Forms.Button();
            this.lbl_FileTypes = new System.Windows.Forms.Label();
            this.tb_FileTypeAdd = new System.Windows.Forms.TextBox();
            this.btn_FileTypeAdd = new System.Windows.Forms.Button();
            this.lb_FileTypes = new System.Windows.Forms.ListBox();
            this.btn_FileTypeRemove = new System.Windows.Forms.Button();
            this.gb_Images = new System.Windows.Forms.GroupBox();
            this.lbl_PreviewSize = new System.Windows.Forms.Label();
            this.tb_ProductImageWidth = new System.Windows.Forms.TextBox();
            this.tb_ProductImageHeight = new System.Windows.Forms.TextBox();
            this.chk_ProductImageRotate = new System.Windows.Forms.CheckBox();
            this.lbl_ThumbSize = new System.Windows.Forms.Label();
            this.tb_ThumbImageWidth = new System.Windows.Forms.TextBox();
            this.tb_ThumbImageHeight = new System.Windows.Forms.TextBox();
            this.chk_ThumbRotateImage = new System.Windows.Forms.CheckBox();
            this.lbl_JpegQuality = new System.Windows.Forms.Label();
            this.nud_JpegQuality = new System.Windows.Forms.NumericUpDown();
            this.chk_InstantPreview = new System.Windows.Forms.CheckBox();
            this.tb_InstantPreviewInterval = new System.Windows.Forms.TextBox();
            this.lbl_ReferenceDateTime = new System.Windows.Forms.Label();
            this.dtp_ReferenceDateTime = new System.Windows.Forms.DateTimePicker();
            this.gb_ClientView = new System.Windows.Forms.GroupBox();
            this.btn_CustomText = new System.Windows.Forms.Button();
            this.lbl_ClientViewPassword = new System.Windows.Forms.Label();
            this.tb_ClientViewPassword = new System.Windows.Forms.TextBox();
            this.chk_ClientViewSearch = new System.Windows.Forms.CheckBox();
            this.chk_TaxUsStyle = new System.Windows.Forms.CheckBox();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_Project.SuspendLayout();
            this.gb_Copying.SuspendLayout();
            this.gb_Images.SuspendLayout();
            this.gb_ClientView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_JpegQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Project
            // 
            this.gb_Project.Controls.Add(this.tb_BaseDirectory);
            this.gb_Project.Controls.Add(this.btn_BrowseBaseDirectory);
            this.gb_Project.ForeColor = System.Drawing.Color.Silver;
            this.gb_Project.Location = new System.Drawing.Point(12, 12);
            this.gb_Project.Name = "gb_Project";
            this.gb_Project.Size = new System.Drawing.Size(616, 50);
            this.gb_Project.TabIndex = 0;
            this.gb_Project.TabStop = false;
            this.gb_Project.Text = "Project folder";
            // 
            // tb_BaseDirectory
            // 
            this.tb_BaseDirectory.Location = new System.Drawing.Point(8, 19);
            this.tb_BaseDirectory.Name = "tb_BaseDirectory";
            this.tb_BaseDirectory.Size = new System.Drawing.Size(560, 20);
            this.tb_BaseDirectory.TabIndex = 0;
            // 
            // btn_BrowseBaseDirectory
            // 
            this.btn_BrowseBaseDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowseBaseDirectory.Location = new System.Drawing.Point(574, 17);
            this.btn_BrowseBaseDirectory.Name = "btn_BrowseBaseDirectory";
            this.btn_BrowseBaseDirectory.Size = new System.Drawing.Size(34, 23);
            this.btn_BrowseBaseDirectory.TabIndex = 1;
            this.btn_BrowseBaseDirectory.Text = "...";
            this.btn_BrowseBaseDirectory.UseVisualStyleBackColor = true;
            this.btn_BrowseBaseDirectory.Click += new System.EventHandler(this.btn_BrowseBaseDirectory_Click);
            // 
            // gb_Copying
            // 
            this.gb_Copying.Controls.Add(this.lbl_CopyFrom);
            this.gb_Copying.Controls.Add(this.tb_CopyFrom);
            this.gb_Copying.Controls.Add(this.btn_BrowseCopyFrom);
            this.gb_Copying.Controls.Add(this.chk_MakeBackup);
            this.gb_Copying.Controls.Add(this.tb_BackupTo);
            this.gb_Copying.Controls.Add(this.btn_BrowseBackupTo);
            this.gb_Copying.Controls.Add(this.chk_DeleteAfterCopy);
            this.gb_Copying.Controls.Add(this.chk_IsMemoryCard);
            this.gb_Copying.Controls.Add(this.lbl_Photographers);
            this.gb_Copying.Controls.Add(this.tb_AddPhotographer);
            this.gb_Copying.Controls.Add(this.btn_AddPhotographer);
            this.gb_Copying.Controls.Add(this.lb_Photographers);
            this.gb_Copying.Controls.Add(this.btn_RemovePhotographer);
            this.gb_Copying.Controls.Add(this.lbl_FileTypes);
            this.gb_Copying.Controls.Add(this.tb_FileTypeAdd);
            this.gb_Copying.Controls.Add(this.btn_FileTypeAdd);
            this.gb_Copying.Controls.Add(this.lb_FileTypes);
            this.gb_Copying.Controls.Add(this.btn_FileTypeRemove);
            this.gb_Copying.ForeColor = System.Drawing.Color.Silver;
            this.gb_Copying.Location = new System.Drawing.Point(12, 70);
            this.gb_Copying.Name = "gb_Copying";
            this.gb_Copying.Size = new System.Drawing.Size(300, 332);
            this.gb_Copying.TabIndex = 1;
            this.gb_Copying.TabStop = false;
            this.gb_Copying.Text = "Copying photos";
            // 
            // lbl_CopyFrom
            // 
            this.lbl_CopyFrom.AutoSize = true;
            this.lbl_CopyFrom.Location = new System.Drawing.Point(6, 22);
            this.lbl_CopyFrom.Name = "lbl_CopyFrom";
            this.lbl_CopyFrom.Size = new System.Drawing.Size(68, 13);
            this.lbl_CopyFrom.TabIndex = 0;
            this.lbl_CopyFrom.Text = "Copy from";
            // 
            // tb_CopyFrom
            // 
            this.tb_CopyFrom.Location = new System.Drawing.Point(80, 19);
            this.tb_CopyFrom.Name = "tb_CopyFrom";
            this.tb_CopyFrom.Size = new System.Drawing.Size(174, 20);
            this.tb_CopyFrom.TabIndex = 1;
            // 
            // btn_BrowseCopyFrom
            // 
            this.btn_BrowseCopyFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowseCopyFrom.Location = new System.Drawing.Point(260, 17);
            this.btn_BrowseCopyFrom.Name = "btn_BrowseCopyFrom";
            this.btn_BrowseCopyFrom.Size = new System.Drawing.Size(34, 23);
            this.btn_BrowseCopyFrom.TabIndex = 2;
            this.btn_BrowseCopyFrom.Text = "...";
            this.btn_BrowseCopyFrom.UseVisualStyleBackColor = true;
            this.btn_BrowseCopyFrom.Click += new System.EventHandler(this.btn_BrowseCopyFrom_Click);
            // 
            // chk_MakeBackup
            // 
            this.chk_MakeBackup.AutoSize = true;
            this.chk_MakeBackup.Location = new System.Drawing.Point(8, 47);
            this.chk_MakeBackup.Name = "chk_MakeBackup";
            this.chk_MakeBackup.Size = new System.Drawing.Size(72, 17);
            this.chk_MakeBackup.TabIndex = 3;
            this.chk_MakeBackup.Text = "Backup to";
            this.chk_MakeBackup.UseVisualStyleBackColor = true;
            this.chk_MakeBackup.CheckedChanged += new System.EventHandler(this.chk_MakeBackup_CheckedChanged);
            // 
            // tb_BackupTo
            // 
            this.tb_BackupTo.Location = new System.Drawing.Point(80, 45);
            this.tb_BackupTo.Name = "tb_BackupTo";
            this.tb_BackupTo.Size = new System.Drawing.Size(174, 20);
            this.tb_BackupTo.TabIndex = 4;
            this.tb_BackupTo.Enabled = false;
            // 
            // btn_BrowseBackupTo
            // 
            this.btn_BrowseBackupTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowseBackupTo.Location = new System.Drawing.Point(260, 43);
            this.btn_BrowseBackupTo.Name = "btn_BrowseBackupTo";
            this.btn_BrowseBackupTo.Size = new System.Drawing.Size(34, 23);
            this.btn_BrowseBackupTo.TabIndex = 5;
            this.btn_BrowseBackupTo.Text = "...";
            this.btn_BrowseBackupTo.UseVisualStyleBackColor = true;
            this.btn_BrowseBackupTo.Enabled = false;
            this.btn_BrowseBackupTo.Click += new System.EventHandler(this.btn_BrowseBackupTo_Click);
            // 
            // chk_DeleteAfterCopy
            // 
            this.chk_DeleteAfterCopy.AutoSize = true;
            this.chk_DeleteAfterCopy.Location = new System.Drawing.Point(8, 73);
            this.chk_DeleteAfterCopy.Name = "chk_DeleteAfterCopy";
            this.chk_DeleteAfterCopy.Size = new System.Drawing.Size(120, 17);
            this.chk_DeleteAfterCopy.TabIndex = 6;
            this.chk_DeleteAfterCopy.Text = "Delete after copy";
            this.chk_DeleteAfterCopy.UseVisualStyleBackColor = true;
            // 
            // chk_IsMemoryCard
            // 
            this.chk_IsMemoryCard.AutoSize = true;
            this.chk_IsMemoryCard.Location = new System.Drawing.Point(150, 73);
            this.chk_IsMemoryCard.Name = "chk_IsMemoryCard";
            this.chk_IsMemoryCard.Size = new System.Drawing.Size(120, 17);
            this.chk_IsMemoryCard.TabIndex = 7;
            this.chk_IsMemoryCard.Text = "Memory card";
            this.chk_IsMemoryCard.UseVisualStyleBackColor = true;
            // 
            // lbl_Photographers
            // 
            this.lbl_Photographers.AutoSize = true;
            this.lbl_Photographers.Location = new System.Drawing.Point(6, 100);
            this.lbl_Photographers.Name = "lbl_Photographers";
            this.lbl_Photographers.Size = new System.Drawing.Size(120, 13);
            this.lbl_Photographers.TabIndex = 8;
            this.lbl_Photographers.Text = "Photographers";
            // 
            // tb_AddPhotographer
            // 
            this.tb_AddPhotographer.Location = new System.Drawing.Point(8, 116);
            this.tb_AddPhotographer.Name = "tb_AddPhotographer";
            this.tb_AddPhotographer.Size = new System.Drawing.Size(200, 20);
            this.tb_AddPhotographer.TabIndex = 9;
            // 
            // btn_AddPhotographer
            // 
            this.btn_AddPhotographer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddPhotographer.Location = new System.Drawing.Point(214, 114);
            this.btn_AddPhotographer.Name = "btn_AddPhotographer";
            this.btn_AddPhotographer.Size = new System.Drawing.Size(80, 23);
            this.btn_AddPhotographer.TabIndex = 10;
            this.btn_AddPhotographer.Text = "Add";
            this.btn_AddPhotographer.UseVisualStyleBackColor = true;
            this.btn_AddPhotographer.Click += new System.EventHandler(this.btn_AddPhotographer_Click);
            // 
            // lb_Photographers
            // 
            this.lb_Photographers.Location = new System.Drawing.Point(8, 142);
            this.lb_Photographers.Name = "lb_Photographers";
            this.lb_Photographers.Size = new System.Drawing.Size(200, 69);
            this.lb_Photographers.TabIndex = 11;
            // 
            // btn_RemovePhotographer
            // 
            this.btn_RemovePhotographer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemovePhotographer.Location = new System.Drawing.Point(214, 142);
            this.btn_RemovePhotographer.Name = "btn_RemovePhotographer";
            this.btn_RemovePhotographer.Size = new System.Drawing.Size(80, 23);
            this.btn_RemovePhotographer.TabIndex = 12;
            this.btn_RemovePhotographer.Text = "Remove";
            this.btn_RemovePhotographer.UseVisualStyleBackColor = true;
            this.btn_RemovePhotographer.Click += new System.EventHandler(this.btn_RemovePhotographer_Click);
            // 
            // lbl_FileTypes
            // 
            this.lbl_FileTypes.AutoSize = true;
            this.lbl_FileTypes.Location = new System.Drawing.Point(6, 220);
            this.lbl_FileTypes.Name = "lbl_FileTypes";
            this.lbl_FileTypes.Size = new System.Drawing.Size(120, 13);
            this.lbl_FileTypes.TabIndex = 13;
            this.lbl_FileTypes.Text = "File types";
            // 
            // tb_FileTypeAdd
            // 
            this.tb_FileTypeAdd.Location = new System.Drawing.Point(8, 236);
            this.tb_FileTypeAdd.Name = "tb_FileTypeAdd";
            this.tb_FileTypeAdd.Size = new System.Drawing.Size(200, 20);
            this.tb_FileTypeAdd.TabIndex = 14;
            // 
            // btn_FileTypeAdd
            // 
            this.btn_FileTypeAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FileTypeAdd.Location = new System.Drawing.Point(214, 234);
            this.btn_FileTypeAdd.Name = "btn_FileTypeAdd";
            this.btn_FileTypeAdd.Size = new System.Drawing.Size(80, 23);
            this.btn_FileTypeAdd.TabIndex = 15;
            this.btn_FileTypeAdd.Text = "Add";
            this.btn_FileTypeAdd.UseVisualStyleBackColor = true;
            this.btn_FileTypeAdd.Click += new System.EventHandler(this.btn_FileTypeAdd_Click);
            // 
            // lb_FileTypes
            // 
            this.lb_FileTypes.Location = new System.Drawing.Point(8, 262);
            this.lb_FileTypes.Name = "lb_FileTypes";
            this.lb_FileTypes.Size = new System.Drawing.Size(200, 56);
            this.lb_FileTypes.TabIndex = 16;
            // 
            // btn_FileTypeRemove
            // 
            this.btn_FileTypeRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FileTypeRemove.Location = new System.Drawing.Point(214, 262);
            this.btn_FileTypeRemove.Name = "btn_FileTypeRemove";
            this.btn_FileTypeRemove.Size = new System.Drawing.Size(80, 23);
            this.btn_FileTypeRemove.TabIndex = 17;
            this.btn_FileTypeRemove.Text = "Remove";
            this.btn_FileTypeRemove.UseVisualStyleBackColor = true;
            this.btn_FileTypeRemove.Click += new System.EventHandler(this.btn_FileTypeRemove_Click);
            // 
            // gb_Images
            // 
            this.gb_Images.Controls.Add(this.lbl_PreviewSize);
            this.gb_Images.Controls.Add(this.tb_ProductImageWidth);
            this.gb_Images.Controls.Add(this.tb_ProductImageHeight);
            this.gb_Images.Controls.Add(this.chk_ProductImageRotate);
            this.gb_Images.Controls.Add(this.lbl_ThumbSize);
            this.gb_Images.Controls.Add(this.tb_ThumbImageWidth);
            this.gb_Images.Controls.Add(this.tb_ThumbImageHeight);
            this.gb_Images.Controls.Add(this.chk_ThumbRotateImage);
            this.gb_Images.Controls.Add(this.lbl_JpegQuality);
            this.gb_Images.Controls.Add(this.nud_JpegQuality);
            this.gb_Images.Controls.Add(this.chk_InstantPreview);
            this.gb_Images.Controls.Add(this.tb_InstantPreviewInterval);
            this.gb_Images.Controls.Add(this.lbl_ReferenceDateTime);
            this.gb_Images.Controls.Add(this.dtp_ReferenceDateTime);
            this.gb_Images.ForeColor = System.Drawing.Color.Silver;
            this.gb_Images.Location = new System.Drawing.Point(328, 70);
            this.gb_Images.Name = "gb_Images";
            this.gb_Images.Size = new System.Drawing.Size(300, 210);
            this.gb_Images.TabIndex = 2;
            this.gb_Images.TabStop = false;
            this.gb_Images.Text = "Images";
            // 
            // lbl_PreviewSize
            // 
            this.lbl_PreviewSize.AutoSize = true;
            this.lbl_PreviewSize.Location = new System.Drawing.Point(6, 22);
            this.lbl_PreviewSize.Name = "lbl_PreviewSize";
            this.lbl_PreviewSize.Size = new System.Drawing.Size(138, 13);
            this.lbl_PreviewSize.TabIndex = 0;
            this.lbl_PreviewSize.Text = "Preview width x height";
            // 
            // tb_ProductImageWidth
            // 
            this.tb_ProductImageWidth.Location = new System.Drawing.Point(150, 19);
            this.tb_ProductImageWidth.Name = "tb_ProductImageWidth";
            this.tb_ProductImageWidth.Size = new System.Drawing.Size(60, 20);
            this.tb_ProductImageWidth.TabIndex = 1;
            // 
            // tb_ProductImageHeight
            // 
            this.tb_ProductImageHeight.Location = new System.Drawing.Point(220, 19);
            this.tb_ProductImageHeight.Name = "tb_ProductImageHeight";
            this.tb_ProductImageHeight.Size = new System.Drawing.Size(60, 20);
            this.tb_ProductImageHeight.TabIndex = 2;
            // 
            // chk_ProductImageRotate
            // 
            this.chk_ProductImageRotate.AutoSize = true;
            this.chk_ProductImageRotate.Location = new System.Drawing.Point(8, 46);
            this.chk_ProductImageRotate.Name = "chk_ProductImageRotate";
            this.chk_ProductImageRotate.Size = new System.Drawing.Size(200, 17);
            this.chk_ProductImageRotate.TabIndex = 3;
            this.chk_ProductImageRotate.Text = "Rotate previews";
            this.chk_ProductImageRotate.UseVisualStyleBackColor = true;
            // 
            // lbl_ThumbSize
            // 
            this.lbl_ThumbSize.AutoSize = true;
            this.lbl_ThumbSize.Location = new System.Drawing.Point(6, 74);
            this.lbl_ThumbSize.Name = "lbl_ThumbSize";
            this.lbl_ThumbSize.Size = new System.Drawing.Size(138, 13);
            this.lbl_ThumbSize.TabIndex = 4;
            this.lbl_ThumbSize.Text = "Thumbnail width x height";
            // 
            // tb_ThumbImageWidth
            // 
            this.tb_ThumbImageWidth.Location = new System.Drawing.Point(150, 71);
            this.tb_ThumbImageWidth.Name = "tb_ThumbImageWidth";
            this.tb_ThumbImageWidth.Size = new System.Drawing.Size(60, 20);
            this.tb_ThumbImageWidth.TabIndex = 5;
            // 
            // tb_ThumbImageHeight
            // 
            this.tb_ThumbImageHeight.Location = new System.Drawing.Point(220, 71);
            this.tb_ThumbImageHeight.Name = "tb_ThumbImageHeight";
            this.tb_ThumbImageHeight.Size = new System.Drawing.Size(60, 20);
            this.tb_ThumbImageHeight.TabIndex = 6;
            // 
            // chk_ThumbRotateImage
            // 
            this.chk_ThumbRotateImage.AutoSize = true;
            this.chk_ThumbRotateImage.Location = new System.Drawing.Point(8, 98);
            this.chk_ThumbRotateImage.Name = "chk_ThumbRotateImage";
            this.chk_ThumbRotateImage.Size = new System.Drawing.Size(200, 17);
            this.chk_ThumbRotateImage.TabIndex = 7;
            this.chk_ThumbRotateImage.Text = "Rotate thumbnails";
            this.chk_ThumbRotateImage.UseVisualStyleBackColor = true;
            // 
            // lbl_JpegQuality
            // 
            this.lbl_JpegQuality.AutoSize = true;
            this.lbl_JpegQuality.Location = new System.Drawing.Point(6, 126);
            this.lbl_JpegQuality.Name = "lbl_JpegQuality";
            this.lbl_JpegQuality.Size = new System.Drawing.Size(138, 13);
            this.lbl_JpegQuality.TabIndex = 8;
            this.lbl_JpegQuality.Text = "JPEG quality";
            // 
            // nud_JpegQuality
            // 
            this.nud_JpegQuality.Location = new System.Drawing.Point(150, 124);
            this.nud_JpegQuality.Name = "nud_JpegQuality";
            this.nud_JpegQuality.Size = new System.Drawing.Size(60, 20);
            this.nud_JpegQuality.TabIndex = 9;
            this.nud_JpegQuality.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nud_JpegQuality.Value = new decimal(new int[] {85, 0, 0, 0});
            // 
            // chk_InstantPreview
            // 
            this.chk_InstantPreview.AutoSize = true;
            this.chk_InstantPreview.Location = new System.Drawing.Point(8, 152);
            this.chk_InstantPreview.Name = "chk_InstantPreview";
            this.chk_InstantPreview.Size = new System.Drawing.Size(140, 17);
            this.chk_InstantPreview.TabIndex = 10;
            this.chk_InstantPreview.Text = "Instant preview, minutes";
            this.chk_InstantPreview.UseVisualStyleBackColor = true;
            // 
            // tb_InstantPreviewInterval
            // 
            this.tb_InstantPreviewInterval.Location = new System.Drawing.Point(150, 150);
            this.tb_InstantPreviewInterval.Name = "tb_InstantPreviewInterval";
            this.tb_InstantPreviewInterval.Size = new System.Drawing.Size(60, 20);
            this.tb_InstantPreviewInterval.TabIndex = 11;
            // 
            // lbl_ReferenceDateTime
            // 
            this.lbl_ReferenceDateTime.AutoSize = true;
            this.lbl_ReferenceDateTime.Location = new System.Drawing.Point(6, 181);
            this.lbl_ReferenceDateTime.Name = "lbl_ReferenceDateTime";
            this.lbl_ReferenceDateTime.Size = new System.Drawing.Size(138, 13);
            this.lbl_ReferenceDateTime.TabIndex = 12;
            this.lbl_ReferenceDateTime.Text = "Reference time";
            // 
            // dtp_ReferenceDateTime
            // 
            this.dtp_ReferenceDateTime.Location = new System.Drawing.Point(150, 177);
            this.dtp_ReferenceDateTime.Name = "dtp_ReferenceDateTime";
            this.dtp_ReferenceDateTime.Size = new System.Drawing.Size(140, 20);
            this.dtp_ReferenceDateTime.TabIndex = 13;
            this.dtp_ReferenceDateTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_ReferenceDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // gb_ClientView
            // 
            this.gb_ClientView.Controls.Add(this.btn_CustomText);
            this.gb_ClientView.Controls.Add(this.lbl_ClientViewPassword);
            this.gb_ClientView.Controls.Add(this.tb_ClientViewPassword);
            this.gb_ClientView.Controls.Add(this.chk_ClientViewSearch);
            this.gb_ClientView.Controls.Add(this.chk_TaxUsStyle);
            this.gb_ClientView.ForeColor = System.Drawing.Color.Silver;
            this.gb_ClientView.Location = new System.Drawing.Point(328, 290);
            this.gb_ClientView.Name = "gb_ClientView";
            this.gb_ClientView.Size = new System.Drawing.Size(300, 112);
            this.gb_ClientView.TabIndex = 3;
            this.gb_ClientView.TabStop = false;
            this.gb_ClientView.Text = "ClientView and sales";
            // 
            // btn_CustomText
            // 
            this.btn_CustomText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CustomText.Location = new System.Drawing.Point(8, 19);
            this.btn_CustomText.Name = "btn_CustomText";
            this.btn_CustomText.Size = new System.Drawing.Size(160, 23);
            this.btn_CustomText.TabIndex = 0;
            this.btn_CustomText.Text = "ClientView texts...";
            this.btn_CustomText.UseVisualStyleBackColor = true;
            this.btn_CustomText.Click += new System.EventHandler(this.btn_CustomText_Click);
            // 
            // lbl_ClientViewPassword
            // 
            this.lbl_ClientViewPassword.AutoSize = true;
            this.lbl_ClientViewPassword.Location = new System.Drawing.Point(6, 54);
            this.lbl_ClientViewPassword.Name = "lbl_ClientViewPassword";
            this.lbl_ClientViewPassword.Size = new System.Drawing.Size(68, 13);
            this.lbl_ClientViewPassword.TabIndex = 1;
            this.lbl_ClientViewPassword.Text = "Password";
            // 
            // tb_ClientViewPassword
            // 
            this.tb_ClientViewPassword.Location = new System.Drawing.Point(80, 51);
            this.tb_ClientViewPassword.Name = "tb_ClientViewPassword";
            this.tb_ClientViewPassword.Size = new System.Drawing.Size(130, 20);
            this.tb_ClientViewPassword.TabIndex = 2;
            this.tb_ClientViewPassword.PasswordChar = '*';
            // 
            // chk_ClientViewSearch
            // 
            this.chk_ClientViewSearch.AutoSize = true;
            this.chk_ClientViewSearch.Location = new System.Drawing.Point(8, 82);
            this.chk_ClientViewSearch.Name = "chk_ClientViewSearch";
            this.chk_ClientViewSearch.Size = new System.Drawing.Size(140, 17);
            this.chk_ClientViewSearch.TabIndex = 3;
            this.chk_ClientViewSearch.Text = "Search in ClientView";
            this.chk_ClientViewSearch.UseVisualStyleBackColor = true;
            // 
            // chk_TaxUsStyle
            // 
            this.chk_TaxUsStyle.AutoSize = true;
            this.chk_TaxUsStyle.Location = new System.Drawing.Point(150, 82);
            this.chk_TaxUsStyle.Name = "chk_TaxUsStyle";
            this.chk_TaxUsStyle.Size = new System.Drawing.Size(140, 17);
            this.chk_TaxUsStyle.TabIndex = 4;
            this.chk_TaxUsStyle.Text = "US style tax";
            this.chk_TaxUsStyle.UseVisualStyleBackColor = true;
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 410);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(616, 20);
            this.lbl_Message.TabIndex = 4;
            this.lbl_Message.Text = "";
            this.lbl_Message.ForeColor = System.Drawing.Color.Orange;
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok.Location = new System.Drawing.Point(472, 436);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 5;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(553, 436);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // CommonSettings
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(640, 470);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.gb_ClientView);
            this.Controls.Add(this.gb_Images);
            this.Controls.Add(this.gb_Copying);
            this.Controls.Add(this.gb_Project);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Project settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommonSettings_FormClosing);
            this.gb_Project.ResumeLayout(false);
            this.gb_Project.PerformLayout();
            this.gb_Copying.ResumeLayout(false);
            this.gb_Copying.PerformLayout();
            this.gb_Images.ResumeLayout(false);
            this.gb_Images.PerformLayout();
            this.gb_ClientView.ResumeLayout(false);
            this.gb_ClientView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_JpegQuality)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gb_Project;
        private System.Windows.Forms.TextBox tb_BaseDirectory;
        private System.Windows.Forms.Button btn_BrowseBaseDirectory;
        private System.Windows.Forms.GroupBox gb_Copying;
        private System.Windows.Forms.Label lbl_CopyFrom;
        private System.Windows.Forms.TextBox tb_CopyFrom;
        private System.Windows.Forms.Button btn_BrowseCopyFrom;
        private System.Windows.Forms.CheckBox chk_MakeBackup;
        private System.Windows.Forms.TextBox tb_BackupTo;
        private System.Windows.Forms.Button btn_BrowseBackupTo;
        private System.Windows.Forms.CheckBox chk_DeleteAfterCopy;
        private System.Windows.Forms.CheckBox chk_IsMemoryCard;
        private System.Windows.Forms.Label lbl_Photographers;
        private System.Windows.Forms.TextBox tb_AddPhotographer;
        private System.Windows.Forms.Button btn_AddPhotographer;
        private System.Windows.Forms.ListBox lb_Photographers;
        private System.Windows.Forms.Button btn_RemovePhotographer;
        private System.Windows.Forms.Label lbl_FileTypes;
        private System.Windows.Forms.TextBox tb_FileTypeAdd;
        private System.Windows.Forms.Button btn_FileTypeAdd;
        private System.Windows.Forms.ListBox lb_FileTypes;
        private System.Windows.Forms.Button btn_FileTypeRemove;
        private System.Windows.Forms.GroupBox gb_Images;
        private System.Windows.Forms.Label lbl_PreviewSize;
        private System.Windows.Forms.TextBox tb_ProductImageWidth;
        private System.Windows.Forms.TextBox tb_ProductImageHeight;
        private System.Windows.Forms.CheckBox chk_ProductImageRotate;
        private System.Windows.Forms.Label lbl_ThumbSize;
        private System.Windows.Forms.TextBox tb_ThumbImageWidth;
        private System.Windows.Forms.TextBox tb_ThumbImageHeight;
        private System.Windows.Forms.CheckBox chk_ThumbRotateImage;
        private System.Windows.Forms.Label lbl_JpegQuality;
        private System.Windows.Forms.NumericUpDown nud_JpegQuality;
        private System.Windows.Forms.CheckBox chk_InstantPreview;
        private System.Windows.Forms.TextBox tb_InstantPreviewInterval;
        private System.Windows.Forms.Label lbl_ReferenceDateTime;
        private System.Windows.Forms.DateTimePicker dtp_ReferenceDateTime;
        private System.Windows.Forms.GroupBox gb_ClientView;
        private System.Windows.Forms.Button btn_CustomText;
        private System.Windows.Forms.Label lbl_ClientViewPassword;
        private System.Windows.Forms.TextBox tb_ClientViewPassword;
        private System.Windows.Forms.CheckBox chk_ClientViewSearch;
        private System.Windows.Forms.CheckBox chk_TaxUsStyle;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
