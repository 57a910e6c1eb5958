namespace ClientView
{
    partial class BuyPhotoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox tb_Instruction;
        private System.Windows.Forms.Label lbl_PhotoNumber;
        private System.Windows.Forms.Button btn_StartOver;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyPhotoDialog));
            this.lbl_PhotoNumber = new System.Windows.Forms.Label();
            this.btn_StartOver = new System.Windows.Forms.Button();
            this.tb_Instruction = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_PhotoNumber
            // 
            this.lbl_PhotoNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PhotoNumber.Location = new System.Drawing.Point(13, 194);
            this.lbl_PhotoNumber.Name = "lbl_PhotoNumber";
            this.lbl_PhotoNumber.Size = new System.Drawing.Size(667, 31);
            this.lbl_PhotoNumber.TabIndex = 1;
            this.lbl_PhotoNumber.Text = "Number";
            this.lbl_PhotoNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_StartOver
            // 
            this.btn_StartOver.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            this.btn_StartOver.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btn_StartOver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_StartOver.Location = new System.Drawing.Point(13, 260);
            this.btn_StartOver.Name = "btn_StartOver";
            this.btn_StartOver.Size = new System.Drawing.Size(667, 45);
            this.btn_StartOver.TabIndex = 0;
            this.btn_StartOver.Text = "Start Over";
            this.btn_StartOver.UseVisualStyleBackColor = true;
            this.btn_StartOver.Click += new System.EventHandler(this.btn_StartOver_Click);
            // 
            // tb_Instruction
            // 
            this.tb_Instruction.BackColor = System.Drawing.Color.Black;
            this.tb_Instruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Instruction.ForeColor = System.Drawing.Color.Silver;
            this.tb_Instruction.Location = new System.Drawing.Point(13, 12);
            this.tb_Instruction.Multiline = true;
            this.tb_Instruction.Name = "tb_Instruction";
            this.tb_Instruction.Size = new System.Drawing.Size(667, 159);
            this.tb_Instruction.TabIndex = 4;
            this.tb_Instruction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BuyPhotoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(692, 317);
            this.Controls.Add(this.tb_Instruction);
            this.Controls.Add(this.btn_StartOver);
            this.Controls.Add(this.lbl_PhotoNumber);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BuyPhotoDialog";
            this.Text = "BuyPhotoDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
