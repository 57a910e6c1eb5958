namespace SoldaRa
{
    partial class ProductOptions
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductOptions));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_MinPhotos = new System.Windows.Forms.Label();
            this.lbl_MaxPhotos = new System.Windows.Forms.Label();
            this.tb_MinPhotos = new System.Windows.Forms.TextBox();
            this.tb_MaxPhotos = new System.Windows.Forms.TextBox();
            this.btn_Update = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lbl_Cost = new System.Windows.Forms.Label();
            this.lbl_Price = new System.Windows.Forms.Label();
            this.lbl_SizeDescription = new System.Windows.Forms.Label();
            this.lbl_LongDescription = new System.Windows.Forms.Label();
            this.tb_Cost = new System.Windows.Forms.TextBox();
            this.tb_Price = new System.Windows.Forms.TextBox();
            this.tb_SizeDescription = new System.Windows.Forms.TextBox();
            this.tb_LongDescription = new System.Windows.Forms.TextBox();
            this.dgv_ProductOptions = new System.Windows.Forms.DataGridView();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_SetDefault = new System.Windows.Forms.Button();
            this.btn_MoveUp = new System.Windows.Forms.Button();
            this.btn_MoveDown = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Load = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.ProductOptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxPhotos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinPhotos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ForceNote = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LayoutTemplateFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chk_ForceNote = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ProductOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_ForceNote);
            this.groupBox1.Controls.Add(this.lbl_MinPhotos);
            this.groupBox1.Controls.Add(this.lbl_MaxPhotos);
            this.groupBox1.Controls.Add(this.tb_MinPhotos);
            this.groupBox1.Controls.Add(this.tb_MaxPhotos);
            this.groupBox1.Controls.Add(this.btn_Update);
            this.groupBox1.Controls.Add(this.btn_Add);
            this.groupBox1.Controls.Add(this.lbl_Cost);
            this.groupBox1.Controls.Add(this.lbl_Price);
            this.groupBox1.Controls.Add(this.lbl_SizeDescription);
            this.groupBox1.Controls.Add(this.lbl_LongDescription);
            this.groupBox1.Controls.Add(this.tb_Cost);
            this.groupBox1.Controls.Add(this.tb_Price);
            this.groupBox1.Controls.Add(this.tb_SizeDescription);
            this.groupBox1.Controls.Add(this.tb_LongDescription);
            this.groupBox1.Controls.Add(this.dgv_ProductOptions);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(655, 385);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Product options";
            // 
            // lbl_MinPhotos
            // 
            this.lbl_MinPhotos.AutoSize = true;
            this.lbl_MinPhotos.Location = new System.Drawing.Point(391, 339);
            this.lbl_MinPhotos.Name = "lbl_MinPhotos";
            this.lbl_MinPhotos.Size = new System.Drawing.Size(59, 13);
            this.lbl_MinPhotos.TabIndex = 14;
            this.lbl_MinPhotos.Text = "Min photos";
            // 
            // lbl_MaxPhotos
            // 
            this.lbl_MaxPhotos.AutoSize = true;
            this.lbl_MaxPhotos.Location = new System.Drawing.Point(330, 339);
            this.lbl_MaxPhotos.Name = "lbl_MaxPhotos";
            this.lbl_MaxPhotos.Size = new System.Drawing.Size(62, 13);
            this.lbl_MaxPhotos.TabIndex = 13;
            this.lbl_MaxPhotos.Text = "Max photos";
            // 
            // tb_MinPhotos
            // 
            this.tb_MinPhotos.Location = new System.Drawing.Point(394, 354);
            this.tb_MinPhotos.Name = "tb_MinPhotos";
            this.tb_MinPhotos.Size = new System.Drawing.Size(55, 20);
            this.tb_MinPhotos.TabIndex = 5;
            // 
            // tb_MaxPhotos
            // 
            this.tb_MaxPhotos.Location = new System.Drawing.Point(333, 354);
            this.tb_MaxPhotos.Name = "tb_MaxPhotos";
            this.tb_MaxPhotos.Size = new System.Drawing.Size(55, 20);
            this.tb_MaxPhotos.TabIndex = 4;
            // 
            // btn_Update
            // 
            this.btn_Update.Enabled = false;
            this.btn_Update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Update.Location = new System.Drawing.Point(533, 343);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(55, 36);
            this.btn_Update.TabIndex = 7;
            this.btn_Update.Text = "Update";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click_1);
            // 
            // btn_Add
            // 
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Location = new System.Drawing.Point(594, 343);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(55, 36);
            this.btn_Add.TabIndex = 6;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lbl_Cost
            // 
            this.lbl_Cost.AutoSize = true;
            this.lbl_Cost.Location = new System.Drawing.Point(279, 338);
            this.lbl_Cost.Name = "lbl_Cost";
            this.lbl_Cost.Size = new System.Drawing.Size(28, 13);
            this.lbl_Cost.TabIndex = 8;
            this.lbl_Cost.Text = "Cost";
            // 
            // lbl_Price
            // 
            this.lbl_Price.AutoSize = true;
            this.lbl_Price.Location = new System.Drawing.Point(228, 338);
            this.lbl_Price.Name = "lbl_Price";
            this.lbl_Price.Size = new System.Drawing.Size(31, 13);
            this.lbl_Price.TabIndex = 7;
            this.lbl_Price.Text = "Price";
            // 
            // lbl_SizeDescription
            // 
            this.lbl_SizeDescription.AutoSize = true;
            this.lbl_SizeDescription.Location = new System.Drawing.Point(139, 338);
            this.lbl_SizeDescription.Name = "lbl_SizeDescription";
            this.lbl_SizeDescription.Size = new System.Drawing.Size(86, 13);
            this.lbl_SizeDescription.TabIndex = 6;
            this.lbl_SizeDescription.Text = "Short description";
            // 
            // lbl_LongDescription
            // 
            this.lbl_LongDescription.AutoSize = true;
            this.lbl_LongDescription.Location = new System.Drawing.Point(6, 338);
            this.lbl_LongDescription.Name = "lbl_LongDescription";
            this.lbl_LongDescription.Size = new System.Drawing.Size(85, 13);
            this.lbl_LongDescription.TabIndex = 5;
            this.lbl_LongDescription.Text = "Long description";
            // 
            // tb_Cost
            // 
            this.tb_Cost.Location = new System.Drawing.Point(282, 354);
            this.tb_Cost.Name = "tb_Cost";
            this.tb_Cost.Size = new System.Drawing.Size(45, 20);
            this.tb_Cost.TabIndex = 3;
            // 
            // tb_Price
            // 
            this.tb_Price.Location = new System.Drawing.Point(231, 354);
            this.tb_Price.Name = "tb_Price";
            this.tb_Price.Size = new System.Drawing.Size(45, 20);
            this.tb_Price.TabIndex = 2;
            // 
            // tb_SizeDescription
            // 
            this.tb_SizeDescription.Location = new System.Drawing.Point(142, 354);
            this.tb_SizeDescription.Name = "tb_SizeDescription";
            this.tb_SizeDescription.Size = new System.Drawing.Size(83, 20);
            this.tb_SizeDescription.TabIndex = 1;
            // 
            // tb_LongDescription
            // 
            this.tb_LongDescription.Location = new System.Drawing.Point(6, 354);
            this.tb_LongDescription.Name = "tb_LongDescription";
            this.tb_LongDescription.Size = new System.Drawing.Size(130, 20);
            this.tb_LongDescription.TabIndex = 0;
            // 
            // dgv_ProductOptions
            // 
            this.dgv_ProductOptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductOptionID,
            this.Description,
            this.SizeDescription,
            this.Price,
            this.Cost,
            this.MaxPhotos,
            this.MinPhotos,
            this.ForceNote,
            this.LayoutTemplateFile,
            this.SortOrder});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_ProductOptions.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_ProductOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgv_ProductOptions.Location = new System.Drawing.Point(3, 16);
            this.dgv_ProductOptions.Name = "dgv_ProductOptions";
            this.dgv_ProductOptions.RowHeadersVisible = false;
            this.dgv_ProductOptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ProductOptions.Size = new System.Drawing.Size(649, 316);
            this.dgv_ProductOptions.TabIndex = 0;
            this.dgv_ProductOptions.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_ProductOptions_DataError);
            this.dgv_ProductOptions.SelectionChanged += new System.EventHandler(this.dgv_ProductOptions_SelectionChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(685, 324);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 73);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_SetDefault
            // 
            this.btn_SetDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetDefault.Location = new System.Drawing.Point(685, 258);
            this.btn_SetDefault.Name = "btn_SetDefault";
            this.btn_SetDefault.Size = new System.Drawing.Size(75, 60);
            this.btn_SetDefault.TabIndex = 5;
            this.btn_SetDefault.Text = "Set as default";
            this.btn_SetDefault.UseVisualStyleBackColor = true;
            this.btn_SetDefault.Click += new System.EventHandler(this.btn_SetDefault_Click);
            // 
            // btn_MoveUp
            // 
            this.btn_MoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MoveUp.Location = new System.Drawing.Point(685, 28);
            this.btn_MoveUp.Name = "btn_MoveUp";
            this.btn_MoveUp.Size = new System.Drawing.Size(75, 40);
            this.btn_MoveUp.TabIndex = 0;
            this.btn_MoveUp.Text = "Move up";
            this.btn_MoveUp.UseVisualStyleBackColor = true;
            this.btn_MoveUp.Click += new System.EventHandler(this.btn_MoveUp_Click);
            // 
            // btn_MoveDown
            // 
            this.btn_MoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MoveDown.Location = new System.Drawing.Point(685, 74);
            this.btn_MoveDown.Name = "btn_MoveDown";
            this.btn_MoveDown.Size = new System.Drawing.Size(75, 40);
            this.btn_MoveDown.TabIndex = 1;
            this.btn_MoveDown.Text = "Move down";
            this.btn_MoveDown.UseVisualStyleBackColor = true;
            this.btn_MoveDown.Click += new System.EventHandler(this.btn_MoveDown_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Delete.Location = new System.Drawing.Point(685, 120);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 40);
            this.btn_Delete.TabIndex = 2;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Load.Location = new System.Drawing.Point(685, 166);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(75, 40);
            this.btn_Load.TabIndex = 3;
            this.btn_Load.Text = "Load";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Location = new System.Drawing.Point(685, 212);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 40);
            this.btn_Save.TabIndex = 4;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // eventLog1
            // 
            this.eventLog1.SynchronizingObject = this;
            // 
            // ProductOptionID
            // 
            this.ProductOptionID.HeaderText = "Product Option ID";
            this.ProductOptionID.Name = "ProductOptionID";
            this.ProductOptionID.ReadOnly = true;
            this.ProductOptionID.Visible = false;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.HeaderText = "Long description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // SizeDescription
            // 
            this.SizeDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SizeDescription.HeaderText = "Short Description";
            this.SizeDescription.Name = "SizeDescription";
            this.SizeDescription.ReadOnly = true;
            this.SizeDescription.Width = 113;
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 56;
            // 
            // Cost
            // 
            this.Cost.HeaderText = "Cost";
            this.Cost.Name = "Cost";
            this.Cost.ReadOnly = true;
            this.Cost.Width = 50;
            // 
            // MaxPhotos
            // 
            this.MaxPhotos.HeaderText = "Max photos";
            this.MaxPhotos.Name = "MaxPhotos";
            this.MaxPhotos.Width = 75;
            // 
            // MinPhotos
            // 
            this.MinPhotos.HeaderText = "Min photos";
            this.MinPhotos.Name = "MinPhotos";
            this.MinPhotos.Width = 75;
            // 
            // ForceNote
            // 
            this.ForceNote.HeaderText = "Force note";
            this.ForceNote.Name = "ForceNote";
            this.ForceNote.ReadOnly = true;
            this.ForceNote.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ForceNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ForceNote.Width = 65;
            // 
            // LayoutTemplateFile
            // 
            this.LayoutTemplateFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.LayoutTemplateFile.HeaderText = "Layout template file";
            this.LayoutTemplateFile.Name = "LayoutTemplateFile";
            this.LayoutTemplateFile.ReadOnly = true;
            this.LayoutTemplateFile.Visible = false;
            this.LayoutTemplateFile.Width = 123;
            // 
            // SortOrder
            // 
            this.SortOrder.HeaderText = "SortOrder";
            this.SortOrder.Name = "SortOrder";
            this.SortOrder.Visible = false;
            // 
            // chk_ForceNote
            // 
            this.chk_ForceNote.AutoSize = true;
            this.chk_ForceNote.Location = new System.Drawing.Point(455, 357);
            this.chk_ForceNote.Name = "chk_ForceNote";
            this.chk_ForceNote.Size = new System.Drawing.Size(77, 17);
            this.chk_ForceNote.TabIndex = 15;
            this.chk_ForceNote.Text = "Force note";
            this.chk_ForceNote.UseVisualStyleBackColor = true;
            // 
            // ProductOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(772, 409);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_MoveDown);
            this.Controls.Add(this.btn_MoveUp);
            this.Controls.Add(this.btn_SetDefault);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProductOptions";
            this.Text = "ProductOptions";
            this.Load += new System.EventHandler(this.ProductOptions_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ProductOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv_ProductOptions;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_SetDefault;
        private System.Windows.Forms.Button btn_MoveUp;
        private System.Windows.Forms.Button btn_MoveDown;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lbl_Cost;
        private System.Windows.Forms.Label lbl_Price;
        private System.Windows.Forms.Label lbl_SizeDescription;
        private System.Windows.Forms.Label lbl_LongDescription;
        private System.Windows.Forms.TextBox tb_Cost;
        private System.Windows.Forms.TextBox tb_Price;
        private System.Windows.Forms.TextBox tb_SizeDescription;
        private System.Windows.Forms.TextBox tb_LongDescription;
        private System.Windows.Forms.Button btn_Load;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.Label lbl_MinPhotos;
        private System.Windows.Forms.Label lbl_MaxPhotos;
        private System.Windows.Forms.TextBox tb_MinPhotos;
        private System.Windows.Forms.TextBox tb_MaxPhotos;
        private System.Diagnostics.EventLog eventLog1;
        private System.Windows.Forms.CheckBox chk_ForceNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductOptionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn SizeDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cost;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxPhotos;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinPhotos;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ForceNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayoutTemplateFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortOrder;
    }
}
