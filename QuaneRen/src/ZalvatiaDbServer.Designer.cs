namespace QuaneRen
{
    partial class ZalvatiaDbServer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalvatiaDbServer));
            this.lbl_ServerIP = new System.Windows.Forms.Label();
            this.lbl_ServerIpText = new System.Windows.Forms.Label();
            this.lbl_ServerPortText = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.tb_ServerPort = new System.Windows.Forms.TextBox();
            this.btn_SetPort = new System.Windows.Forms.Button();
            this.btn_CreateNewProject = new System.Windows.Forms.Button();
            this.btn_OpenProject = new System.Windows.Forms.Button();
            this.lbl_CurrentProjectText = new System.Windows.Forms.Label();
            this.lbl_CurrentProject = new System.Windows.Forms.Label();
            this.tmr_ImageRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbl_ServerIP
            // 
            this.lbl_ServerIP.AutoSize = true;
            this.lbl_ServerIP.Location = new System.Drawing.Point(76, 13);
            this.lbl_ServerIP.Name = "lbl_ServerIP";
            this.lbl_ServerIP.Size = new System.Drawing.Size(88, 13);
            this.lbl_ServerIP.TabIndex = 0;
            this.lbl_ServerIP.Text = "000.000.000.000";
            // 
            // lbl_ServerIpText
            // 
            this.lbl_ServerIpText.AutoSize = true;
            this.lbl_ServerIpText.Location = new System.Drawing.Point(13, 13);
            this.lbl_ServerIpText.Name = "lbl_ServerIpText";
            this.lbl_ServerIpText.Size = new System.Drawing.Size(51, 13);
            this.lbl_ServerIpText.TabIndex = 1;
            this.lbl_ServerIpText.Text = "Server IP";
            // 
            // lbl_ServerPortText
            // 
            this.lbl_ServerPortText.AutoSize = true;
            this.lbl_ServerPortText.Location = new System.Drawing.Point(13, 32);
            this.lbl_ServerPortText.Name = "lbl_ServerPortText";
            this.lbl_ServerPortText.Size = new System.Drawing.Size(60, 13);
            this.lbl_ServerPortText.TabIndex = 2;
            this.lbl_ServerPortText.Text = "Server Port";
            // 
            // btn_Close
            // 
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(12, 84);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(152, 23);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Close Server";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // tb_ServerPort
            // 
            this.tb_ServerPort.Location = new System.Drawing.Point(79, 29);
            this.tb_ServerPort.MaxLength = 4;
            this.tb_ServerPort.Name = "tb_ServerPort";
            this.tb_ServerPort.Size = new System.Drawing.Size(85, 20);
            this.tb_ServerPort.TabIndex = 5;
            // 
            // btn_SetPort
            // 
            this.btn_SetPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetPort.Location = new System.Drawing.Point(13, 55);
            this.btn_SetPort.Name = "btn_SetPort";
            this.btn_SetPort.Size = new System.Drawing.Size(151, 23);
            this.btn_SetPort.TabIndex = 7;
            this.btn_SetPort.Text = "Set port and restart server";
            this.btn_SetPort.UseVisualStyleBackColor = true;
            this.btn_SetPort.Click += new System.EventHandler(this.btn_SetPort_Click);
            // 
            // btn_CreateNewProject
            // 
            this.btn_CreateNewProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CreateNewProject.Location = new System.Drawing.Point(256, 13);
            this.btn_CreateNewProject.Name = "btn_CreateNewProject";
            this.btn_CreateNewProject.Size = new System.Drawing.Size(75, 94);
            this.btn_CreateNewProject.TabIndex = 8;
            this.btn_CreateNewProject.Text = "Create new or edit existing project";
            this.btn_CreateNewProject.UseVisualStyleBackColor = true;
            this.btn_CreateNewProject.Click += new System.EventHandler(this.btn_CreateNewProject_Click);
            // 
            // btn_OpenProject
            // 
            this.btn_OpenProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OpenProject.Location = new System.Drawing.Point(175, 12);
            this.btn_OpenProject.Name = "btn_OpenProject";
            this.btn_OpenProject.Size = new System.Drawing.Size(75, 95);
            this.btn_OpenProject.TabIndex = 9;
            this.btn_OpenProject.Text = "Open project";
            this.btn_OpenProject.UseVisualStyleBackColor = true;
            this.btn_OpenProject.Click += new System.EventHandler(this.btn_OpenProject_Click);
            // 
            // lbl_CurrentProjectText
            // 
            this.lbl_CurrentProjectText.AutoSize = true;
            this.lbl_CurrentProjectText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CurrentProjectText.Location = new System.Drawing.Point(10, 119);
            this.lbl_CurrentProjectText.Name = "lbl_CurrentProjectText";
            this.lbl_CurrentProjectText.Size = new System.Drawing.Size(95, 13);
            this.lbl_CurrentProjectText.TabIndex = 10;
            this.lbl_CurrentProjectText.Text = "Current project:";
            // 
            // lbl_CurrentProject
            // 
            this.lbl_CurrentProject.AutoSize = true;
            this.lbl_CurrentProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CurrentProject.Location = new System.Drawing.Point(9, 137);
            this.lbl_CurrentProject.Name = "lbl_CurrentProject";
            this.lbl_CurrentProject.Size = new System.Drawing.Size(81, 13);
            this.lbl_CurrentProject.TabIndex = 11;
            this.lbl_CurrentProject.Text = "Project name";
            // 
            // tmr_ImageRefresh
            // 
            this.tmr_ImageRefresh.Interval = 30000;
            this.tmr_ImageRefresh.Tick += new System.EventHandler(this.tmr_ImageRefresh_Tick);
            // 
            // ZalvatiaDbServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(343, 159);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_CurrentProject);
            this.Controls.Add(this.lbl_CurrentProjectText);
            this.Controls.Add(this.btn_OpenProject);
            this.Controls.Add(this.btn_CreateNewProject);
            this.Controls.Add(this.btn_SetPort);
            this.Controls.Add(this.tb_ServerPort);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_ServerPortText);
            this.Controls.Add(this.lbl_ServerIpText);
            this.Controls.Add(this.lbl_ServerIP);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ZalvatiaDbServer";
            this.Text = "ZALVATIA Server (Running)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_ServerIP;
        private System.Windows.Forms.Label lbl_ServerIpText;
        private System.Windows.Forms.Label lbl_ServerPortText;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TextBox tb_ServerPort;
        private System.Windows.Forms.Button btn_SetPort;
        private System.Windows.Forms.Button btn_CreateNewProject;
        private System.Windows.Forms.Button btn_OpenProject;
        private System.Windows.Forms.Label lbl_CurrentProjectText;
        private System.Windows.Forms.Label lbl_CurrentProject;
        private System.Windows.Forms.Timer tmr_ImageRefresh;
    }
}
