namespace BackOffice
{
    partial class EditCustomer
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
            this.gb_Customer = new System.Windows.Forms.GroupBox();
            this.lbl_FirstName = new System.Windows.Forms.Label();
            this.tb_FirstName = new System.Windows.Forms.TextBox();
            this.lbl_LastName = new System.Windows.Forms.Label();
            this.tb_LastName = new System.Windows.Forms.TextBox();
            this.lbl_StreetAddress = new System.Windows.Forms.Label();
            this.tb_StreetAddress = new System.Windows.Forms.TextBox();
            this.lbl_Postcode = new System.Windows.Forms.Label();
            this.tb_Postcode = new System.Windows.Forms.TextBox();
            this.lbl_City = new System.Windows.Forms.Label();
            this.tb_City = new System.Windows.Forms.TextBox();
            this.lbl_Region = new System.Windows.Forms.Label();
            this.tb_Region = new System.Windows.Forms.TextBox();
            this.lbl_Country = new System.Windows.Forms.Label();
            this.tb_Country = new System.Windows.Forms.TextBox();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.tb_Email = new System.Windows.Forms.TextBox();
            this.lbl_Phone = new System.Windows.Forms.Label();
            this.tb_Phone = new System.Windows.Forms.TextBox();
            this.lbl_MobilePhone = new System.Windows.Forms.Label();
            this.tb_MobilePhone = new System.Windows.Forms.TextBox();
            this.lbl_CustomerComment = new System.Windows.Forms.Label();
            this.tb_CustomerComment = new System.Windows.Forms.TextBox();
            this.lbl_CollectionQuestion = new System.Windows.Forms.Label();
            this.tb_CollectionQuestion = new System.Windows.Forms.TextBox();
            this.lbl_CollectionAnswer = new System.Windows.Forms.Label();
            this.tb_CollectionAnswer = new System.Windows.Forms.TextBox();
            this.cb_EmailList = new System.Windows.Forms.CheckBox();
            this.gb_Billing = new System.Windows.Forms.GroupBox();
            this.lbl_BillingFirstName = new System.Windows.Forms.Label();
            this.tb_BillingFirstName = new System.Windows.Forms.TextBox();
            this.lbl_BillingLastName = new System.Windows.Forms.Label();
            this.tb_BillingLastName = new System.Windows.Forms.TextBox();
            this.lbl_BillingStreetAddress = new System.Windows.Forms.Label();
            this.tb_BillingStreetAddress = new System.Windows.Forms.TextBox();
            this.lbl_BillingPostcode = new System.Windows.Forms.Label();
            this.tb_BillingPostcode = new System.Windows.Forms.TextBox();
            this.lbl_BillingCity = new System.Windows.Forms.Label();
            this.tb_BillingCity = new System.Windows.Forms.TextBox();
            this.lbl_BillingRegion = new System.Windows.Forms.Label();
            this.tb_BillingRegion = new System.Windows.Forms.TextBox();
            this.lbl_BillingEmail = new System.Windows.Forms.Label();
            this.tb_BillingEmail = new System.Windows.Forms.TextBox();
            this.lbl_BillingPhone = new System.Windows.Forms.Label();
            this.tb_BillingPhone = new System.Windows.Forms.TextBox();
            this.lbl_User = new System.Windows.Forms.Label();
            this.cb_Username = new System.Windows.Forms.ComboBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.gb_Customer.SuspendLayout();
            this.gb_Billing.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Customer
            // 
            this.gb_Customer.Controls.Add(this.lbl_FirstName);
            this.gb_Customer.Controls.Add(this.tb_FirstName);
            this.gb_Customer.Controls.Add(this.lbl_LastName);
            this.gb_Customer.Controls.Add(this.tb_LastName);
            this.gb_Customer.Controls.Add(this.lbl_StreetAddress);
            this.gb_Customer.Controls.Add(this.tb_StreetAddress);
            this.gb_Customer.Controls.Add(this.lbl_Postcode);
            this.gb_Customer.Controls.Add(this.tb_Postcode);
            this.gb_Customer.Controls.Add(this.lbl_City);
            this.gb_Customer.Controls.Add(this.tb_City);
            this.gb_Customer.Controls.Add(this.lbl_Region);
            this.gb_Customer.Controls.Add(this.tb_Region);
            this.gb_Customer.Controls.Add(this.lbl_Country);
            this.gb_Customer.Controls.Add(this.tb_Country);
            this.gb_Customer.Controls.Add(this.lbl_Email);
            this.gb_Customer.Controls.Add(this.tb_Email);
            this.gb_Customer.Controls.Add(this.lbl_Phone);
            this.gb_Customer.Controls.Add(this.tb_Phone);
            this.gb_Customer.Controls.Add(this.lbl_MobilePhone);
            this.gb_Customer.Controls.Add(this.tb_MobilePhone);
            this.gb_Customer.Controls.Add(this.lbl_CustomerComment);
            this.gb_Customer.Controls.Add(this.tb_CustomerComment);
            this.gb_Customer.Controls.Add(this.lbl_CollectionQuestion);
            this.gb_Customer.Controls.Add(this.tb_CollectionQuestion);
            this.gb_Customer.Controls.Add(this.lbl_CollectionAnswer);
            this.gb_Customer.Controls.Add(this.tb_CollectionAnswer);
            this.gb_Customer.Controls.Add(this.cb_EmailList);
            this.gb_Customer.ForeColor = System.Drawing.Color.Silver;
            this.gb_Customer.Location = new System.Drawing.Point(12, 12);
            this.gb_Customer.Name = "gb_Customer";
            this.gb_Customer.Size = new System.Drawing.Size(308, 388);
            this.gb_Customer.TabIndex = 0;
            this.gb_Customer.TabStop = false;
            this.gb_Customer.Text = "Customer";
            // 
            // lbl_FirstName
            // 
            this.lbl_FirstName.Location = new System.Drawing.Point(6, 22);
            this.lbl_FirstName.Name = "lbl_FirstName";
            this.lbl_FirstName.Size = new System.Drawing.Size(105, 13);
            this.lbl_FirstName.TabIndex = 1;
            this.lbl_FirstName.Text = "First name";
            // 
            // tb_FirstName
            // 
            this.tb_FirstName.Location = new System.Drawing.Point(115, 19);
            this.tb_FirstName.Name = "tb_FirstName";
            this.tb_FirstName.Size = new System.Drawing.Size(185, 20);
            this.tb_FirstName.TabIndex = 2;
            this.tb_FirstName.Tag = "FirstName";
            // 
            // lbl_LastName
            // 
            this.lbl_LastName.Location = new System.Drawing.Point(6, 48);
            this.lbl_LastName.Name = "lbl_LastName";
            this.lbl_LastName.Size = new System.Drawing.Size(105, 13);
            this.lbl_LastName.TabIndex = 3;
            this.lbl_LastName.Text = "Last name";
            // 
            // tb_LastName
            // 
            this.tb_LastName.Location = new System.Drawing.Point(115, 45);
            this.tb_LastName.Name = "tb_LastName";
            this.tb_LastName.Size = new System.Drawing.Size(185, 20);
            this.tb_LastName.TabIndex = 4;
            this.tb_LastName.Tag = "LastName";
            // 
            // lbl_StreetAddress
            // 
            this.lbl_StreetAddress.Location = new System.Drawing.Point(6, 74);
            this.lbl_StreetAddress.Name = "lbl_StreetAddress";
            this.lbl_StreetAddress.Size = new System.Drawing.Size(105, 13);
            this.lbl_StreetAddress.TabIndex = 5;
            this.lbl_StreetAddress.Text = "Street address";
            // 
            // tb_StreetAddress
            // 
            this.tb_StreetAddress.Location = new System.Drawing.Point(115, 71);
            this.tb_StreetAddress.Name = "tb_StreetAddress";
            this.tb_StreetAddress.Size = new System.Drawing.Size(185, 20);
            this.tb_StreetAddress.TabIndex = 6;
            this.tb_StreetAddress.Tag = "StreetAddress";
            // 
            // lbl_Postcode
            // 
            this.lbl_Postcode.Location = new System.Drawing.Point(6, 100);
            this.lbl_Postcode.Name = "lbl_Postcode";
            this.lbl_Postcode.Size = new System.Drawing.Size(105, 13);
            this.lbl_Postcode.TabIndex = 7;
            this.lbl_Postcode.Text = "Postcode";
            // 
            // tb_Postcode
            // 
            this.tb_Postcode.Location = new System.Drawing.Point(115, 97);
            this.tb_Postcode.Name = "tb_Postcode";
            this.tb_Postcode.Size = new System.Drawing.Size(185, 20);
            this.tb_Postcode.TabIndex = 8;
            this.tb_Postcode.Tag = "Postcode";
            // 
            // lbl_City
            // 
            this.lbl_City.Location = new System.Drawing.Point(6, 126);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new System.Drawing.Size(105, 13);
            this.lbl_City.TabIndex = 9;
            this.lbl_City.Text = "City";
            // 
            // tb_City
            // 
            this.tb_City.Location = new System.Drawing.Point(115, 123);
            this.tb_City.Name = "tb_City";
            this.tb_City.Size = new System.Drawing.Size(185, 20);
            this.tb_City.TabIndex = 10;
            this.tb_City.Tag = "City";
            // 
            // lbl_Region
            // 
            this.lbl_Region.Location = new System.Drawing.Point(6, 152);
            this.lbl_Region.Name = "lbl_Region";
            this.lbl_Region.Size = new System.Drawing.Size(105, 13);
            this.lbl_Region.TabIndex = 11;
            this.lbl_Region.Text = "Region";
            // 
            // tb_Region
            // 
            this.tb_Region.Location = new System.Drawing.Point(115, 149);
            this.tb_Region.Name = "tb_Region";
            this.tb_Region.Size = new System.Drawing.Size(185, 20);
            this.tb_Region.TabIndex = 12;
            this.tb_Region.Tag = "Region";
            // 
            // lbl_Country
            // 
            this.lbl_Country.Location = new System.Drawing.Point(6, 178);
            this.lbl_Country.Name = "lbl_Country";
            this.lbl_Country.Size = new System.Drawing.Size(105, 13);
            this.lbl_Country.TabIndex = 13;
            this.lbl_Country.Text = "Country";
            // 
            // tb_Country
            // 
            this.tb_Country.Location = new System.Drawing.Point(115, 175);
            this.tb_Country.Name = "tb_Country";
            this.tb_Country.Size = new System.Drawing.Size(185, 20);
            this.tb_Country.TabIndex = 14;
            this.tb_Country.Tag = "Country";
            // 
            // lbl_Email
            // 
            this.lbl_Email.Location = new System.Drawing.Point(6, 204);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(105, 13);
            this.lbl_Email.TabIndex = 15;
            this.lbl_Email.Text = "Email";
            // 
            // tb_Email
            // 
            this.tb_Email.Location = new System.Drawing.Point(115, 201);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.Size = new System.Drawing.Size(185, 20);
            this.tb_Email.TabIndex = 16;
            this.tb_Email.Tag = "Email";
            // 
            // lbl_Phone
            // 
            this.lbl_Phone.Location = new System.Drawing.Point(6, 230);
            this.lbl_Phone.Name = "lbl_Phone";
            this.lbl_Phone.Size = new System.Drawing.Size(105, 13);
            this.lbl_Phone.TabIndex = 17;
            this.lbl_Phone.Text = "Phone";
            // 
            // tb_Phone
            // 
            this.tb_Phone.Location = new System.Drawing.Point(115, 227);
            this.tb_Phone.Name = "tb_Phone";
            this.tb_Phone.Size = new System.Drawing.Size(185, 20);
            this.tb_Phone.TabIndex = 18;
            this.tb_Phone.Tag = "Phone";
            // 
            // lbl_MobilePhone
            // 
            this.lbl_MobilePhone.Location = new System.Drawing.Point(6, 256);
            this.lbl_MobilePhone.Name = "lbl_MobilePhone";
            this.lbl_MobilePhone.Size = new System.Drawing.Size(105, 13);
            this.lbl_MobilePhone.TabIndex = 19;
            this.lbl_MobilePhone.Text = "Mobile phone";
            // 
            // tb_MobilePhone
            // 
            this.tb_MobilePhone.Location = new System.Drawing.Point(115, 253);
            this.tb_MobilePhone.Name = "tb_MobilePhone";
            this.tb_MobilePhone.Size = new System.Drawing.Size(185, 20);
            this.tb_MobilePhone.TabIndex = 20;
            this.tb_MobilePhone.Tag = "MobilePhone";
            // 
            // lbl_CustomerComment
            // 
            this.lbl_CustomerComment.Location = new System.Drawing.Point(6, 282);
            this.lbl_CustomerComment.Name = "lbl_CustomerComment";
            this.lbl_CustomerComment.Size = new System.Drawing.Size(105, 13);
            this.lbl_CustomerComment.TabIndex = 21;
            this.lbl_CustomerComment.Text = "Comment";
            // 
            // tb_CustomerComment
            // 
            this.tb_CustomerComment.Location = new System.Drawing.Point(115, 279);
            this.tb_CustomerComment.Name = "tb_CustomerComment";
            this.tb_CustomerComment.Size = new System.Drawing.Size(185, 20);
            this.tb_CustomerComment.TabIndex = 22;
            this.tb_CustomerComment.Tag = "CustomerComment";
            // 
            // lbl_CollectionQuestion
            // 
            this.lbl_CollectionQuestion.Location = new System.Drawing.Point(6, 308);
            this.lbl_CollectionQuestion.Name = "lbl_CollectionQuestion";
            this.lbl_CollectionQuestion.Size = new System.Drawing.Size(105, 13);
            this.lbl_CollectionQuestion.TabIndex = 23;
            this.lbl_CollectionQuestion.Text = "Collection question";
            // 
            // tb_CollectionQuestion
            // 
            this.tb_CollectionQuestion.Location = new System.Drawing.Point(115, 305);
            this.tb_CollectionQuestion.Name = "tb_CollectionQuestion";
            this.tb_CollectionQuestion.Size = new System.Drawing.Size(185, 20);
            this.tb_CollectionQuestion.TabIndex = 24;
            this.tb_CollectionQuestion.Tag = "CollectionQuestion";
            // 
            // lbl_CollectionAnswer
            // 
            this.lbl_CollectionAnswer.Location = new System.Drawing.Point(6, 334);
            this.lbl_CollectionAnswer.Name = "lbl_CollectionAnswer";
            this.lbl_CollectionAnswer.Size = new System.Drawing.Size(105, 13);
            this.lbl_CollectionAnswer.TabIndex = 25;
            this.lbl_CollectionAnswer.Text = "Collection answer";
            // 
            // tb_CollectionAnswer
            // 
            this.tb_CollectionAnswer.Location = new System.Drawing.Point(115, 331);
            this.tb_CollectionAnswer.Name = "tb_CollectionAnswer";
            this.tb_CollectionAnswer.Size = new System.Drawing.Size(185, 20);
            this.tb_CollectionAnswer.TabIndex = 26;
            this.tb_CollectionAnswer.Tag = "CollectionAnswer";
            // 
            // cb_EmailList
            // 
            this.cb_EmailList.Location = new System.Drawing.Point(115, 357);
            this.cb_EmailList.Name = "cb_EmailList";
            this.cb_EmailList.Size = new System.Drawing.Size(185, 17);
            this.cb_EmailList.TabIndex = 27;
            this.cb_EmailList.Tag = "EmailList";
            this.cb_EmailList.Text = "On the email list";
            this.cb_EmailList.UseVisualStyleBackColor = true;
            // 
            // gb_Billing
            // 
            this.gb_Billing.Controls.Add(this.lbl_BillingFirstName);
            this.gb_Billing.Controls.Add(this.tb_BillingFirstName);
            this.gb_Billing.Controls.Add(this.lbl_BillingLastName);
            this.gb_Billing.Controls.Add(this.tb_BillingLastName);
            this.gb_Billing.Controls.Add(this.lbl_BillingStreetAddress);
            this.gb_Billing.Controls.Add(this.tb_BillingStreetAddress);
            this.gb_Billing.Controls.Add(this.lbl_BillingPostcode);
            this.gb_Billing.Controls.Add(this.tb_BillingPostcode);
            this.gb_Billing.Controls.Add(this.lbl_BillingCity);
            this.gb_Billing.Controls.Add(this.tb_BillingCity);
            this.gb_Billing.Controls.Add(this.lbl_BillingRegion);
            this.gb_Billing.Controls.Add(this.tb_BillingRegion);
            this.gb_Billing.Controls.Add(this.lbl_BillingEmail);
            this.gb_Billing.Controls.Add(this.tb_BillingEmail);
            this.gb_Billing.Controls.Add(this.lbl_BillingPhone);
            this.gb_Billing.Controls.Add(this.tb_BillingPhone);
            this.gb_Billing.ForeColor = System.Drawing.Color.Silver;
            this.gb_Billing.Location = new System.Drawing.Point(326, 12);
            this.gb_Billing.Name = "gb_Billing";
            this.gb_Billing.Size = new System.Drawing.Size(308, 232);
            this.gb_Billing.TabIndex = 28;
            this.gb_Billing.TabStop = false;
            this.gb_Billing.Text = "Billing";
            // 
            // lbl_BillingFirstName
            // 
            this.lbl_BillingFirstName.Location = new System.Drawing.Point(6, 22);
            this.lbl_BillingFirstName.Name = "lbl_BillingFirstName";
            this.lbl_BillingFirstName.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingFirstName.TabIndex = 29;
            this.lbl_BillingFirstName.Text = "First name";
            // 
            // tb_BillingFirstName
            // 
            this.tb_BillingFirstName.Location = new System.Drawing.Point(115, 19);
            this.tb_BillingFirstName.Name = "tb_BillingFirstName";
            this.tb_BillingFirstName.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingFirstName.TabIndex = 30;
            this.tb_BillingFirstName.Tag = "BillingFirstName";
            // 
            // lbl_BillingLastName
            // 
            this.lbl_BillingLastName.Location = new System.Drawing.Point(6, 48);
            this.lbl_BillingLastName.Name = "lbl_BillingLastName";
            this.lbl_BillingLastName.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingLastName.TabIndex = 31;
            this.lbl_BillingLastName.Text = "Last name";
            // 
            // tb_BillingLastName
            // 
            this.tb_BillingLastName.Location = new System.Drawing.Point(115, 45);
            this.tb_BillingLastName.Name = "tb_BillingLastName";
            this.tb_BillingLastName.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingLastName.TabIndex = 32;
            this.tb_BillingLastName.Tag = "BillingLastName";
            // 
            // lbl_BillingStreetAddress
            // 
            this.lbl_BillingStreetAddress.Location = new System.Drawing.Point(6, 74);
            this.lbl_BillingStreetAddress.Name = "lbl_BillingStreetAddress";
            this.lbl_BillingStreetAddress.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingStreetAddress.TabIndex = 33;
            this.lbl_BillingStreetAddress.Text = "Street address";
            // 
            // tb_BillingStreetAddress
            // 
            this.tb_BillingStreetAddress.Location = new System.Drawing.Point(115, 71);
            this.tb_BillingStreetAddress.Name = "tb_BillingStreetAddress";
            this.tb_BillingStreetAddress.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingStreetAddress.TabIndex = 34;
            this.tb_BillingStreetAddress.Tag = "BillingStreetAddress";
            // 
            // lbl_BillingPostcode
            // 
            this.lbl_BillingPostcode.Location = new System.Drawing.Point(6, 100);
            this.lbl_BillingPostcode.Name = "lbl_BillingPostcode";
            this.lbl_BillingPostcode.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingPostcode.TabIndex = 35;
            this.lbl_BillingPostcode.Text = "Postcode";
            // 
            // tb_BillingPostcode
            // 
            this.tb_BillingPostcode.Location = new System.Drawing.Point(115, 97);
            this.tb_BillingPostcode.Name = "tb_BillingPostcode";
            this.tb_BillingPostcode.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingPostcode.TabIndex = 36;
            this.tb_BillingPostcode.Tag = "BillingPostcode";
            // 
            // lbl_BillingCity
            // 
            this.lbl_BillingCity.Location = new System.Drawing.Point(6, 126);
            this.lbl_BillingCity.Name = "lbl_BillingCity";
            this.lbl_BillingCity.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingCity.TabIndex = 37;
            this.lbl_BillingCity.Text = "City";
            // 
            // tb_BillingCity
            // 
            this.tb_BillingCity.Location = new System.Drawing.Point(115, 123);
            this.tb_BillingCity.Name = "tb_BillingCity";
            this.tb_BillingCity.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingCity.TabIndex = 38;
            this.tb_BillingCity.Tag = "BillingCity";
            // 
            // lbl_BillingRegion
            // 
            this.lbl_BillingRegion.Location = new System.Drawing.Point(6, 152);
            this.lbl_BillingRegion.Name = "lbl_BillingRegion";
            this.lbl_BillingRegion.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingRegion.TabIndex = 39;
            this.lbl_BillingRegion.Text = "Region";
            // 
            // tb_BillingRegion
            // 
            this.tb_BillingRegion.Location = new System.Drawing.Point(115, 149);
            this.tb_BillingRegion.Name = "tb_BillingRegion";
            this.tb_BillingRegion.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingRegion.TabIndex = 40;
            this.tb_BillingRegion.Tag = "BillingRegion";
            // 
            // lbl_BillingEmail
            // 
            this.lbl_BillingEmail.Location = new System.Drawing.Point(6, 178);
            this.lbl_BillingEmail.Name = "lbl_BillingEmail";
            this.lbl_BillingEmail.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingEmail.TabIndex = 41;
            this.lbl_BillingEmail.Text = "Email";
            // 
            // tb_BillingEmail
            // 
            this.tb_BillingEmail.Location = new System.Drawing.Point(115, 175);
            this.tb_BillingEmail.Name = "tb_BillingEmail";
            this.tb_BillingEmail.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingEmail.TabIndex = 42;
            this.tb_BillingEmail.Tag = "BillingEmail";
            // 
            // lbl_BillingPhone
            // 
            this.lbl_BillingPhone.Location = new System.Drawing.Point(6, 204);
            this.lbl_BillingPhone.Name = "lbl_BillingPhone";
            this.lbl_BillingPhone.Size = new System.Drawing.Size(105, 13);
            this.lbl_BillingPhone.TabIndex = 43;
            this.lbl_BillingPhone.Text = "Phone";
            // 
            // tb_BillingPhone
            // 
            this.tb_BillingPhone.Location = new System.Drawing.Point(115, 201);
            this.tb_BillingPhone.Name = "tb_BillingPhone";
            this.tb_BillingPhone.Size = new System.Drawing.Size(185, 20);
            this.tb_BillingPhone.TabIndex = 44;
            this.tb_BillingPhone.Tag = "BillingPhone";
            // 
            // lbl_User
            // 
            this.lbl_User.AutoSize = true;
            this.lbl_User.Location = new System.Drawing.Point(332, 256);
            this.lbl_User.Name = "lbl_User";
            this.lbl_User.Size = new System.Drawing.Size(29, 13);
            this.lbl_User.TabIndex = 45;
            this.lbl_User.Text = "User";
            // 
            // cb_Username
            // 
            this.cb_Username.FormattingEnabled = true;
            this.cb_Username.Location = new System.Drawing.Point(332, 272);
            this.cb_Username.Name = "cb_Username";
            this.cb_Username.Size = new System.Drawing.Size(136, 21);
            this.cb_Username.TabIndex = 46;
            this.cb_Username.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Username.SelectedIndexChanged += new System.EventHandler(this.cb_Username_SelectedIndexChanged);
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(332, 299);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(53, 13);
            this.lbl_Password.TabIndex = 47;
            this.lbl_Password.Text = "Password";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(332, 315);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(136, 20);
            this.tb_Password.TabIndex = 48;
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.TextChanged += new System.EventHandler(this.tb_Password_TextChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(492, 256);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(142, 50);
            this.btn_Cancel.TabIndex = 49;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Location = new System.Drawing.Point(492, 312);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(142, 62);
            this.btn_Save.TabIndex = 50;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // EditCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(646, 412);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.cb_Username);
            this.Controls.Add(this.lbl_User);
            this.Controls.Add(this.gb_Billing);
            this.Controls.Add(this.gb_Customer);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EditCustomer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit customer";
            this.Load += new System.EventHandler(this.EditCustomer_Load);
            this.gb_Customer.ResumeLayout(false);
            this.gb_Customer.PerformLayout();
            this.gb_Billing.ResumeLayout(false);
            this.gb_Billing.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Customer;
        private System.Windows.Forms.Label lbl_FirstName;
        private System.Windows.Forms.TextBox tb_FirstName;
        private System.Windows.Forms.Label lbl_LastName;
        private System.Windows.Forms.TextBox tb_LastName;
        private System.Windows.Forms.Label lbl_StreetAddress;
        private System.Windows.Forms.TextBox tb_StreetAddress;
        private System.Windows.Forms.Label lbl_Postcode;
        private System.Windows.Forms.TextBox tb_Postcode;
        private System.Windows.Forms.Label lbl_City;
        private System.Windows.Forms.TextBox tb_City;
        private System.Windows.Forms.Label lbl_Region;
        private System.Windows.Forms.TextBox tb_Region;
        private System.Windows.Forms.Label lbl_Country;
        private System.Windows.Forms.TextBox tb_Country;
        private System.Windows.Forms.Label lbl_Email;
        private System.Windows.Forms.TextBox tb_Email;
        private System.Windows.Forms.Label lbl_Phone;
        private System.Windows.Forms.TextBox tb_Phone;
        private System.Windows.Forms.Label lbl_MobilePhone;
        private System.Windows.Forms.TextBox tb_MobilePhone;
        private System.Windows.Forms.Label lbl_CustomerComment;
        private System.Windows.Forms.TextBox tb_CustomerComment;
        private System.Windows.Forms.Label lbl_CollectionQuestion;
        private System.Windows.Forms.TextBox tb_CollectionQuestion;
        private System.Windows.Forms.Label lbl_CollectionAnswer;
        private System.Windows.Forms.TextBox tb_CollectionAnswer;
        private System.Windows.Forms.CheckBox cb_EmailList;
        private System.Windows.Forms.GroupBox gb_Billing;
        private System.Windows.Forms.Label lbl_BillingFirstName;
        private System.Windows.Forms.TextBox tb_BillingFirstName;
        private System.Windows.Forms.Label lbl_BillingLastName;
        private System.Windows.Forms.TextBox tb_BillingLastName;
        private System.Windows.Forms.Label lbl_BillingStreetAddress;
        private System.Windows.Forms.TextBox tb_BillingStreetAddress;
        private System.Windows.Forms.Label lbl_BillingPostcode;
        private System.Windows.Forms.TextBox tb_BillingPostcode;
        private System.Windows.Forms.Label lbl_BillingCity;
        private System.Windows.Forms.TextBox tb_BillingCity;
        private System.Windows.Forms.Label lbl_BillingRegion;
        private System.Windows.Forms.TextBox tb_BillingRegion;
        private System.Windows.Forms.Label lbl_BillingEmail;
        private System.Windows.Forms.TextBox tb_BillingEmail;
        private System.Windows.Forms.Label lbl_BillingPhone;
        private System.Windows.Forms.TextBox tb_BillingPhone;
        private System.Windows.Forms.Label lbl_User;
        private System.Windows.Forms.ComboBox cb_Username;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
    }
}
