#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace FenveDor {
    partial class Roster {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Roster));
            this.gb_Roster = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.cb_TeamFunction = new System.Windows.Forms.ComboBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.tb_Paswword = new System.Windows.Forms.TextBox();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.lbl_TeamFunction = new System.Windows.Forms.Label();
            this.lbl_MobilePhone = new System.Windows.Forms.Label();
            this.lbl_Phone = new System.Windows.Forms.Label();
            this.lbl_LastName = new System.Windows.Forms.Label();
            this.lbl_Zip = new System.Windows.Forms.Label();
            this.lbl_State = new System.Windows.Forms.Label();
            this.lbl_City = new System.Windows.Forms.Label();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.tb_MobilePhone = new System.Windows.Forms.TextBox();
            this.tb_Email = new System.Windows.Forms.TextBox();
            this.tb_Phone = new System.Windows.Forms.TextBox();
            this.tb_Zip = new System.Windows.Forms.TextBox();
            this.tb_Region = new System.Windows.Forms.TextBox();
            this.tb_City = new System.Windows.Forms.TextBox();
            this.tb_Address = new System.Windows.Forms.TextBox();
            this.tb_LastName = new System.Windows.Forms.TextBox();
            this.lbl_FirstName = new System.Windows.Forms.Label();
            this.tb_FirstName = new System.Windows.Forms.TextBox();
            this.dgv_Roster = new System.Windows.Forms.DataGridView();
            this.TMTeamMemberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMPostCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMMobilePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMTeamFunctionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_SaveRoster = new System.Windows.Forms.Button();
            this.btn_LoadFromXML = new System.Windows.Forms.Button();
            this.gb_Roster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Roster)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Roster
            // 
            this.gb_Roster.Controls.Add(this.btn_LoadFromXML);
            this.gb_Roster.Controls.Add(this.btn_SaveRoster);
            this.gb_Roster.Controls.Add(this.label1);
            this.gb_Roster.Controls.Add(this.btn_Add);
            this.gb_Roster.Controls.Add(this.btn_Cancel);
            this.gb_Roster.Controls.Add(this.btn_Remove);
            this.gb_Roster.Controls.Add(this.cb_TeamFunction);
            this.gb_Roster.Controls.Add(this.lbl_Password);
            this.gb_Roster.Controls.Add(this.lbl_UserName);
            this.gb_Roster.Controls.Add(this.tb_Paswword);
            this.gb_Roster.Controls.Add(this.tb_UserName);
            this.gb_Roster.Controls.Add(this.lbl_TeamFunction);
            this.gb_Roster.Controls.Add(this.lbl_MobilePhone);
            this.gb_Roster.Controls.Add(this.lbl_Phone);
            this.gb_Roster.Controls.Add(this.lbl_LastName);
            this.gb_Roster.Controls.Add(this.lbl_Zip);
            this.gb_Roster.Controls.Add(this.lbl_State);
            this.gb_Roster.Controls.Add(this.lbl_City);
            this.gb_Roster.Controls.Add(this.lbl_Email);
            this.gb_Roster.Controls.Add(this.lbl_Address);
            this.gb_Roster.Controls.Add(this.tb_MobilePhone);
            this.gb_Roster.Controls.Add(this.tb_Email);
            this.gb_Roster.Controls.Add(this.tb_Phone);
            this.gb_Roster.Controls.Add(this.tb_Zip);
            this.gb_Roster.Controls.Add(this.tb_Region);
            this.gb_Roster.Controls.Add(this.tb_City);
            this.gb_Roster.Controls.Add(this.tb_Address);
            this.gb_Roster.Controls.Add(this.tb_LastName);
            this.gb_Roster.Controls.Add(this.lbl_FirstName);
            this.gb_Roster.Controls.Add(this.tb_FirstName);
            this.gb_Roster.Controls.Add(this.dgv_Roster);
            this.gb_Roster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Roster.ForeColor = System.Drawing.Color.Silver;
            this.gb_Roster.Location = new System.Drawing.Point(0, 0);
            this.gb_Roster.Name = "gb_Roster";
            this.gb_Roster.Size = new System.Drawing.Size(1004, 367);
            this.gb_Roster.TabIndex = 0;
            this.gb_Roster.TabStop = false;
            this.gb_Roster.Text = "Roster";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(935, 342);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "* Required";
            // 
            // btn_Add
            // 
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Location = new System.Drawing.Point(837, 315);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(74, 40);
            this.btn_Add.TabIndex = 12;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(224, 315);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(526, 40);
            this.btn_Cancel.TabIndex = 14;
            this.btn_Cancel.Text = "Close / Done";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Remove
            // 
            this.btn_Remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Remove.Location = new System.Drawing.Point(756, 315);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(76, 40);
            this.btn_Remove.TabIndex = 13;
            this.btn_Remove.Text = "Remove";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // cb_TeamFunction
            // 
            this.cb_TeamFunction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_TeamFunction.FormattingEnabled = true;
            this.cb_TeamFunction.Location = new System.Drawing.Point(756, 288);
            this.cb_TeamFunction.Name = "cb_TeamFunction";
            this.cb_TeamFunction.Size = new System.Drawing.Size(75, 21);
            this.cb_TeamFunction.TabIndex = 9;
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(914, 273);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(57, 13);
            this.lbl_Password.TabIndex = 24;
            this.lbl_Password.Text = "Password*";
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Location = new System.Drawing.Point(837, 273);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(59, 13);
            this.lbl_UserName.TabIndex = 23;
            this.lbl_UserName.Text = "Username*";
            // 
            // tb_Paswword
            // 
            this.tb_Paswword.Location = new System.Drawing.Point(917, 289);
            this.tb_Paswword.Name = "tb_Paswword";
            this.tb_Paswword.Size = new System.Drawing.Size(76, 20);
            this.tb_Paswword.TabIndex = 11;
            this.tb_Paswword.UseSystemPasswordChar = true;
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(837, 289);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(74, 20);
            this.tb_UserName.TabIndex = 10;
            // 
            // lbl_TeamFunction
            // 
            this.lbl_TeamFunction.AutoSize = true;
            this.lbl_TeamFunction.Location = new System.Drawing.Point(753, 273);
            this.lbl_TeamFunction.Name = "lbl_TeamFunction";
            this.lbl_TeamFunction.Size = new System.Drawing.Size(79, 13);
            this.lbl_TeamFunction.TabIndex = 20;
            this.lbl_TeamFunction.Text = "Team function*";
            // 
            // lbl_MobilePhone
            // 
            this.lbl_MobilePhone.AutoSize = true;
            this.lbl_MobilePhone.Location = new System.Drawing.Point(561, 273);
            this.lbl_MobilePhone.Name = "lbl_MobilePhone";
            this.lbl_MobilePhone.Size = new System.Drawing.Size(71, 13);
            this.lbl_MobilePhone.TabIndex = 19;
            this.lbl_MobilePhone.Text = "Mobile phone";
            // 
            // lbl_Phone
            // 
            this.lbl_Phone.AutoSize = true;
            this.lbl_Phone.Location = new System.Drawing.Point(475, 273);
            this.lbl_Phone.Name = "lbl_Phone";
            this.lbl_Phone.Size = new System.Drawing.Size(38, 13);
            this.lbl_Phone.TabIndex = 18;
            this.lbl_Phone.Text = "Phone";
            // 
            // lbl_LastName
            // 
            this.lbl_LastName.AutoSize = true;
            this.lbl_LastName.Location = new System.Drawing.Point(91, 273);
            this.lbl_LastName.Name = "lbl_LastName";
            this.lbl_LastName.Size = new System.Drawing.Size(56, 13);
            this.lbl_LastName.TabIndex = 17;
            this.lbl_LastName.Text = "Last name";
            // 
            // lbl_Zip
            // 
            this.lbl_Zip.AutoSize = true;
            this.lbl_Zip.Location = new System.Drawing.Point(413, 273);
            this.lbl_Zip.Name = "lbl_Zip";
            this.lbl_Zip.Size = new System.Drawing.Size(22, 13);
            this.lbl_Zip.TabIndex = 16;
            this.lbl_Zip.Text = "Zip";
            // 
            // lbl_State
            // 
            this.lbl_State.AutoSize = true;
            this.lbl_State.Location = new System.Drawing.Point(353, 273);
            this.lbl_State.Name = "lbl_State";
            this.lbl_State.Size = new System.Drawing.Size(32, 13);
            this.lbl_State.TabIndex = 15;
            this.lbl_State.Text = "State";
            // 
            // lbl_City
            // 
            this.lbl_City.AutoSize = true;
            this.lbl_City.Location = new System.Drawing.Point(279, 273);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new System.Drawing.Size(24, 13);
            this.lbl_City.TabIndex = 14;
            this.lbl_City.Text = "City";
            // 
            // lbl_Email
            // 
            this.lbl_Email.AutoSize = true;
            this.lbl_Email.Location = new System.Drawing.Point(647, 273);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(32, 13);
            this.lbl_Email.TabIndex = 13;
            this.lbl_Email.Text = "Email";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(173, 273);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(45, 13);
            this.lbl_Address.TabIndex = 12;
            this.lbl_Address.Text = "Address";
            // 
            // tb_MobilePhone
            // 
            this.tb_MobilePhone.Location = new System.Drawing.Point(564, 289);
            this.tb_MobilePhone.Name = "tb_MobilePhone";
            this.tb_MobilePhone.Size = new System.Drawing.Size(80, 20);
            this.tb_MobilePhone.TabIndex = 7;
            // 
            // tb_Email
            // 
            this.tb_Email.Location = new System.Drawing.Point(650, 289);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.Size = new System.Drawing.Size(100, 20);
            this.tb_Email.TabIndex = 8;
            // 
            // tb_Phone
            // 
            this.tb_Phone.Location = new System.Drawing.Point(478, 289);
            this.tb_Phone.Name = "tb_Phone";
            this.tb_Phone.Size = new System.Drawing.Size(80, 20);
            this.tb_Phone.TabIndex = 6;
            // 
            // tb_Zip
            // 
            this.tb_Zip.Location = new System.Drawing.Point(416, 289);
            this.tb_Zip.Name = "tb_Zip";
            this.tb_Zip.Size = new System.Drawing.Size(54, 20);
            this.tb_Zip.TabIndex = 5;
            // 
            // tb_Region
            // 
            this.tb_Region.Location = new System.Drawing.Point(356, 289);
            this.tb_Region.Name = "tb_Region";
            this.tb_Region.Size = new System.Drawing.Size(54, 20);
            this.tb_Region.TabIndex = 4;
            // 
            // tb_City
            // 
            this.tb_City.Location = new System.Drawing.Point(282, 289);
            this.tb_City.Name = "tb_City";
            this.tb_City.Size = new System.Drawing.Size(68, 20);
            this.tb_City.TabIndex = 3;
            // 
            // tb_Address
            // 
            this.tb_Address.Location = new System.Drawing.Point(176, 289);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.Size = new System.Drawing.Size(100, 20);
            this.tb_Address.TabIndex = 2;
            // 
            // tb_LastName
            // 
            this.tb_LastName.Location = new System.Drawing.Point(94, 289);
            this.tb_LastName.Name = "tb_LastName";
            this.tb_LastName.Size = new System.Drawing.Size(76, 20);
            this.tb_LastName.TabIndex = 1;
            // 
            // lbl_FirstName
            // 
            this.lbl_FirstName.AutoSize = true;
            this.lbl_FirstName.Location = new System.Drawing.Point(12, 273);
            this.lbl_FirstName.Name = "lbl_FirstName";
            this.lbl_FirstName.Size = new System.Drawing.Size(55, 13);
            this.lbl_FirstName.TabIndex = 2;
            this.lbl_FirstName.Text = "First name";
            // 
            // tb_FirstName
            // 
            this.tb_FirstName.Location = new System.Drawing.Point(12, 289);
            this.tb_FirstName.Name = "tb_FirstName";
            this.tb_FirstName.Size = new System.Drawing.Size(76, 20);
            this.tb_FirstName.TabIndex = 0;
            // 
            // dgv_Roster
            // 
            this.dgv_Roster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Roster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TMTeamMemberID,
            this.TMFirstName,
            this.TMLastName,
            this.TMAddress,
            this.TMCity,
            this.TMState,
            this.TMPostCode,
            this.TMPhone,
            this.TMMobilePhone,
            this.TMEmail,
            this.TMTeamFunctionID,
            this.TMUserName,
            this.TMPassword});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Roster.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Roster.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgv_Roster.Location = new System.Drawing.Point(3, 16);
            this.dgv_Roster.Name = "dgv_Roster";
            this.dgv_Roster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Roster.Size = new System.Drawing.Size(998, 231);
            this.dgv_Roster.TabIndex = 15;
            this.dgv_Roster.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Roster_CellFormatting);
            // 
            // TMTeamMemberID
            // 
            this.TMTeamMemberID.HeaderText = "Member ID";
            this.TMTeamMemberID.Name = "TMTeamMemberID";
            this.TMTeamMemberID.ReadOnly = true;
            this.TMTeamMemberID.Visible = false;
            // 
            // TMFirstName
            // 
            this.TMFirstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMFirstName.HeaderText = "First name";
            this.TMFirstName.Name = "TMFirstName";
            this.TMFirstName.ReadOnly = true;
            this.TMFirstName.Width = 80;
            // 
            // TMLastName
            // 
            this.TMLastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMLastName.HeaderText = "Last name";
            this.TMLastName.Name = "TMLastName";
            this.TMLastName.ReadOnly = true;
            this.TMLastName.Width = 81;
            // 
            // TMAddress
            // 
            this.TMAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMAddress.HeaderText = "Address";
            this.TMAddress.Name = "TMAddress";
            this.TMAddress.ReadOnly = true;
            this.TMAddress.Width = 70;
            // 
            // TMCity
            // 
            this.TMCity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMCity.HeaderText = "City";
            this.TMCity.Name = "TMCity";
            this.TMCity.ReadOnly = true;
            this.TMCity.Width = 49;
            // 
            // TMState
            // 
            this.TMState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMState.HeaderText = "State";
            this.TMState.Name = "TMState";
            this.TMState.ReadOnly = true;
            this.TMState.Width = 57;
            // 
            // TMPostCode
            // 
            this.TMPostCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMPostCode.HeaderText = "Zip";
            this.TMPostCode.Name = "TMPostCode";
            this.TMPostCode.ReadOnly = true;
            this.TMPostCode.Width = 47;
            // 
            // TMPhone
            // 
            this.TMPhone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMPhone.HeaderText = "Phone";
            this.TMPhone.Name = "TMPhone";
            this.TMPhone.ReadOnly = true;
            this.TMPhone.Width = 63;
            // 
            // TMMobilePhone
            // 
            this.TMMobilePhone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMMobilePhone.HeaderText = "Mobile phone";
            this.TMMobilePhone.Name = "TMMobilePhone";
            this.TMMobilePhone.ReadOnly = true;
            this.TMMobilePhone.Width = 96;
            // 
            // TMEmail
            // 
            this.TMEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMEmail.HeaderText = "Email";
            this.TMEmail.Name = "TMEmail";
            this.TMEmail.ReadOnly = true;
            this.TMEmail.Width = 57;
            // 
            // TMTeamFunctionID
            // 
            this.TMTeamFunctionID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMTeamFunctionID.HeaderText = "Team function";
            this.TMTeamFunctionID.Name = "TMTeamFunctionID";
            this.TMTeamFunctionID.ReadOnly = true;
            // 
            // TMUserName
            // 
            this.TMUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMUserName.HeaderText = "Username";
            this.TMUserName.Name = "TMUserName";
            this.TMUserName.ReadOnly = true;
            this.TMUserName.Width = 80;
            // 
            // TMPassword
            // 
            this.TMPassword.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TMPassword.HeaderText = "Password";
            this.TMPassword.Name = "TMPassword";
            this.TMPassword.ReadOnly = true;
            this.TMPassword.Width = 78;
            // 
            // btn_SaveRoster
            // 
            this.btn_SaveRoster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SaveRoster.Location = new System.Drawing.Point(12, 315);
            this.btn_SaveRoster.Name = "btn_SaveRoster";
            this.btn_SaveRoster.Size = new System.Drawing.Size(100, 40);
            this.btn_SaveRoster.TabIndex = 26;
            this.btn_SaveRoster.Text = "Save as XML";
            this.btn_SaveRoster.UseVisualStyleBackColor = true;
            this.btn_SaveRoster.Click += new System.EventHandler(this.btn_SaveRoster_Click);
            // 
            // btn_LoadFromXML
            // 
            this.btn_LoadFromXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_LoadFromXML.Location = new System.Drawing.Point(118, 315);
            this.btn_LoadFromXML.Name = "btn_LoadFromXML";
            this.btn_LoadFromXML.Size = new System.Drawing.Size(100, 40);
            this.btn_LoadFromXML.TabIndex = 27;
            this.btn_LoadFromXML.Text = "Load from XML";
            this.btn_LoadFromXML.UseVisualStyleBackColor = true;
            this.btn_LoadFromXML.Click += new System.EventHandler(this.btn_LoadFromXML_Click);
            // 
            // Roster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1004, 367);
            this.Controls.Add(this.gb_Roster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Roster";
            this.Text = "Roster";
            this.Load += new System.EventHandler(this.Roster_Load);
            this.gb_Roster.ResumeLayout(false);
            this.gb_Roster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Roster)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox gb_Roster;
        private DataGridView dgv_Roster;
        private Label lbl_FirstName;
        private TextBox tb_FirstName;
        private TextBox tb_Email;
        private TextBox tb_Phone;
        private TextBox tb_Zip;
        private TextBox tb_Region;
        private TextBox tb_City;
        private TextBox tb_Address;
        private TextBox tb_LastName;
        private Label lbl_TeamFunction;
        private Label lbl_MobilePhone;
        private Label lbl_Phone;
        private Label lbl_LastName;
        private Label lbl_Zip;
        private Label lbl_State;
        private Label lbl_City;
        private Label lbl_Email;
        private Label lbl_Address;
        private TextBox tb_MobilePhone;
        private Label lbl_Password;
        private Label lbl_UserName;
        private TextBox tb_Paswword;
        private TextBox tb_UserName;
        private Button btn_Add;
        private Button btn_Cancel;
        private Button btn_Remove;
        private ComboBox cb_TeamFunction;
        private DataGridViewTextBoxColumn TMTeamMemberID;
        private DataGridViewTextBoxColumn TMFirstName;
        private DataGridViewTextBoxColumn TMLastName;
        private DataGridViewTextBoxColumn TMAddress;
        private DataGridViewTextBoxColumn TMCity;
        private DataGridViewTextBoxColumn TMState;
        private DataGridViewTextBoxColumn TMPostCode;
        private DataGridViewTextBoxColumn TMPhone;
        private DataGridViewTextBoxColumn TMMobilePhone;
        private DataGridViewTextBoxColumn TMEmail;
        private DataGridViewTextBoxColumn TMTeamFunctionID;
        private DataGridViewTextBoxColumn TMUserName;
        private DataGridViewTextBoxColumn TMPassword;
        private Label label1;
        private Button btn_LoadFromXML;
        private Button btn_SaveRoster;

    }
}
