/*
 * A Windows Forms dialog that takes a 24-character license key as six 4-character fields, decodes
 * it with a key supplied by the caller, checks its checksum and product bits, and saves it through
 * RegistryControl. Each field holds four decimal digits, each shifted into a letter by the
 * matching digit of the random field. The random field is itself shifted by the first four
 * encryption-key characters, so decoding must undo the random field first. Construction preloads
 * the fields from the stored key and requires the license agreement to be accepted. Done validates
 * and stores the typed key, Demo marks demo mode, and Cancel ends the process.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text;
using DebugAndLog;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Data.SqlClient;
using ImageControls;
using ValidationControls;
namespace SoldaRa
{
	public class LicensKey : System.Windows.Forms.Form
	{
       /// <summary>
       /// Level codes reported through LicenseLevel; SetLicenseLevel maps level-field bit 1 to
       /// STANDARD, bit 2 to PROFESSIONAL and bit 4 to ENTERPRICE.
       /// </summary>
       public enum LICENSE_LEVEL
        {
            UNDEFINED = 0,
            DEMO = 1,
            STANDARD = 2,
            PROFESSIONAL = 3,
            ENTERPRICE = 4
        };

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tb_Software;
		private System.Windows.Forms.TextBox tb_LicenseLevel;
		private System.Windows.Forms.TextBox tb_ExparationDate;
		private System.Windows.Forms.TextBox tb_ChkSum;
		private System.Windows.Forms.Label lbl_Software;
		private System.Windows.Forms.Label lbl_Level;
		private System.Windows.Forms.Label lbl_experationDate;
		private System.Windows.Forms.Label lbl_ChkSum;
        private TextBox tb_Random;
        private Label lbl_Random;
        /// <summary>
        /// Replaced in the constructor by the caller's array; only its first four characters take
        /// part in shifting and unshifting the random field.
        /// </summary>
        private char[] ac_EncryptionKey = new char[30];
		private byte[] b_LicenseKey = new byte[30];
        private RegistryControl rg_Registry = new RegistryControl();
        private LicenseAgreement la_Agreement = new LicenseAgreement();
        private LICENSE_LEVEL s_LicenseLevel;
        private ValidationMethods c_ValidationMethods = new ValidationMethods();
        /// <summary>
        /// Number of days after RegistryControl.DateFirstStored during which the Demo button stays
        /// enabled.
        /// </summary>
        private static int DemoPeriod = 31;
        /// <summary>
        /// Bitmask ANDed with the decoded software field; a key passes ValidateSoftware when they
        /// share at least one bit.
        /// </summary>
        private uint ui32_Software;
        private Label label6;
        private Button btn_Done;
        private Button btn_Demo;
        private TextBox tb_CustomerID;
        private Label lbl_CustomerID;
        private Button btn_cancel;
        /// <summary>
        /// Read by SetLicenseLevel, which returns DEMO before looking at the key's level bits.
        /// </summary>
        private bool b_DemoModeActivated;
		
		/// <summary>
		/// InitializeComponent must run before MyInitialization, because MyInitialization hides
		/// labels and fills text boxes that only exist once the designer code has created them.
		/// </summary>
		public LicensKey(char[] EncryptionKey, uint Software)
		{
            ac_EncryptionKey = EncryptionKey;
            ui32_Software = Software;
            s_LicenseLevel = LICENSE_LEVEL.UNDEFINED;

            InitializeComponent();
            MyInitialization();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: a row of six 4-character text boxes with hidden captions,
        /// plus Demo, Cancel and Done buttons; the preset texts are overwritten by
        /// MyInitialization.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicensKey));
            this.tb_Software = new System.Windows.Forms.TextBox();
            this.tb_LicenseLevel = new System.Windows.Forms.TextBox();
            this.tb_ExparationDate = new System.Windows.Forms.TextBox();
            this.tb_ChkSum = new System.Windows.Forms.TextBox();
            this.lbl_Software = new System.Windows.Forms.Label();
            this.lbl_Level = new System.Windows.Forms.Label();
            this.lbl_experationDate = new System.Windows.Forms.Label();
            this.lbl_ChkSum = new System.Windows.Forms.Label();
            this.tb_Random = new System.Windows.Forms.TextBox();
            this.lbl_Random = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_Done = new System.Windows.Forms.Button();
            this.btn_Demo = new System.Windows.Forms.Button();
            this.tb_CustomerID = new System.Windows.Forms.TextBox();
            this.lbl_CustomerID = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tb_Software
            // 
            this.tb_Software.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_Software.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Software.Location = new System.Drawing.Point(70, 32);
            this.tb_Software.MaxLength = 4;
            this.tb_Software.Name = "tb_Software";
            this.tb_Software.Size = new System.Drawing.Size(50, 20);
            this.tb_Software.TabIndex = 1;
            this.tb_Software.Text = "MILK";
            // 
            // tb_LicenseLevel
            // 
            this.tb_LicenseLevel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_LicenseLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_LicenseLevel.Location = new System.Drawing.Point(126, 32);
            this.tb_LicenseLevel.MaxLength = 4;
            this.tb_LicenseLevel.Name = "tb_LicenseLevel";
            this.tb_LicenseLevel.Size = new System.Drawing.Size(50, 20);
            this.tb_LicenseLevel.TabIndex = 2;
            this.tb_LicenseLevel.Text = "NMJJ";
            // 
            // tb_ExparationDate
            // 
            this.tb_ExparationDate.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_ExparationDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_ExparationDate.Location = new System.Drawing.Point(182, 32);
            this.tb_ExparationDate.MaxLength = 4;
            this.tb_ExparationDate.Name = "tb_ExparationDate";
            this.tb_ExparationDate.Size = new System.Drawing.Size(50, 20);
            this.tb_ExparationDate.TabIndex = 3;
            this.tb_ExparationDate.Text = "KQNO";
            // 
            // tb_ChkSum
            // 
            this.tb_ChkSum.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_ChkSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_ChkSum.Location = new System.Drawing.Point(238, 32);
            this.tb_ChkSum.MaxLength = 4;
            this.tb_ChkSum.Name = "tb_ChkSum";
            this.tb_ChkSum.Size = new System.Drawing.Size(50, 20);
            this.tb_ChkSum.TabIndex = 4;
            this.tb_ChkSum.Text = "OISP";
            // 
            // lbl_Software
            // 
            this.lbl_Software.AutoSize = true;
            this.lbl_Software.Location = new System.Drawing.Point(71, 55);
            this.lbl_Software.Name = "lbl_Software";
            this.lbl_Software.Size = new System.Drawing.Size(49, 13);
            this.lbl_Software.TabIndex = 99;
            this.lbl_Software.Text = "Software";
            // 
            // lbl_Level
            // 
            this.lbl_Level.AutoSize = true;
            this.lbl_Level.Location = new System.Drawing.Point(123, 55);
            this.lbl_Level.Name = "lbl_Level";
            this.lbl_Level.Size = new System.Drawing.Size(33, 13);
            this.lbl_Level.TabIndex = 99;
            this.lbl_Level.Text = "Level";
            // 
            // lbl_experationDate
            // 
            this.lbl_experationDate.AutoSize = true;
            this.lbl_experationDate.Location = new System.Drawing.Point(179, 55);
            this.lbl_experationDate.Name = "lbl_experationDate";
            this.lbl_experationDate.Size = new System.Drawing.Size(30, 13);
            this.lbl_experationDate.TabIndex = 99;
            this.lbl_experationDate.Text = "Date";
            // 
            // lbl_ChkSum
            // 
            this.lbl_ChkSum.AutoSize = true;
            this.lbl_ChkSum.Location = new System.Drawing.Point(235, 55);
            this.lbl_ChkSum.Name = "lbl_ChkSum";
            this.lbl_ChkSum.Size = new System.Drawing.Size(47, 13);
            this.lbl_ChkSum.TabIndex = 99;
            this.lbl_ChkSum.Text = "ChkSum";
            // 
            // tb_Random
            // 
            this.tb_Random.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_Random.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Random.Location = new System.Drawing.Point(14, 32);
            this.tb_Random.MaxLength = 4;
            this.tb_Random.Name = "tb_Random";
            this.tb_Random.Size = new System.Drawing.Size(50, 20);
            this.tb_Random.TabIndex = 0;
            this.tb_Random.Text = "JVIJ";
            // 
            // lbl_Random
            // 
            this.lbl_Random.AutoSize = true;
            this.lbl_Random.Location = new System.Drawing.Point(11, 55);
            this.lbl_Random.Name = "lbl_Random";
            this.lbl_Random.Size = new System.Drawing.Size(47, 13);
            this.lbl_Random.TabIndex = 99;
            this.lbl_Random.Text = "Random";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(108, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 13);
            this.label6.TabIndex = 99;
            this.label6.Text = "Please enter your license key";
            // 
            // btn_Done
            // 
            this.btn_Done.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Done.ForeColor = System.Drawing.Color.Silver;
            this.btn_Done.Location = new System.Drawing.Point(294, 76);
            this.btn_Done.Name = "btn_Done";
            this.btn_Done.Size = new System.Drawing.Size(50, 23);
            this.btn_Done.TabIndex = 8;
            this.btn_Done.Text = "Done";
            this.btn_Done.UseVisualStyleBackColor = true;
            this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
            // 
            // btn_Demo
            // 
            this.btn_Demo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Demo.ForeColor = System.Drawing.Color.Silver;
            this.btn_Demo.Location = new System.Drawing.Point(14, 76);
            this.btn_Demo.Name = "btn_Demo";
            this.btn_Demo.Size = new System.Drawing.Size(218, 23);
            this.btn_Demo.TabIndex = 6;
            this.btn_Demo.Text = "Demo Mode";
            this.btn_Demo.UseVisualStyleBackColor = true;
            this.btn_Demo.Click += new System.EventHandler(this.btn_Demo_Click);
            // 
            // tb_CustomerID
            // 
            this.tb_CustomerID.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_CustomerID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_CustomerID.Location = new System.Drawing.Point(294, 32);
            this.tb_CustomerID.MaxLength = 4;
            this.tb_CustomerID.Name = "tb_CustomerID";
            this.tb_CustomerID.Size = new System.Drawing.Size(50, 20);
            this.tb_CustomerID.TabIndex = 5;
            this.tb_CustomerID.Text = "IKNO";
            // 
            // lbl_CustomerID
            // 
            this.lbl_CustomerID.AutoSize = true;
            this.lbl_CustomerID.Location = new System.Drawing.Point(291, 55);
            this.lbl_CustomerID.Name = "lbl_CustomerID";
            this.lbl_CustomerID.Size = new System.Drawing.Size(42, 13);
            this.lbl_CustomerID.TabIndex = 101;
            this.lbl_CustomerID.Text = "Cust ID";
            // 
            // btn_cancel
            // 
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.ForeColor = System.Drawing.Color.Silver;
            this.btn_cancel.Location = new System.Drawing.Point(238, 76);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(50, 23);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // LicensKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(357, 111);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lbl_CustomerID);
            this.Controls.Add(this.tb_CustomerID);
            this.Controls.Add(this.btn_Demo);
            this.Controls.Add(this.btn_Done);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbl_Random);
            this.Controls.Add(this.tb_Random);
            this.Controls.Add(this.lbl_ChkSum);
            this.Controls.Add(this.lbl_experationDate);
            this.Controls.Add(this.lbl_Level);
            this.Controls.Add(this.lbl_Software);
            this.Controls.Add(this.tb_ChkSum);
            this.Controls.Add(this.tb_ExparationDate);
            this.Controls.Add(this.tb_LicenseLevel);
            this.Controls.Add(this.tb_Software);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LicensKey";
            this.Text = "Validate License Key";
            this.Load += new System.EventHandler(this.LicensKey_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Captions are hidden so that only the bare key boxes show; the boxes are then filled from
        /// the stored key, and the agreement is checked before the form can be used.
        /// </summary>
        private void MyInitialization()
        {
            lbl_Random.Hide();
            lbl_Software.Hide();
            lbl_Level.Hide();
            lbl_experationDate.Hide();
            lbl_ChkSum.Hide();
            lbl_CustomerID.Hide();

            // Each Substring call needs the stored key to be at least 24 characters; the fields
            // are copied still encoded, in the same order DecodeLicenseKeyString expects.
            tb_Random.Text = rg_Registry.LicenseKey.Substring(0, 4);
            tb_Software.Text = rg_Registry.LicenseKey.Substring(4, 4);
            tb_LicenseLevel.Text = rg_Registry.LicenseKey.Substring(8, 4);
            tb_ExparationDate.Text = rg_Registry.LicenseKey.Substring(12, 4);
            tb_ChkSum.Text = rg_Registry.LicenseKey.Substring(16, 4);
            tb_CustomerID.Text = rg_Registry.LicenseKey.Substring(20, 4);

            // The agreement dialog appears only until acceptance has been stored once; the result
            // is written back immediately so a refusal is not saved as acceptance.
            if (!rg_Registry.LicenseAgreed)
            {
                la_Agreement.ShowDialog();
                rg_Registry.LicenseAgreed = la_Agreement.LicenseAgreed;
                rg_Registry.UpdateRegKeys();

                if (!rg_Registry.LicenseAgreed)
                {
                    TMessageBox msg = new TMessageBox();
                    msg.Show("You must agree to the terms and conditions to use this software", "Agree to terms and conditions", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                    // Refusing the terms ends the whole process, not just this dialog.
                    Environment.Exit(0);
                }
            }
        }
        /// <summary>
        /// Decodes the text boxes, and only when the checksum and software bits both pass does it
        /// save the six encoded fields to the registry; the stored form stays encoded, so later
        /// checks decode it again.
        /// </summary>
        public bool ValidateEnteredLicenseKey()
        {
            bool b_ret = false;
            string str_DecodedLicenseKey = ReadAndDecryptEnteredLicenseKey();

            if (ValidateChkSum(str_DecodedLicenseKey) && ValidateSoftware(str_DecodedLicenseKey))
            {
                StoreLicenseKey(tb_Random.Text + tb_Software.Text + tb_LicenseLevel.Text + tb_ExparationDate.Text + tb_ChkSum.Text + tb_CustomerID.Text);
                b_ret = true;
            }
            return b_ret;
        }

        /// <summary>
        /// Despite the parameter name, callers pass the encoded key; UpdateRegKeys is called after
        /// the assignment so the new value is written out.
        /// </summary>
        private void StoreLicenseKey(string str_DecodedLicenseKey)
        {
            rg_Registry.LicenseKey = str_DecodedLicenseKey;
            rg_Registry.UpdateRegKeys();
        }
        
        /// <summary>
        /// Checks the key already held in the registry, using a fresh RegistryControl that replaces
        /// the field's instance. On success it writes the key back and sets LicenseLevel, which is
        /// why callers should run this before reading LicenseLevel.
        /// </summary>
        public bool ValidateRegistryLicenseKey(int Software)
        {
            string str_Encryptcode = "";
            string str_DecodedLicenseKey = "";
            rg_Registry = new RegistryControl();
            bool b_ret = false;
            str_Encryptcode= rg_Registry.LicenseKey;

            // DecodeLicenseKeyString returns an empty string unless the stored value is exactly 24
            // characters.
            str_DecodedLicenseKey = DecodeLicenseKeyString(str_Encryptcode);

            if (ValidateChkSum(str_DecodedLicenseKey) && ValidateSoftware(str_DecodedLicenseKey))
            {
                StoreLicenseKey(str_Encryptcode);
                b_ret = true;
                SetLicenseLevel();
            }
            return b_ret;
        }

        /// <summary>
        /// Slices a 24-character key into random, software, level, date, checksum and customer
        /// fields at offsets 0, 4, 8, 12, 16 and 20; shorter input makes Substring throw.
        /// </summary>
        private string[] SplitLicenseKey(string str_DecodedLicenseKey)
        {
            string[] str_Keys = new string[6];

            str_Keys[0] = str_DecodedLicenseKey.Substring(0, 4);
            str_Keys[1] = str_DecodedLicenseKey.Substring(4, 4);
            str_Keys[2] = str_DecodedLicenseKey.Substring(8, 4);
            str_Keys[3] = str_DecodedLicenseKey.Substring(12, 4);
            str_Keys[4] = str_DecodedLicenseKey.Substring(16, 4);
            str_Keys[5] = str_DecodedLicenseKey.Substring(20, 4);

            return str_Keys;
        }
        /// <summary>
        /// Recomputes the checksum the same way EncodeLicenseKey builds it: the sum of every field
        /// except the checksum, whose last four decimal digits must equal field 4. Example: 4821 +
        /// 1 + 2 + 365 + 42 = 5231, so field 4 must read "5231".
        /// </summary>
        private bool ValidateChkSum(string str_DecodedLicenseKey)
        {
            string[] str_Keys = SplitLicenseKey(str_DecodedLicenseKey);

            bool b_ret = false;
            ulong ui64_checksum = 0;

            // A wrong key, or one typed in lowercase before uppercasing, decodes to non-digit
            // characters, so numeric checks run before any conversion and reject such keys early.
            if (!(c_ValidationMethods.isNumeric(str_Keys[0], System.Globalization.NumberStyles.Integer) &&
                c_ValidationMethods.isNumeric(str_Keys[1], System.Globalization.NumberStyles.Integer) &&
                c_ValidationMethods.isNumeric(str_Keys[2], System.Globalization.NumberStyles.Integer) &&
                c_ValidationMethods.isNumeric(str_Keys[3], System.Globalization.NumberStyles.Integer) &&
                c_ValidationMethods.isNumeric(str_Keys[4], System.Globalization.NumberStyles.Integer) &&
                c_ValidationMethods.isNumeric(str_Keys[5], System.Globalization.NumberStyles.Integer)))
            {
                return false;
            }

            try
            {
                ui64_checksum = (Convert.ToUInt64(str_Keys[0])
                                + Convert.ToUInt64(str_Keys[1])
                                + Convert.ToUInt64(str_Keys[2])
                                + Convert.ToUInt64(str_Keys[3])
                                + Convert.ToUInt64(str_Keys[5]));
            }
            catch (Exception ex)
            {
                DebugAndLog.Debugging exlog = new DebugAndLog.Debugging();
                exlog.CatchException("ValidateChkSum", ex.Message, ex);
                return false;
            }

            // Only the low four digits are compared, matching the truncation in EncodeLicenseKey;
            // a sum such as 12345 is compared as "2345".
            if (ui64_checksum.ToString().Substring(ui64_checksum.ToString().Length-4, 4) == str_Keys[4])
            {
                b_ret = true;
            }
            else
            {
                b_ret = false;
            }

            return b_ret;
        }
        /// <summary>
        /// The software field is read as a decimal number and used as a bitmask: "0005" gives 5,
        /// and with ui32_Software 4 the result is 5 &amp; 4 = 4, so the key passes.
        /// </summary>
        private bool ValidateSoftware(string str_DecodedLicenseKey)
        {
            string[] str_Keys = SplitLicenseKey(str_DecodedLicenseKey);
            bool b_ret = false;

            if ((Convert.ToUInt64(str_Keys[1]) & ui32_Software) > 0)
            {
                b_ret = true;
            }
            else
            {
                b_ret = false;
            }
            return b_ret;
        }
        /// <summary>
        /// Reads and decodes the registry key on each call through a local RegistryControl, then
        /// tests the decimal level field against the requested bits the same way ValidateSoftware
        /// tests the software field.
        /// </summary>
        public bool ValidateLevel(uint ui32_Level)
        {
            string str_Encryptcode = "";
            string str_DecodedLicenseKey = "";
            RegistryControl rg_Registry = new RegistryControl();
            string[] str_Keys;
            bool b_ret = false;

            str_Encryptcode = rg_Registry.LicenseKey;
            str_DecodedLicenseKey = DecodeLicenseKeyString(str_Encryptcode);
            str_Keys = SplitLicenseKey(str_DecodedLicenseKey);

            if ((Convert.ToUInt64(str_Keys[2]) & ui32_Level) > 0)
            {
                b_ret = true;
            }
            else
            {
                b_ret = false;
            }
            return b_ret;

        }
        /// <summary>
        /// Demo mode wins over any stored key; otherwise the three bit tests run in ascending
        /// order, and each later match overwrites the earlier one.
        /// </summary>
        private void SetLicenseLevel()
        {
            string str_EncryptedKey = "";
            string str_Keylevel = "";
            string[] str_lists;

            RegistryControl rg_Registry = new RegistryControl();
            str_EncryptedKey = rg_Registry.LicenseKey;

            str_Keylevel = DecodeLicenseKeyString(str_EncryptedKey);
            str_lists = SplitLicenseKey(str_Keylevel);

            if (DemoModeActive)
            {
                s_LicenseLevel = LICENSE_LEVEL.DEMO;
                return;
            }

            // Example: level field "0003" sets STANDARD on bit 1, then PROFESSIONAL on bit 2, so
            // PROFESSIONAL is kept. A level with none of these bits leaves the previous value,
            // UNDEFINED after construction.
            if ((Convert.ToUInt64(str_lists[2]) & 1) == 1)
            {
                s_LicenseLevel =  LICENSE_LEVEL.STANDARD;
            }
            if ((Convert.ToUInt64(str_lists[2]) & 2) == 2)
            {
                s_LicenseLevel = LICENSE_LEVEL.PROFESSIONAL;
            }
            if ((Convert.ToUInt64(str_lists[2]) & 4) == 4)
            {
                s_LicenseLevel = LICENSE_LEVEL.ENTERPRICE;
            }
        }

        private bool ValidateDate(string str_DecodedLicenseKey)
        {
 	        string[] str_Keys = SplitLicenseKey(str_DecodedLicenseKey);

            bool b_ret = false;
            int i_dayssincefirstcopystored;
            DateTime dt_FirstStoreDate;

            i_dayssincefirstcopystored = Convert.ToInt32(str_Keys[3]);
            dt_FirstStoreDate = rg_Registry.DateFirstStored;

            if (DateTime.Now > dt_FirstStoreDate.AddDays(i_dayssincefirstcopystored))
            {
                b_ret = true;
            }
            else
            {
                b_ret = false;
            }

            return b_ret;
        }

        /// <summary>
        /// Joins the six boxes in key order. Uppercasing matters because the decoder's arithmetic
        /// assumes the letters 'A' to 'S' that EncodeLicenseKey produces.
        /// </summary>
        public string ReadAndDecryptEnteredLicenseKey()
        {
            string str_LicenseKeyFromInput = "";
            string str_DecodedKey = "";

            str_LicenseKeyFromInput = tb_Random.Text + tb_Software.Text + tb_LicenseLevel.Text + tb_ExparationDate.Text + tb_ChkSum.Text + tb_CustomerID.Text;
            //this function converts the lowercase to upper case since math doesn't work properly on lowercase
            str_LicenseKeyFromInput = str_LicenseKeyFromInput.ToUpper();
            //decode the license key to letters and numbers
            str_DecodedKey = DecodeLicenseKeyString(str_LicenseKeyFromInput);

            return str_DecodedKey;
        }

        #region Encoding the license key
        private string EncodeLicenseKeyString(string ToEncrypt)
        {
            int i = 0;
            char[] ToEncryptC = new char[30];
            char Encoded;
            string str_Encoded = "";

            foreach (byte bt in ToEncryptC)
            {
                // instead of a simple XOR, we add and convert to char this prevents negative numbers and nulls, no null strings are supported in C# 
                Encoded = (char)(((byte)bt) + ((byte)ac_EncryptionKey[i]) - ((byte)40));
                str_Encoded += Encoded;

                i = i + 1;
            }

            return str_Encoded;
        }
        /// <summary>
        /// A wrong length yields an empty string rather than an exception, but callers that split
        /// the result then fail on Substring.
        /// </summary>
        public string DecodeLicenseKeyString(string EncodedLicenseKey)
        {
            string str_Decode = "";

            if (EncodedLicenseKey.Length == 24)
            {
                char[] ac_Random = EncodedLicenseKey.Substring(0, 4).ToCharArray();
                char[] ac_Software = EncodedLicenseKey.Substring(4, 4).ToCharArray();
                char[] ac_Level = EncodedLicenseKey.Substring(8, 4).ToCharArray();
                char[] ac_Data = EncodedLicenseKey.Substring(12, 4).ToCharArray();
                char[] ac_ChkSum = EncodedLicenseKey.Substring(16, 4).ToCharArray();
                char[] ac_CustomerID = EncodedLicenseKey.Substring(20, 4).ToCharArray();


                
                // The six arrays are new copies from ToCharArray, so the in-place rewriting inside
                // DecodeLicenseKeyAChar does not touch EncodedLicenseKey.
                str_Decode = DecodeLicenseKeyAChar(ac_Random, ac_Software, ac_Level, ac_Data, ac_ChkSum, ac_CustomerID);
            }
            return str_Decode;
        }
        /// <summary>
        /// Reverses EncodeLicenseKey in place. The random field must be restored first, because
        /// every other field is unshifted by the restored random digits.
        /// </summary>
        public string DecodeLicenseKeyAChar(char[] ac_Random, char[] ac_Software, char[] ac_Level, char[] ac_Date, char[] ac_ChkSum, char[] ac_CustomerID)
        {
            // XOR the Random number with the encryption key
            ac_Random[0] = (char)(ac_Random[0] + 48 - ac_EncryptionKey[0] + 48 - 65);
            // For a random char produced as digit + key + 17, adding 96 and subtracting key and 65
            // leaves digit + 48, the original digit character.
            ac_Random[1] = (char)(ac_Random[1] + 48 - ac_EncryptionKey[1] + 48 - 65);
            ac_Random[2] = (char)(ac_Random[2] + 48 - ac_EncryptionKey[2] + 48 - 65);
            ac_Random[3] = (char)(ac_Random[3] + 48 - ac_EncryptionKey[3] + 48 - 65);

            // XOR it with the checksum
            ac_ChkSum[0] = (char)(ac_ChkSum[0] + 48 - ac_Random[0] + 48 - 65);
            // An encoded char is 65 + d + r; subtracting the restored random char (48 + r) and 17
            // gives 48 + d. Example: d = 7 and r = 3 encode to 'K' (75), and 75 + 48 - 51 + 48 -
            // 65 = 55, which is '7'.
            ac_ChkSum[1] = (char)(ac_ChkSum[1] + 48 - ac_Random[1] + 48 - 65);
            ac_ChkSum[2] = (char)(ac_ChkSum[2] + 48 - ac_Random[2] + 48 - 65);
            ac_ChkSum[3] = (char)(ac_ChkSum[3] + 48 - ac_Random[3] + 48 - 65);

            ac_CustomerID[0] = (char)(ac_CustomerID[0] + 48 - ac_Random[0] + 48 - 65);
            ac_CustomerID[1] = (char)(ac_CustomerID[1] + 48 - ac_Random[1] + 48 - 65);
            ac_CustomerID[2] = (char)(ac_CustomerID[2] + 48 - ac_Random[2] + 48 - 65);
            ac_CustomerID[3] = (char)(ac_CustomerID[3] + 48 - ac_Random[3] + 48 - 65);

            // XOR it with the license date
            ac_Date[0] = (char)(ac_Date[0] + 48 - ac_Random[0] + 48 - 65);
            ac_Date[1] = (char)(ac_Date[1] + 48 - ac_Random[1] + 48 - 65);
            ac_Date[2] = (char)(ac_Date[2] + 48 - ac_Random[2] + 48 - 65);
            ac_Date[3] = (char)(ac_Date[3] + 48 - ac_Random[3] + 48 - 65);

            // XOR it with the license level
            ac_Level[0] = (char)(ac_Level[0] + 48 - ac_Random[0] + 48 - 65);
            ac_Level[1] = (char)(ac_Level[1] + 48 - ac_Random[1] + 48 - 65);
            ac_Level[2] = (char)(ac_Level[2] + 48 - ac_Random[2] + 48 - 65);
            ac_Level[3] = (char)(ac_Level[3] + 48 - ac_Random[3] + 48 - 65);

            // XOR it with the software code
            ac_Software[0] = (char)(ac_Software[0] + 48 - ac_Random[0] + 48 - 65);
            ac_Software[1] = (char)(ac_Software[1] + 48 - ac_Random[1] + 48 - 65);
            ac_Software[2] = (char)(ac_Software[2] + 48 - ac_Random[2] + 48 - 65);
            ac_Software[3] = (char)(ac_Software[3] + 48 - ac_Random[3] + 48 - 65);

            string str_Random = new string(ac_Random);
            string str_Software = new string(ac_Software);
            string str_Level = new string(ac_Level);
            string str_Date = new string(ac_Date);
            string str_CS = new string(ac_ChkSum);
            string str_CusID = new string(ac_CustomerID);

            // The result is 24 decimal digits in the field order that SplitLicenseKey and the
            // validators use.
            string str_LicenseKey = str_Random + str_Software + str_Level + str_Date + str_CS + str_CusID;

            return str_LicenseKey;
        }

        /// <summary>
        /// Builds an encoded key from decimal strings of up to four digits; longer inputs are not
        /// truncated, and non-numeric inputs make the checksum's Convert calls throw.
        /// </summary>
        public string EncodeLicenseKey(string Software, string Level, string ExpDate, string CustomerID)
        {
            string str_LicenseKey = "";
            // converted to char arrays since this allowes me some simple math instead of these large number objects
            char[] ac_Random = new char[4];
            char[] ac_Software = new char[4];
            char[] ac_Level = new char[4];
            char[] ac_Date = new char[4];
            char[] ac_ChkSum = new char[4];
            char[] ac_CustomerID = new char[4];

            // Next's upper bound is exclusive, so RandomNumber is 1000 to 9998 and always gives
            // exactly four digit characters for the per-position shift.
            Random rnd_Seed = new Random();
            // Create a random number
            int RandomNumber = rnd_Seed.Next(1000, 9999);
            // split in array
            ac_Random = RandomNumber.ToString().ToCharArray();

            // xor the software number with the random number
            ac_Software = Software.PadLeft(4, '0').ToUpper().ToCharArray();

            // we XOR two a character by subtracting 48 and adding the two a character up and add 65 depending we need a zero base, due to negative numbers
            ac_Software[0] = (char)(ac_Software[0] - 48 + ac_Random[0] - 48 + 65);
            ac_Software[1] = (char)(ac_Software[1] - 48 + ac_Random[1] - 48 + 65);
            ac_Software[2] = (char)(ac_Software[2] - 48 + ac_Random[2] - 48 + 65);
            ac_Software[3] = (char)(ac_Software[3] - 48 + ac_Random[3] - 48 + 65);

            // xor the license level with the random number
            ac_Level = Level.PadLeft(4, '0').ToUpper().ToCharArray();

            // we XOR two a character by subtracting 48 and adding the two a character up and add 65 depending we need a zero base, due to negative numbers
            ac_Level[0] = (char)(ac_Level[0] - 48 + ac_Random[0] - 48 + 65);
            ac_Level[1] = (char)(ac_Level[1] - 48 + ac_Random[1] - 48 + 65);
            ac_Level[2] = (char)(ac_Level[2] - 48 + ac_Random[2] - 48 + 65);
            ac_Level[3] = (char)(ac_Level[3] - 48 + ac_Random[3] - 48 + 65);

            // xor the expatiation date with the random number
            ac_Date = (ExpDate.PadLeft(4, '0')).ToUpper().ToCharArray();

            // we XOR two a character by subtracting 48 and adding the two a character up and add 65 depending we need a zero base, due to negative numbers
            ac_Date[0] = (char)(ac_Date[0] - 48 + ac_Random[0] - 48 + 65);
            ac_Date[1] = (char)(ac_Date[1] - 48 + ac_Random[1] - 48 + 65);
            ac_Date[2] = (char)(ac_Date[2] - 48 + ac_Random[2] - 48 + 65);
            ac_Date[3] = (char)(ac_Date[3] - 48 + ac_Random[3] - 48 + 65);


            // xor the customerID date with the random number
            ac_CustomerID = CustomerID.PadLeft(4, '0').ToUpper().ToCharArray();

            // we XOR two a character by subtracting 48 and adding the two a character up and add 65 depending we need a zero base, due to negative numbers
            ac_CustomerID[0] = (char)(ac_CustomerID[0] - 48 + ac_Random[0] - 48 + 65);
            ac_CustomerID[1] = (char)(ac_CustomerID[1] - 48 + ac_Random[1] - 48 + 65);
            ac_CustomerID[2] = (char)(ac_CustomerID[2] - 48 + ac_Random[2] - 48 + 65);
            ac_CustomerID[3] = (char)(ac_CustomerID[3] - 48 + ac_Random[3] - 48 + 65);

            // generate the checksum
            UInt32 ui32_checksum = 0;

            // The checksum uses the numeric values of the plain inputs, not their shifted
            // characters; ValidateChkSum repeats the same sum after decoding.
            ui32_checksum = (UInt32)RandomNumber + Convert.ToUInt32(Software) + Convert.ToUInt32(Level) + Convert.ToUInt32(ExpDate) + Convert.ToUInt32(CustomerID);

            // PadLeft only matters for sums under 1000, which cannot occur here because
            // RandomNumber alone is at least 1000.
            string str_checksum = ui32_checksum.ToString().PadLeft(4, '0').ToUpper();

            
            str_checksum = str_checksum.Substring(str_checksum.Length-4,4);    

            ac_ChkSum = str_checksum.ToCharArray();

            // The checksum digits are shifted with the random digits just like the other fields,
            // before the random field itself is changed below.
            ac_ChkSum[0] = (char)(ac_ChkSum[0] - 48 + ac_Random[0] - 48 + 65);
            ac_ChkSum[1] = (char)(ac_ChkSum[1] - 48 + ac_Random[1] - 48 + 65);
            ac_ChkSum[2] = (char)(ac_ChkSum[2] - 48 + ac_Random[2] - 48 + 65);
            ac_ChkSum[3] = (char)(ac_ChkSum[3] - 48 + ac_Random[3] - 48 + 65);

            // The random field is shifted last and by the encryption key, so the other fields must
            // be built from its plain digits above.
            ac_Random[0] = (char)(ac_Random[0] - 48 + ac_EncryptionKey[0] - 48 + 65);
            ac_Random[1] = (char)(ac_Random[1] - 48 + ac_EncryptionKey[1] - 48 + 65);
            ac_Random[2] = (char)(ac_Random[2] - 48 + ac_EncryptionKey[2] - 48 + 65);
            ac_Random[3] = (char)(ac_Random[3] - 48 + ac_EncryptionKey[3] - 48 + 65);

            string str_Random = new string(ac_Random);
            string str_Software = new string(ac_Software);
            string str_Level = new string(ac_Level);
            string str_Date = new string(ac_Date);
            string str_checkSum = new string(ac_ChkSum);
            string str_CusID = new string(ac_CustomerID);

            // The key order (random, software, level, date, checksum, customer) must match both
            // the text boxes and SplitLicenseKey.
            str_LicenseKey = str_Random + str_Software + str_Level + str_Date + str_checkSum + str_CusID;

            // just some testing
            DecodeLicenseKeyAChar(ac_Random, ac_Software, ac_Level, ac_Date, ac_ChkSum, ac_CustomerID);
            return str_LicenseKey;
        }

        #endregion

        /// <summary>
        /// Set by the Demo button; SetLicenseLevel checks it before the stored key.
        /// </summary>
        public bool DemoModeActive
        {
            get
            {
                return b_DemoModeActivated;
            }
            set
            {
                b_DemoModeActivated = value;
            }
        }
        /// <summary>
        /// Holds UNDEFINED until ValidateRegistryLicenseKey succeeds or the Demo button is pressed.
        /// </summary>
        public LICENSE_LEVEL LicenseLevel
        {
            get
            {
                return s_LicenseLevel;
            }
        }
        #region Windowscrapmetas

        /// <summary>
        /// The form stays open after a rejected key so the user can correct the fields.
        /// </summary>
        private void btn_Done_Click(object sender, EventArgs e)
        {
            if (ValidateEnteredLicenseKey())
            {
                this.Close();
            }
            else
            {
                TMessageBox msg = new TMessageBox();
                msg.Show("License key is not valid", "Invalid license key", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process, so it never returns here.
            Environment.Exit(0);
            this.Close();
        }

        private void btn_Demo_Click(object sender, EventArgs e)
        {
            // The zero key is assigned without calling UpdateRegKeys here, and it is not a valid
            // encoded key, so later registry checks fail for it.
            rg_Registry.LicenseKey = "000000000000000000000000";
            DemoModeActive = true;
            s_LicenseLevel = LICENSE_LEVEL.DEMO;
            this.Close();
        }

        /// <summary>
        /// Demo expiry is decided both by the 31-day window and by a saved flag. Example: with a
        /// first-stored date 32 days ago, adding 31 days is still earlier than now, so demo mode is
        /// disabled and the flag is saved.
        /// </summary>
        private void LicensKey_Load(object sender, EventArgs e)
        {
            if (rg_Registry.DateFirstStored.AddDays(DemoPeriod) < DateTime.Now)
            {
                btn_Demo.Enabled = false;
                btn_Demo.Text = "Demo mode - Expired";
                rg_Registry.DemoModeExpired = true;
                rg_Registry.UpdateRegKeys();
            }
            else
            {
                // The saved flag keeps demo mode disabled even when the date check alone would
                // allow it.
                if (rg_Registry.DemoModeExpired)
                {
                    btn_Demo.Enabled = false;
                    btn_Demo.Text = "Demo mode - Expired";
                }
                else
                {
                    btn_Demo.Enabled = true;
                }
            }
        }
        #endregion
    }
}
