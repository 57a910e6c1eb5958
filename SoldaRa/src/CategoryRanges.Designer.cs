namespace SoldaRa
{
    partial class CategoryRanges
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryRanges));
            this.gb_CategoryRanges = new System.Windows.Forms.GroupBox();
            this.btn_Update = new System.Windows.Forms.Button();
            this.lbl_RangeStop = new System.Windows.Forms.Label();
            this.lbl_RangeStart = new System.Windows.Forms.Label();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.tb_RangeStart = new System.Windows.Forms.TextBox();
            this.tb_RangeStop = new System.Windows.Forms.TextBox();
            this.tb_Desription = new System.Windows.Forms.TextBox();
            this.dg_CategoryRanges = new System.Windows.Forms.DataGridView();
            this.CategoryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RangeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RangeStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Filler = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Done = new System.Windows.Forms.Button();
            this.btn_DeleteRow = new System.Windows.Forms.Button();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_Load = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.gb_CategoryRanges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_CategoryRanges)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_CategoryRanges
            // 
            this.gb_CategoryRanges.Controls.Add(this.btn_Update);
            this.gb_CategoryRanges.Controls.Add(this.lbl_RangeStop);
            this.gb_CategoryRanges.Controls.Add(this.lbl_RangeStart);
            this.gb_CategoryRanges.Controls.Add(this.lbl_Description);
            this.gb_CategoryRanges.Controls.Add(this.btn_Add);
            this.gb_CategoryRanges.Controls.Add(this.tb_RangeStart);
            this.gb_CategoryRanges.Controls.Add(this.tb_RangeStop);
            this.gb_CategoryRanges.Controls.Add(this.tb_Desription);
            this.gb_CategoryRanges.Controls.Add(this.dg_CategoryRanges);
            this.gb_CategoryRanges.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_CategoryRanges.ForeColor = System.Drawing.Color.Silver;
            this.gb_CategoryRanges.Location = new System.Drawing.Point(12, 12);
            this.gb_CategoryRanges.Name = "gb_CategoryRanges";
            this.gb_CategoryRanges.Size = new System.Drawing.Size(603, 312);
            this.gb_CategoryRanges.TabIndex = 0;
            this.gb_CategoryRanges.TabStop = false;
            this.gb_CategoryRanges.Text = "Category Ranges";
            // 
            // btn_Update
            // 
            this.btn_Update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Update.Location = new System.Drawing.Point(500, 272);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(97, 35);
            this.btn_Update.TabIndex = 9;
            this.btn_Update.Text = "Update";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // lbl_RangeStop
            // 
            this.lbl_RangeStop.AutoSize = true;
            this.lbl_RangeStop.Location = new System.Drawing.Point(287, 269);
            this.lbl_RangeStop.Name = "lbl_RangeStop";
            this.lbl_RangeStop.Size = new System.Drawing.Size(64, 13);
            this.lbl_RangeStop.TabIndex = 8;
            this.lbl_RangeStop.Text = "Range Stop";
            // 
            // lbl_RangeStart
            // 
            this.lbl_RangeStart.AutoSize = true;
            this.lbl_RangeStart.Location = new System.Drawing.Point(184, 269);
            this.lbl_RangeStart.Name = "lbl_RangeStart";
            this.lbl_RangeStart.Size = new System.Drawing.Size(64, 13);
            this.lbl_RangeStart.TabIndex = 7;
            this.lbl_RangeStart.Text = "Range Start";
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Location = new System.Drawing.Point(6, 269);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(60, 13);
            this.lbl_Description.TabIndex = 6;
            this.lbl_Description.Text = "Description";
            // 
            // btn_Add
            // 
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Location = new System.Drawing.Point(396, 272);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(97, 35);
            this.btn_Add.TabIndex = 4;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // tb_RangeStart
            // 
            this.tb_RangeStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_RangeStart.Location = new System.Drawing.Point(184, 285);
            this.tb_RangeStart.Name = "tb_RangeStart";
            this.tb_RangeStart.Size = new System.Drawing.Size(100, 20);
            this.tb_RangeStart.TabIndex = 1;
            // 
            // tb_RangeStop
            // 
            this.tb_RangeStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_RangeStop.Location = new System.Drawing.Point(290, 285);
            this.tb_RangeStop.Name = "tb_RangeStop";
            this.tb_RangeStop.Size = new System.Drawing.Size(100, 20);
            this.tb_RangeStop.TabIndex = 2;
            // 
            // tb_Desription
            // 
            this.tb_Desription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Desription.Location = new System.Drawing.Point(6, 285);
            this.tb_Desription.Name = "tb_Desription";
            this.tb_Desription.Size = new System.Drawing.Size(172, 20);
            this.tb_Desription.TabIndex = 0;
            // 
            // dg_CategoryRanges
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dg_CategoryRanges.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_CategoryRanges.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_CategoryRanges.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CategoryID,
            this.Description,
            this.RangeStart,
            this.RangeStop,
            this.SortOrder,
            this.Filler});
            this.dg_CategoryRanges.Dock = System.Windows.Forms.DockStyle.Top;
            this.dg_CategoryRanges.Location = new System.Drawing.Point(3, 16);
            this.dg_CategoryRanges.Name = "dg_CategoryRanges";
            this.dg_CategoryRanges.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dg_CategoryRanges.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dg_CategoryRanges.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_CategoryRanges.Size = new System.Drawing.Size(597, 250);
            this.dg_CategoryRanges.TabIndex = 5;
            this.dg_CategoryRanges.SelectionChanged += new System.EventHandler(this.dg_CategoryRanges_SelectionChanged);
            // 
            // CategoryID
            // 
            this.CategoryID.HeaderText = "ID";
            this.CategoryID.Name = "CategoryID";
            this.CategoryID.ReadOnly = true;
            this.CategoryID.Visible = false;
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // RangeStart
            // 
            this.RangeStart.HeaderText = "Range Start";
            this.RangeStart.Name = "RangeStart";
            this.RangeStart.ReadOnly = true;
            // 
            // RangeStop
            // 
            this.RangeStop.HeaderText = "Range Stop";
            this.RangeStop.Name = "RangeStop";
            this.RangeStop.ReadOnly = true;
            // 
            // SortOrder
            // 
            this.SortOrder.HeaderText = "SortOrder";
            this.SortOrder.Name = "SortOrder";
            this.SortOrder.Visible = false;
            // 
            // Filler
            // 
            this.Filler.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Filler.HeaderText = "";
            this.Filler.Name = "Filler";
            this.Filler.ReadOnly = true;
            // 
            // btn_Done
            // 
            this.btn_Done.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Done.ForeColor = System.Drawing.Color.Silver;
            this.btn_Done.Location = new System.Drawing.Point(621, 274);
            this.btn_Done.Name = "btn_Done";
            this.btn_Done.Size = new System.Drawing.Size(75, 50);
            this.btn_Done.TabIndex = 3;
            this.btn_Done.Text = "Done";
            this.btn_Done.UseVisualStyleBackColor = true;
            this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
            // 
            // btn_DeleteRow
            // 
            this.btn_DeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DeleteRow.ForeColor = System.Drawing.Color.Silver;
            this.btn_DeleteRow.Location = new System.Drawing.Point(621, 123);
            this.btn_DeleteRow.Name = "btn_DeleteRow";
            this.btn_DeleteRow.Size = new System.Drawing.Size(75, 40);
            this.btn_DeleteRow.TabIndex = 2;
            this.btn_DeleteRow.Text = "Delete Row";
            this.btn_DeleteRow.UseVisualStyleBackColor = true;
            this.btn_DeleteRow.Click += new System.EventHandler(this.btn_DeleteRow_Click);
            // 
            // btn_Up
            // 
            this.btn_Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Up.ForeColor = System.Drawing.Color.Silver;
            this.btn_Up.Location = new System.Drawing.Point(621, 31);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(75, 40);
            this.btn_Up.TabIndex = 0;
            this.btn_Up.Text = "Move up";
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Down.ForeColor = System.Drawing.Color.Silver;
            this.btn_Down.Location = new System.Drawing.Point(621, 77);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(75, 40);
            this.btn_Down.TabIndex = 1;
            this.btn_Down.Text = "Move down";
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Load.ForeColor = System.Drawing.Color.Silver;
            this.btn_Load.Location = new System.Drawing.Point(620, 182);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(75, 40);
            this.btn_Load.TabIndex = 4;
            this.btn_Load.Text = "Load";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.ForeColor = System.Drawing.Color.Silver;
            this.btn_Save.Location = new System.Drawing.Point(621, 228);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 40);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // CategoryRanges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(707, 336);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.btn_Up);
            this.Controls.Add(this.btn_DeleteRow);
            this.Controls.Add(this.btn_Done);
            this.Controls.Add(this.gb_CategoryRanges);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CategoryRanges";
            this.Text = "Category Ranges";
            this.Load += new System.EventHandler(this.CategoryRanges_Load);
            this.gb_CategoryRanges.ResumeLayout(false);
            this.gb_CategoryRanges.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_CategoryRanges)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gb_CategoryRanges;
        private System.Windows.Forms.Button btn_Done;
        private System.Windows.Forms.DataGridView dg_CategoryRanges;
        private System.Windows.Forms.Button btn_DeleteRow;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Label lbl_RangeStop;
        private System.Windows.Forms.Label lbl_RangeStart;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.TextBox tb_RangeStart;
        private System.Windows.Forms.TextBox tb_RangeStop;
        private System.Windows.Forms.TextBox tb_Desription;
        private System.Windows.Forms.Button btn_Load;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategoryID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn RangeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn RangeStop;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Filler;
        private System.Windows.Forms.Button btn_Update;
    }
}
