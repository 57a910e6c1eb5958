namespace BackOffice
{
    partial class CCDetails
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
            this.lbl_NoCard = new System.Windows.Forms.Label();
            this.lbl_CCTypeText = new System.Windows.Forms.Label();
            this.lbl_CCType = new System.Windows.Forms.Label();
            this.lbl_CCNumberText = new System.Windows.Forms.Label();
            this.lbl_CCNumber = new System.Windows.Forms.Label();
            this.lbl_NameOnCardText = new System.Windows.Forms.Label();
            this.lbl_NameOnCard = new System.Windows.Forms.Label();
            this.lbl_ExpireDateText = new System.Windows.Forms.Label();
            this.lbl_ExpireDate = new System.Windows.Forms.Label();
            this.lbl_StartDateText = new System.Windows.Forms.Label();
            this.lbl_StartDate = new System.Windows.Forms.Label();
            this.lbl_CV2Text = new System.Windows.Forms.Label();
            this.lbl_CV2 = new System.Windows.Forms.Label();
            this.lbl_IssueNumberText = new System.Windows.Forms.Label();
            this.lbl_IssueNumber = new System.Windows.Forms.Label();
            this.lbl_StreetAddressText = new System.Windows.Forms.Label();
            this.lbl_StreetAddress = new System.Windows.Forms.Label();
            this.lbl_CityText = new System.Windows.Forms.Label();
            this.lbl_City = new System.Windows.Forms.Label();
            this.lbl_StateText = new System.Windows.Forms.Label();
            this.lbl_State = new System.Windows.Forms.Label();
            this.lbl_ZipText = new System.Windows.Forms.Label();
            this.lbl_Zip = new System.Windows.Forms.Label();
            this.lbl_CountryText = new System.Windows.Forms.Label();
            this.lbl_Country = new System.Windows.Forms.Label();
            this.lbl_PhoneText = new System.Windows.Forms.Label();
            this.lbl_Phone = new System.Windows.Forms.Label();
            this.lbl_AmountAuthorizedText = new System.Windows.Forms.Label();
            this.lbl_AmountAuthorized = new System.Windows.Forms.Label();
            this.lbl_AgreedText = new System.Windows.Forms.Label();
            this.lbl_Agreed = new System.Windows.Forms.Label();
            this.lbl_CardChargedText = new System.Windows.Forms.Label();
            this.lbl_CardCharged = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_NoCard
            // 
            this.lbl_NoCard.Location = new System.Drawing.Point(12, 12);
            this.lbl_NoCard.Name = "lbl_NoCard";
            this.lbl_NoCard.Size = new System.Drawing.Size(318, 13);
            this.lbl_NoCard.TabIndex = 0;
            this.lbl_NoCard.Visible = false;
            this.lbl_NoCard.Text = "No credit card details are stored for this customer.";
            // 
            // lbl_CCTypeText
            // 
            this.lbl_CCTypeText.Location = new System.Drawing.Point(12, 35);
            this.lbl_CCTypeText.Name = "lbl_CCTypeText";
            this.lbl_CCTypeText.Size = new System.Drawing.Size(110, 13);
            this.lbl_CCTypeText.TabIndex = 1;
            this.lbl_CCTypeText.Text = "Card type";
            // 
            // lbl_CCType
            // 
            this.lbl_CCType.Location = new System.Drawing.Point(130, 35);
            this.lbl_CCType.Name = "lbl_CCType";
            this.lbl_CCType.Size = new System.Drawing.Size(200, 13);
            this.lbl_CCType.TabIndex = 2;
            this.lbl_CCType.Tag = "CCType";
            this.lbl_CCType.Text = "";
            // 
            // lbl_CCNumberText
            // 
            this.lbl_CCNumberText.Location = new System.Drawing.Point(12, 57);
            this.lbl_CCNumberText.Name = "lbl_CCNumberText";
            this.lbl_CCNumberText.Size = new System.Drawing.Size(110, 13);
            this.lbl_CCNumberText.TabIndex = 3;
            this.lbl_CCNumberText.Text = "Card number";
            // 
            // lbl_CCNumber
            // 
            this.lbl_CCNumber.Location = new System.Drawing.Point(130, 57);
            this.lbl_CCNumber.Name = "lbl_CCNumber";
            this.lbl_CCNumber.Size = new System.Drawing.Size(200, 13);
            this.lbl_CCNumber.TabIndex = 4;
            this.lbl_CCNumber.Tag = "CCNumber";
            this.lbl_CCNumber.Text = "";
            // 
            // lbl_NameOnCardText
            // 
            this.lbl_NameOnCardText.Location = new System.Drawing.Point(12, 79);
            this.lbl_NameOnCardText.Name = "lbl_NameOnCardText";
            this.lbl_NameOnCardText.Size = new System.Drawing.Size(110, 13);
            this.lbl_NameOnCardText.TabIndex = 5;
            this.lbl_NameOnCardText.Text = "Name on card";
            // 
            // lbl_NameOnCard
            // 
            this.lbl_NameOnCard.Location = new System.Drawing.Point(130, 79);
            this.lbl_NameOnCard.Name = "lbl_NameOnCard";
            this.lbl_NameOnCard.Size = new System.Drawing.Size(200, 13);
            this.lbl_NameOnCard.TabIndex = 6;
            this.lbl_NameOnCard.Tag = "NameOnCard";
            this.lbl_NameOnCard.Text = "";
            // 
            // lbl_ExpireDateText
            // 
            this.lbl_ExpireDateText.Location = new System.Drawing.Point(12, 101);
            this.lbl_ExpireDateText.Name = "lbl_ExpireDateText";
            this.lbl_ExpireDateText.Size = new System.Drawing.Size(110, 13);
            this.lbl_ExpireDateText.TabIndex = 7;
            this.lbl_ExpireDateText.Text = "Expires";
            // 
            // lbl_ExpireDate
            // 
            this.lbl_ExpireDate.Location = new System.Drawing.Point(130, 101);
            this.lbl_ExpireDate.Name = "lbl_ExpireDate";
            this.lbl_ExpireDate.Size = new System.Drawing.Size(200, 13);
            this.lbl_ExpireDate.TabIndex = 8;
            this.lbl_ExpireDate.Tag = "ExpireDate";
            this.lbl_ExpireDate.Text = "";
            // 
            // lbl_StartDateText
            // 
            this.lbl_StartDateText.Location = new System.Drawing.Point(12, 123);
            this.lbl_StartDateText.Name = "lbl_StartDateText";
            this.lbl_StartDateText.Size = new System.Drawing.Size(110, 13);
            this.lbl_StartDateText.TabIndex = 9;
            this.lbl_StartDateText.Text = "Valid from";
            // 
            // lbl_StartDate
            // 
            this.lbl_StartDate.Location = new System.Drawing.Point(130, 123);
            this.lbl_StartDate.Name = "lbl_StartDate";
            this.lbl_StartDate.Size = new System.Drawing.Size(200, 13);
            this.lbl_StartDate.TabIndex = 10;
            this.lbl_StartDate.Tag = "StartDate";
            this.lbl_StartDate.Text = "";
            // 
            // lbl_CV2Text
            // 
            this.lbl_CV2Text.Location = new System.Drawing.Point(12, 145);
            this.lbl_CV2Text.Name = "lbl_CV2Text";
            this.lbl_CV2Text.Size = new System.Drawing.Size(110, 13);
            this.lbl_CV2Text.TabIndex = 11;
            this.lbl_CV2Text.Text = "CV2";
            // 
            // lbl_CV2
            // 
            this.lbl_CV2.Location = new System.Drawing.Point(130, 145);
            this.lbl_CV2.Name = "lbl_CV2";
            this.lbl_CV2.Size = new System.Drawing.Size(200, 13);
            this.lbl_CV2.TabIndex = 12;
            this.lbl_CV2.Tag = "CV2";
            this.lbl_CV2.Text = "";
            // 
            // lbl_IssueNumberText
            // 
            this.lbl_IssueNumberText.Location = new System.Drawing.Point(12, 167);
            this.lbl_IssueNumberText.Name = "lbl_IssueNumberText";
            this.lbl_IssueNumberText.Size = new System.Drawing.Size(110, 13);
            this.lbl_IssueNumberText.TabIndex = 13;
            this.lbl_IssueNumberText.Text = "Issue number";
            // 
            // lbl_IssueNumber
            // 
            this.lbl_IssueNumber.Location = new System.Drawing.Point(130, 167);
            this.lbl_IssueNumber.Name = "lbl_IssueNumber";
            this.lbl_IssueNumber.Size = new System.Drawing.Size(200, 13);
            this.lbl_IssueNumber.TabIndex = 14;
            this.lbl_IssueNumber.Tag = "IssueNumber";
            this.lbl_IssueNumber.Text = "";
            // 
            // lbl_StreetAddressText
            // 
            this.lbl_StreetAddressText.Location = new System.Drawing.Point(12, 189);
            this.lbl_StreetAddressText.Name = "lbl_StreetAddressText";
            this.lbl_StreetAddressText.Size = new System.Drawing.Size(110, 13);
            this.lbl_StreetAddressText.TabIndex = 15;
            this.lbl_StreetAddressText.Text = "Street address";
            // 
            // lbl_StreetAddress
            // 
            this.lbl_StreetAddress.Location = new System.Drawing.Point(130, 189);
            this.lbl_StreetAddress.Name = "lbl_StreetAddress";
            this.lbl_StreetAddress.Size = new System.Drawing.Size(200, 13);
            this.lbl_StreetAddress.TabIndex = 16;
            this.lbl_StreetAddress.Tag = "StreetAddress";
            this.lbl_StreetAddress.Text = "";
            // 
            // lbl_CityText
            // 
            this.lbl_CityText.Location = new System.Drawing.Point(12, 211);
            this.lbl_CityText.Name = "lbl_CityText";
            this.lbl_CityText.Size = new System.Drawing.Size(110, 13);
            this.lbl_CityText.TabIndex = 17;
            this.lbl_CityText.Text = "City";
            // 
            // lbl_City
            // 
            this.lbl_City.Location = new System.Drawing.Point(130, 211);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new System.Drawing.Size(200, 13);
            this.lbl_City.TabIndex = 18;
            this.lbl_City.Tag = "City";
            this.lbl_City.Text = "";
            // 
            // lbl_StateText
            // 
            this.lbl_StateText.Location = new System.Drawing.Point(12, 233);
            this.lbl_StateText.Name = "lbl_StateText";
            this.lbl_StateText.Size = new System.Drawing.Size(110, 13);
            this.lbl_StateText.TabIndex = 19;
            this.lbl_StateText.Text = "State";
            // 
            // lbl_State
            // 
            this.lbl_State.Location = new System.Drawing.Point(130, 233);
            this.lbl_State.Name = "lbl_State";
            this.lbl_State.Size = new System.Drawing.Size(200, 13);
            this.lbl_State.TabIndex = 20;
            this.lbl_State.Tag = "State";
            this.lbl_State.Text = "";
            // 
            // lbl_ZipText
            // 
            this.lbl_ZipText.Location = new System.Drawing.Point(12, 255);
            this.lbl_ZipText.Name = "lbl_ZipText";
            this.lbl_ZipText.Size = new System.Drawing.Size(110, 13);
            this.lbl_ZipText.TabIndex = 21;
            this.lbl_ZipText.Text = "Zip";
            // 
            // lbl_Zip
            // 
            this.lbl_Zip.Location = new System.Drawing.Point(130, 255);
            this.lbl_Zip.Name = "lbl_Zip";
            this.lbl_Zip.Size = new System.Drawing.Size(200, 13);
            this.lbl_Zip.TabIndex = 22;
            this.lbl_Zip.Tag = "Zip";
            this.lbl_Zip.Text = "";
            // 
            // lbl_CountryText
            // 
            this.lbl_CountryText.Location = new System.Drawing.Point(12, 277);
            this.lbl_CountryText.Name = "lbl_CountryText";
            this.lbl_CountryText.Size = new System.Drawing.Size(110, 13);
            this.lbl_CountryText.TabIndex = 23;
            this.lbl_CountryText.Text = "Country";
            // 
            // lbl_Country
            // 
            this.lbl_Country.Location = new System.Drawing.Point(130, 277);
            this.lbl_Country.Name = "lbl_Country";
            this.lbl_Country.Size = new System.Drawing.Size(200, 13);
            this.lbl_Country.TabIndex = 24;
            this.lbl_Country.Tag = "Country";
            this.lbl_Country.Text = "";
            // 
            // lbl_PhoneText
            // 
            this.lbl_PhoneText.Location = new System.Drawing.Point(12, 299);
            this.lbl_PhoneText.Name = "lbl_PhoneText";
            this.lbl_PhoneText.Size = new System.Drawing.Size(110, 13);
            this.lbl_PhoneText.TabIndex = 25;
            this.lbl_PhoneText.Text = "Phone";
            // 
            // lbl_Phone
            // 
            this.lbl_Phone.Location = new System.Drawing.Point(130, 299);
            this.lbl_Phone.Name = "lbl_Phone";
            this.lbl_Phone.Size = new System.Drawing.Size(200, 13);
            this.lbl_Phone.TabIndex = 26;
            this.lbl_Phone.Tag = "Phone";
            this.lbl_Phone.Text = "";
            // 
            // lbl_AmountAuthorizedText
            // 
            this.lbl_AmountAuthorizedText.Location = new System.Drawing.Point(12, 321);
            this.lbl_AmountAuthorizedText.Name = "lbl_AmountAuthorizedText";
            this.lbl_AmountAuthorizedText.Size = new System.Drawing.Size(110, 13);
            this.lbl_AmountAuthorizedText.TabIndex = 27;
            this.lbl_AmountAuthorizedText.Text = "Amount authorized";
            // 
            // lbl_AmountAuthorized
            // 
            this.lbl_AmountAuthorized.Location = new System.Drawing.Point(130, 321);
            this.lbl_AmountAuthorized.Name = "lbl_AmountAuthorized";
            this.lbl_AmountAuthorized.Size = new System.Drawing.Size(200, 13);
            this.lbl_AmountAuthorized.TabIndex = 28;
            this.lbl_AmountAuthorized.Tag = "AmountAuthorized";
            this.lbl_AmountAuthorized.Text = "";
            // 
            // lbl_AgreedText
            // 
            this.lbl_AgreedText.Location = new System.Drawing.Point(12, 343);
            this.lbl_AgreedText.Name = "lbl_AgreedText";
            this.lbl_AgreedText.Size = new System.Drawing.Size(110, 13);
            this.lbl_AgreedText.TabIndex = 29;
            this.lbl_AgreedText.Text = "Charge agreed";
            // 
            // lbl_Agreed
            // 
            this.lbl_Agreed.Location = new System.Drawing.Point(130, 343);
            this.lbl_Agreed.Name = "lbl_Agreed";
            this.lbl_Agreed.Size = new System.Drawing.Size(200, 13);
            this.lbl_Agreed.TabIndex = 30;
            this.lbl_Agreed.Tag = "Agreed";
            this.lbl_Agreed.Text = "";
            // 
            // lbl_CardChargedText
            // 
            this.lbl_CardChargedText.Location = new System.Drawing.Point(12, 365);
            this.lbl_CardChargedText.Name = "lbl_CardChargedText";
            this.lbl_CardChargedText.Size = new System.Drawing.Size(110, 13);
            this.lbl_CardChargedText.TabIndex = 31;
            this.lbl_CardChargedText.Text = "Card charged";
            // 
            // lbl_CardCharged
            // 
            this.lbl_CardCharged.Location = new System.Drawing.Point(130, 365);
            this.lbl_CardCharged.Name = "lbl_CardCharged";
            this.lbl_CardCharged.Size = new System.Drawing.Size(200, 13);
            this.lbl_CardCharged.TabIndex = 32;
            this.lbl_CardCharged.Tag = "CardCharged";
            this.lbl_CardCharged.Text = "";
            // 
            // btn_Close
            // 
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(194, 395);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(136, 40);
            this.btn_Close.TabIndex = 33;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // CCDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(342, 447);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_CardCharged);
            this.Controls.Add(this.lbl_CardChargedText);
            this.Controls.Add(this.lbl_Agreed);
            this.Controls.Add(this.lbl_AgreedText);
            this.Controls.Add(this.lbl_AmountAuthorized);
            this.Controls.Add(this.lbl_AmountAuthorizedText);
            this.Controls.Add(this.lbl_Phone);
            this.Controls.Add(this.lbl_PhoneText);
            this.Controls.Add(this.lbl_Country);
            this.Controls.Add(this.lbl_CountryText);
            this.Controls.Add(this.lbl_Zip);
            this.Controls.Add(this.lbl_ZipText);
            this.Controls.Add(this.lbl_State);
            this.Controls.Add(this.lbl_StateText);
            this.Controls.Add(this.lbl_City);
            this.Controls.Add(this.lbl_CityText);
            this.Controls.Add(this.lbl_StreetAddress);
            this.Controls.Add(this.lbl_StreetAddressText);
            this.Controls.Add(this.lbl_IssueNumber);
            this.Controls.Add(this.lbl_IssueNumberText);
            this.Controls.Add(this.lbl_CV2);
            this.Controls.Add(this.lbl_CV2Text);
            this.Controls.Add(this.lbl_StartDate);
            this.Controls.Add(this.lbl_StartDateText);
            this.Controls.Add(this.lbl_ExpireDate);
            this.Controls.Add(this.lbl_ExpireDateText);
            this.Controls.Add(this.lbl_NameOnCard);
            this.Controls.Add(this.lbl_NameOnCardText);
            this.Controls.Add(this.lbl_CCNumber);
            this.Controls.Add(this.lbl_CCNumberText);
            this.Controls.Add(this.lbl_CCType);
            this.Controls.Add(this.lbl_CCTypeText);
            this.Controls.Add(this.lbl_NoCard);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CCDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Credit card details";
            this.Load += new System.EventHandler(this.CCDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_NoCard;
        private System.Windows.Forms.Label lbl_CCTypeText;
        private System.Windows.Forms.Label lbl_CCType;
        private System.Windows.Forms.Label lbl_CCNumberText;
        private System.Windows.Forms.Label lbl_CCNumber;
        private System.Windows.Forms.Label lbl_NameOnCardText;
        private System.Windows.Forms.Label lbl_NameOnCard;
        private System.Windows.Forms.Label lbl_ExpireDateText;
        private System.Windows.Forms.Label lbl_ExpireDate;
        private System.Windows.Forms.Label lbl_StartDateText;
        private System.Windows.Forms.Label lbl_StartDate;
        private System.Windows.Forms.Label lbl_CV2Text;
        private System.Windows.Forms.Label lbl_CV2;
        private System.Windows.Forms.Label lbl_IssueNumberText;
        private System.Windows.Forms.Label lbl_IssueNumber;
        private System.Windows.Forms.Label lbl_StreetAddressText;
        private System.Windows.Forms.Label lbl_StreetAddress;
        private System.Windows.Forms.Label lbl_CityText;
        private System.Windows.Forms.Label lbl_City;
        private System.Windows.Forms.Label lbl_StateText;
        private System.Windows.Forms.Label lbl_State;
        private System.Windows.Forms.Label lbl_ZipText;
        private System.Windows.Forms.Label lbl_Zip;
        private System.Windows.Forms.Label lbl_CountryText;
        private System.Windows.Forms.Label lbl_Country;
        private System.Windows.Forms.Label lbl_PhoneText;
        private System.Windows.Forms.Label lbl_Phone;
        private System.Windows.Forms.Label lbl_AmountAuthorizedText;
        private System.Windows.Forms.Label lbl_AmountAuthorized;
        private System.Windows.Forms.Label lbl_AgreedText;
        private System.Windows.Forms.Label lbl_Agreed;
        private System.Windows.Forms.Label lbl_CardChargedText;
        private System.Windows.Forms.Label lbl_CardCharged;
        private System.Windows.Forms.Button btn_Close;
    }
}
