using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DataBaseClient;
using SoldaRa;
using Categorizer;
using System.IO;

namespace FenveDor
{
    /// <summary>
    /// Class for saving client settings
    /// </summary>
    public class ClientSettingsData : Form
    {
        /// <summary>
        /// Shared by every instance and joined into SettingPath by the constructor.
        /// </summary>
        private static string SettingFilename = "ClientSettings.xml";
        /// <summary>
        /// Full path of the XML file, set in the constructor after InitializeComponent, then read
        /// by Load and by Ok.
        /// </summary>
        private string SettingPath;

        #region VisualLayout
        // {Begin Visual Layout
        private OpenFileDialog ofd_ClientViewBackground;
        private OpenFileDialog ofd_PreviewBackground;
        private GroupBox gb_ClientBackgrounds;
        private TextBox tb_ShoppingCartBackground;
        private TextBox tb_PreviewBackground;
        private TextBox tb_ClientViewBackgroundFilename;
        private Button btn_BrowsePreview;
        private Button btn_BrowseClientView;
        private Button btn_BrowseShoppingCart;
        private Label lbl_ShoppingCart;
        private Label lbl_Preview;
        private Label lbl_ClientView;
        private Button btn_Ok;
        private Button btn_Cancel;
        private GroupBox gb_Thumbs;
        private NumericUpDown nud_ClientViewThumbSizeX;
        private Label label2;
        private Label label1;
        private NumericUpDown nud_ClientViewThumbSizeY;
        private GroupBox gb_Copyright;
        private Panel pnl_CopyrightColorView;
        private Label lbl_CopyrightOpacity;
        private Label lbl_CopyrightCoverage;
        private NumericUpDown nud_CopyrightAlpha;
        private Button btn_CopyrightColor;
        private ComboBox cb_CopyrightFont;
        private NumericUpDown nud_CopyrightCoverage;
        private Label lbl_CopyrightText;
        private TextBox tb_Copyright;
        private Label lbl_CopyrightFont;
        // End Visual Layout }
        private OpenFileDialog ofd_ShoppingCartBackground;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DbClient"></param>
        public ClientSettingsData(DataBaseClient.DataBaseClient DbClient)
        {
            // Kept for Load, which reads SalesSettings, and for Ok, which calls
            // UpdateSalesSettings.
            c_DbClient = DbClient;
            InitializeComponent();
            // The ZALVATIA folder may not exist yet, and nothing here creates it; Ok creates it
            // before writing.
            SettingPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZALVATIA\\" + SettingFilename;
        }

        #region VisualLayout
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientSettingsData));
            this.ofd_ClientViewBackground = new System.Windows.Forms.OpenFileDialog();
            this.ofd_PreviewBackground = new System.Windows.Forms.OpenFileDialog();
            this.ofd_ShoppingCartBackground = new System.Windows.Forms.OpenFileDialog();
            this.gb_ClientBackgrounds = new System.Windows.Forms.GroupBox();
            this.lbl_ShoppingCart = new System.Windows.Forms.Label();
            this.lbl_Preview = new System.Windows.Forms.Label();
            this.lbl_ClientView = new System.Windows.Forms.Label();
            this.btn_BrowseShoppingCart = new System.Windows.Forms.Button();
            this.btn_BrowsePreview = new System.Windows.Forms.Button();
            this.btn_BrowseClientView = new System.Windows.Forms.Button();
            this.tb_ShoppingCartBackground = new System.Windows.Forms.TextBox();
            this.tb_PreviewBackground = new System.Windows.Forms.TextBox();
            this.tb_ClientViewBackgroundFilename = new System.Windows.Forms.TextBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_Thumbs = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nud_ClientViewThumbSizeY = new System.Windows.Forms.NumericUpDown();
            this.nud_ClientViewThumbSizeX = new System.Windows.Forms.NumericUpDown();
            this.gb_Copyright = new System.Windows.Forms.GroupBox();
            this.pnl_CopyrightColorView = new System.Windows.Forms.Panel();
            this.lbl_CopyrightOpacity = new System.Windows.Forms.Label();
            this.lbl_CopyrightCoverage = new System.Windows.Forms.Label();
            this.nud_CopyrightAlpha = new System.Windows.Forms.NumericUpDown();
            this.btn_CopyrightColor = new System.Windows.Forms.Button();
            this.cb_CopyrightFont = new System.Windows.Forms.ComboBox();
            this.nud_CopyrightCoverage = new System.Windows.Forms.NumericUpDown();
            this.lbl_CopyrightText = new System.Windows.Forms.Label();
            this.tb_Copyright = new System.Windows.Forms.TextBox();
            this.lbl_CopyrightFont = new System.Windows.Forms.Label();
            this.cd_CopyrightColor = new System.Windows.Forms.ColorDialog();
            this.gb_ClientBackgrounds.SuspendLayout();
            this.gb_Thumbs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ClientViewThumbSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ClientViewThumbSizeX)).BeginInit();
            this.gb_Copyright.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CopyrightAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CopyrightCoverage)).BeginInit();
            this.SuspendLayout();
            // 
            // ofd_ClientViewBackground
            // 
            this.ofd_ClientViewBackground.FileName = "openFileDialog1";
            // 
            // ofd_PreviewBackground
            // 
            this.ofd_PreviewBackground.FileName = "openFileDialog2";
            // 
            // ofd_ShoppingCartBackground
            // 
            this.ofd_ShoppingCartBackground.FileName = "openFileDialog3";
            // 
            // gb_ClientBackgrounds
            // 
            this.gb_ClientBackgrounds.Controls.Add(this.lbl_ShoppingCart);
            this.gb_ClientBackgrounds.Controls.Add(this.lbl_Preview);
            this.gb_ClientBackgrounds.Controls.Add(this.lbl_ClientView);
            this.gb_ClientBackgrounds.Controls.Add(this.btn_BrowseShoppingCart);
            this.gb_ClientBackgrounds.Controls.Add(this.btn_BrowsePreview);
            this.gb_ClientBackgrounds.Controls.Add(this.btn_BrowseClientView);
            this.gb_ClientBackgrounds.Controls.Add(this.tb_ShoppingCartBackground);
            this.gb_ClientBackgrounds.Controls.Add(this.tb_PreviewBackground);
            this.gb_ClientBackgrounds.Controls.Add(this.tb_ClientViewBackgroundFilename);
            this.gb_ClientBackgrounds.ForeColor = System.Drawing.Color.Silver;
            this.gb_ClientBackgrounds.Location = new System.Drawing.Point(12, 12);
            this.gb_ClientBackgrounds.Name = "gb_ClientBackgrounds";
            this.gb_ClientBackgrounds.Size = new System.Drawing.Size(334, 186);
            this.gb_ClientBackgrounds.TabIndex = 0;
            this.gb_ClientBackgrounds.TabStop = false;
            this.gb_ClientBackgrounds.Text = "Background Images - Leave empty for none";
            // 
            // lbl_ShoppingCart
            // 
            this.lbl_ShoppingCart.AutoSize = true;
            this.lbl_ShoppingCart.Location = new System.Drawing.Point(6, 136);
            this.lbl_ShoppingCart.Name = "lbl_ShoppingCart";
            this.lbl_ShoppingCart.Size = new System.Drawing.Size(164, 13);
            this.lbl_ShoppingCart.TabIndex = 8;
            this.lbl_ShoppingCart.Text = "Shopping cart background image";
            // 
            // lbl_Preview
            // 
            this.lbl_Preview.AutoSize = true;
            this.lbl_Preview.Location = new System.Drawing.Point(6, 83);
            this.lbl_Preview.Name = "lbl_Preview";
            this.lbl_Preview.Size = new System.Drawing.Size(136, 13);
            this.lbl_Preview.TabIndex = 7;
            this.lbl_Preview.Text = "Preview background image";
            // 
            // lbl_ClientView
            // 
            this.lbl_ClientView.AutoSize = true;
            this.lbl_ClientView.Location = new System.Drawing.Point(6, 35);
            this.lbl_ClientView.Name = "lbl_ClientView";
            this.lbl_ClientView.Size = new System.Drawing.Size(147, 13);
            this.lbl_ClientView.TabIndex = 6;
            this.lbl_ClientView.Text = "ClientView background image";
            // 
            // btn_BrowseShoppingCart
            // 
            this.btn_BrowseShoppingCart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowseShoppingCart.Location = new System.Drawing.Point(274, 150);
            this.btn_BrowseShoppingCart.Name = "btn_BrowseShoppingCart";
            this.btn_BrowseShoppingCart.Size = new System.Drawing.Size(54, 23);
            this.btn_BrowseShoppingCart.TabIndex = 5;
            this.btn_BrowseShoppingCart.Text = "Browse";
            this.btn_BrowseShoppingCart.UseVisualStyleBackColor = true;
            this.btn_BrowseShoppingCart.Click += new System.EventHandler(this.btn_BrowseShoppingCart_Click);
            // 
            // btn_BrowsePreview
            // 
            this.btn_BrowsePreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowsePreview.Location = new System.Drawing.Point(274, 97);
            this.btn_BrowsePreview.Name = "btn_BrowsePreview";
            this.btn_BrowsePreview.Size = new System.Drawing.Size(54, 23);
            this.btn_BrowsePreview.TabIndex = 4;
            this.btn_BrowsePreview.Text = "Browse";
            this.btn_BrowsePreview.UseVisualStyleBackColor = true;
            this.btn_BrowsePreview.Click += new System.EventHandler(this.btn_BrowsePreview_Click);
            // 
            // btn_BrowseClientView
            // 
            this.btn_BrowseClientView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BrowseClientView.Location = new System.Drawing.Point(274, 49);
            this.btn_BrowseClientView.Name = "btn_BrowseClientView";
            this.btn_BrowseClientView.Size = new System.Drawing.Size(54, 23);
            this.btn_BrowseClientView.TabIndex = 3;
            this.btn_BrowseClientView.Text = "Browse";
            this.btn_BrowseClientView.UseVisualStyleBackColor = true;
            this.btn_BrowseClientView.Click += new System.EventHandler(this.btn_BrowseClientView_Click);
            // 
            // tb_ShoppingCartBackground
            // 
            this.tb_ShoppingCartBackground.BackColor = System.Drawing.Color.LightGray;
            this.tb_ShoppingCartBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_ShoppingCartBackground.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_ShoppingCartBackground.Location = new System.Drawing.Point(6, 152);
            this.tb_ShoppingCartBackground.Name = "tb_ShoppingCartBackground";
            this.tb_ShoppingCartBackground.Size = new System.Drawing.Size(262, 20);
            this.tb_ShoppingCartBackground.TabIndex = 2;
            // 
            // tb_PreviewBackground
            // 
            this.tb_PreviewBackground.BackColor = System.Drawing.Color.LightGray;
            this.tb_PreviewBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_PreviewBackground.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_PreviewBackground.Location = new System.Drawing.Point(6, 99);
            this.tb_PreviewBackground.Name = "tb_PreviewBackground";
            this.tb_PreviewBackground.Size = new System.Drawing.Size(262, 20);
            this.tb_PreviewBackground.TabIndex = 1;
            // 
            // tb_ClientViewBackgroundFilename
            // 
            this.tb_ClientViewBackgroundFilename.BackColor = System.Drawing.Color.LightGray;
            this.tb_ClientViewBackgroundFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_ClientViewBackgroundFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_ClientViewBackgroundFilename.Location = new System.Drawing.Point(6, 51);
            this.tb_ClientViewBackgroundFilename.Name = "tb_ClientViewBackgroundFilename";
            this.tb_ClientViewBackgroundFilename.Size = new System.Drawing.Size(262, 20);
            this.tb_ClientViewBackgroundFilename.TabIndex = 0;
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok.Location = new System.Drawing.Point(182, 337);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(164, 23);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click_1);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 337);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(164, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click_1);
            // 
            // gb_Thumbs
            // 
            this.gb_Thumbs.Controls.Add(this.label2);
            this.gb_Thumbs.Controls.Add(this.label1);
            this.gb_Thumbs.Controls.Add(this.nud_ClientViewThumbSizeY);
            this.gb_Thumbs.Controls.Add(this.nud_ClientViewThumbSizeX);
            this.gb_Thumbs.ForeColor = System.Drawing.Color.Silver;
            this.gb_Thumbs.Location = new System.Drawing.Point(352, 12);
            this.gb_Thumbs.Name = "gb_Thumbs";
            this.gb_Thumbs.Size = new System.Drawing.Size(124, 71);
            this.gb_Thumbs.TabIndex = 3;
            this.gb_Thumbs.TabStop = false;
            this.gb_Thumbs.Text = "ClientView thumb size";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Height";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Width";
            // 
            // nud_ClientViewThumbSizeY
            // 
            this.nud_ClientViewThumbSizeY.Location = new System.Drawing.Point(64, 25);
            this.nud_ClientViewThumbSizeY.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.nud_ClientViewThumbSizeY.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nud_ClientViewThumbSizeY.Name = "nud_ClientViewThumbSizeY";
            this.nud_ClientViewThumbSizeY.Size = new System.Drawing.Size(46, 20);
            this.nud_ClientViewThumbSizeY.TabIndex = 4;
            this.nud_ClientViewThumbSizeY.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // nud_ClientViewThumbSizeX
            // 
            this.nud_ClientViewThumbSizeX.Location = new System.Drawing.Point(12, 25);
            this.nud_ClientViewThumbSizeX.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.nud_ClientViewThumbSizeX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nud_ClientViewThumbSizeX.Name = "nud_ClientViewThumbSizeX";
            this.nud_ClientViewThumbSizeX.Size = new System.Drawing.Size(46, 20);
            this.nud_ClientViewThumbSizeX.TabIndex = 0;
            this.nud_ClientViewThumbSizeX.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            // 
            // gb_Copyright
            // 
            this.gb_Copyright.Controls.Add(this.pnl_CopyrightColorView);
            this.gb_Copyright.Controls.Add(this.lbl_CopyrightOpacity);
            this.gb_Copyright.Controls.Add(this.lbl_CopyrightCoverage);
            this.gb_Copyright.Controls.Add(this.nud_CopyrightAlpha);
            this.gb_Copyright.Controls.Add(this.btn_CopyrightColor);
            this.gb_Copyright.Controls.Add(this.cb_CopyrightFont);
            this.gb_Copyright.Controls.Add(this.nud_CopyrightCoverage);
            this.gb_Copyright.Controls.Add(this.lbl_CopyrightText);
            this.gb_Copyright.Controls.Add(this.tb_Copyright);
            this.gb_Copyright.Controls.Add(this.lbl_CopyrightFont);
            this.gb_Copyright.ForeColor = System.Drawing.Color.Silver;
            this.gb_Copyright.Location = new System.Drawing.Point(12, 204);
            this.gb_Copyright.Name = "gb_Copyright";
            this.gb_Copyright.Size = new System.Drawing.Size(334, 127);
            this.gb_Copyright.TabIndex = 26;
            this.gb_Copyright.TabStop = false;
            this.gb_Copyright.Text = "Copyright on previews - Leave text empty if none";
            // 
            // pnl_CopyrightColorView
            // 
            this.pnl_CopyrightColorView.Location = new System.Drawing.Point(68, 82);
            this.pnl_CopyrightColorView.Name = "pnl_CopyrightColorView";
            this.pnl_CopyrightColorView.Size = new System.Drawing.Size(133, 10);
            this.pnl_CopyrightColorView.TabIndex = 29;
            // 
            // lbl_CopyrightOpacity
            // 
            this.lbl_CopyrightOpacity.AutoSize = true;
            this.lbl_CopyrightOpacity.Location = new System.Drawing.Point(271, 85);
            this.lbl_CopyrightOpacity.Name = "lbl_CopyrightOpacity";
            this.lbl_CopyrightOpacity.Size = new System.Drawing.Size(43, 13);
            this.lbl_CopyrightOpacity.TabIndex = 28;
            this.lbl_CopyrightOpacity.Text = "Opacity";
            // 
            // lbl_CopyrightCoverage
            // 
            this.lbl_CopyrightCoverage.AutoSize = true;
            this.lbl_CopyrightCoverage.Location = new System.Drawing.Point(207, 85);
            this.lbl_CopyrightCoverage.Name = "lbl_CopyrightCoverage";
            this.lbl_CopyrightCoverage.Size = new System.Drawing.Size(53, 13);
            this.lbl_CopyrightCoverage.TabIndex = 27;
            this.lbl_CopyrightCoverage.Text = "Coverage";
            // 
            // nud_CopyrightAlpha
            // 
            this.nud_CopyrightAlpha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.nud_CopyrightAlpha.ForeColor = System.Drawing.Color.Silver;
            this.nud_CopyrightAlpha.Location = new System.Drawing.Point(274, 101);
            this.nud_CopyrightAlpha.Name = "nud_CopyrightAlpha";
            this.nud_CopyrightAlpha.Size = new System.Drawing.Size(53, 20);
            this.nud_CopyrightAlpha.TabIndex = 26;
            this.nud_CopyrightAlpha.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // btn_CopyrightColor
            // 
            this.btn_CopyrightColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CopyrightColor.Location = new System.Drawing.Point(68, 98);
            this.btn_CopyrightColor.Name = "btn_CopyrightColor";
            this.btn_CopyrightColor.Size = new System.Drawing.Size(133, 23);
            this.btn_CopyrightColor.TabIndex = 25;
            this.btn_CopyrightColor.Text = "Text Color";
            this.btn_CopyrightColor.UseVisualStyleBackColor = true;
            this.btn_CopyrightColor.Click += new System.EventHandler(this.btn_CopyrightColor_Click);
            // 
            // cb_CopyrightFont
            // 
            this.cb_CopyrightFont.BackColor = System.Drawing.Color.Silver;
            this.cb_CopyrightFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_CopyrightFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cb_CopyrightFont.FormattingEnabled = true;
            this.cb_CopyrightFont.Location = new System.Drawing.Point(68, 49);
            this.cb_CopyrightFont.Name = "cb_CopyrightFont";
            this.cb_CopyrightFont.Size = new System.Drawing.Size(260, 21);
            this.cb_CopyrightFont.TabIndex = 22;
            // 
            // nud_CopyrightCoverage
            // 
            this.nud_CopyrightCoverage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.nud_CopyrightCoverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_CopyrightCoverage.ForeColor = System.Drawing.Color.Silver;
            this.nud_CopyrightCoverage.Location = new System.Drawing.Point(207, 101);
            this.nud_CopyrightCoverage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_CopyrightCoverage.Name = "nud_CopyrightCoverage";
            this.nud_CopyrightCoverage.Size = new System.Drawing.Size(53, 20);
            this.nud_CopyrightCoverage.TabIndex = 24;
            this.nud_CopyrightCoverage.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            // 
            // lbl_CopyrightText
            // 
            this.lbl_CopyrightText.AutoSize = true;
            this.lbl_CopyrightText.Location = new System.Drawing.Point(6, 25);
            this.lbl_CopyrightText.Name = "lbl_CopyrightText";
            this.lbl_CopyrightText.Size = new System.Drawing.Size(28, 13);
            this.lbl_CopyrightText.TabIndex = 15;
            this.lbl_CopyrightText.Text = "Text";
            // 
            // tb_Copyright
            // 
            this.tb_Copyright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tb_Copyright.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Copyright.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Copyright.Location = new System.Drawing.Point(68, 23);
            this.tb_Copyright.MaxLength = 255;
            this.tb_Copyright.Name = "tb_Copyright";
            this.tb_Copyright.Size = new System.Drawing.Size(260, 20);
            this.tb_Copyright.TabIndex = 18;
            // 
            // lbl_CopyrightFont
            // 
            this.lbl_CopyrightFont.AutoSize = true;
            this.lbl_CopyrightFont.Location = new System.Drawing.Point(6, 52);
            this.lbl_CopyrightFont.Name = "lbl_CopyrightFont";
            this.lbl_CopyrightFont.Size = new System.Drawing.Size(28, 13);
            this.lbl_CopyrightFont.TabIndex = 23;
            this.lbl_CopyrightFont.Text = "Font";
            //
            // ClientSettingsData
            //
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(488, 375);
            this.Controls.Add(this.gb_Copyright);
            this.Controls.Add(this.gb_Thumbs);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.gb_ClientBackgrounds);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ClientSettingsData";
            this.Text = "Client Settings";
            this.Load += new System.EventHandler(this.ClientSettingsData_Load);
            this.gb_ClientBackgrounds.ResumeLayout(false);
            this.gb_ClientBackgrounds.PerformLayout();
            this.gb_Thumbs.ResumeLayout(false);
            this.gb_Thumbs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ClientViewThumbSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ClientViewThumbSizeX)).EndInit();
            this.gb_Copyright.ResumeLayout(false);
            this.gb_Copyright.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CopyrightAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CopyrightCoverage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Handler for opening background file when button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BrowseClientView_Click(object sender, EventArgs e)
        {
            // The textbox changes only when the user confirms a file, so cancelling the dialog
            // keeps the previous path.
            if (ofd_ClientViewBackground.ShowDialog() == DialogResult.OK)
                tb_ClientViewBackgroundFilename.Text = ofd_ClientViewBackground.FileName;
        }

        /// <summary>
        /// Handler for opening background file when button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BrowsePreview_Click(object sender, EventArgs e)
        {
            // Same rule as the ClientView browse: a cancelled dialog leaves the path as it was.
            if (ofd_PreviewBackground.ShowDialog() == DialogResult.OK)
                tb_PreviewBackground.Text = ofd_PreviewBackground.FileName;            
        }

        /// <summary>
        /// Handler for opening background file when button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BrowseShoppingCart_Click(object sender, EventArgs e)
        {
            // Same rule for the shopping cart path.
            if (ofd_ShoppingCartBackground.ShowDialog() == DialogResult.OK)
                tb_ShoppingCartBackground.Text = ofd_ShoppingCartBackground.FileName;
        }

        /// <summary>
        /// Handler for closing dialog when button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click_1(object sender, EventArgs e)
        {
            // Closes without writing anything, so edits made on the form are dropped.
            this.Close();
        }

        /// <summary>
        /// Handler for saving and closing dialog when button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click_1(object sender, EventArgs e)
        {
            // The table is cleared and given a single row, so the saved file always holds exactly
            // one settings row, which Load reads as Rows[0].
            ClientSettingData ClientSettings = new ClientSettingData();
            ClientSettings.Tables["ClientSettingDataTable"].Clear();
            DataRow HoldingRow = ClientSettings.Tables["ClientSettingDataTable"].NewRow();
            HoldingRow["ClientViewBackground"] = this.tb_ClientViewBackgroundFilename.Text;
            HoldingRow["PreviewBackground"] = this.tb_PreviewBackground.Text;
            HoldingRow["ShoppingCartBackground"] = this.tb_ShoppingCartBackground.Text;
            // The spinner values are stored as decimals, matching the (decimal) casts that Load
            // applies when reading them back.
            HoldingRow["ThumbSizeX"] = this.nud_ClientViewThumbSizeX.Value;
            HoldingRow["ThumbSizeY"] = this.nud_ClientViewThumbSizeY.Value;
            ClientSettings.Tables["ClientSettingDataTable"].Rows.Add(HoldingRow);
            // Creating a directory that already exists does nothing, so this is safe on every save
            // and needed on the first one.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZALVATIA");
            // The schema is written inline so that ReadXml in Load can rebuild the columns with
            // their types, which the casts there rely on.
            ClientSettings.Tables["ClientSettingDataTable"].WriteXml(SettingPath, XmlWriteMode.WriteSchema);
            c_DbClient.UpdateSalesSettings(tb_Copyright.Text, cb_CopyrightFont.Text, co_CopyrightTextColor.ToArgb(), nud_CopyrightAlpha.Value, nud_CopyrightCoverage.Value);
            this.Close();
        }

        /// <summary>
        /// Form load handler. Populates settings tab.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClientSettingsData_Load(object sender, EventArgs e)
        {
            // An empty table that ReadXml fills from the file's inline schema and data.
            DataTable ClientSettingsTable = new DataTable();
            TMessageBox Alert;
            // With no file, the background and thumb controls keep their designer values unless
            // the catch below resets them.
            if (File.Exists(SettingPath))
            {
                try
                {
                    // Any failure here, such as an empty file with no Rows[0], a missing column, a
                    // bad cast, or a thumb value outside 100–160 (for example 200), falls to the
                    // catch.
                    ClientSettingsTable.ReadXml(SettingPath);
                    this.tb_ClientViewBackgroundFilename.Text = ClientSettingsTable.Rows[0]["ClientViewBackground"].ToString();
                    this.tb_PreviewBackground.Text = ClientSettingsTable.Rows[0]["PreviewBackground"].ToString();
                    this.tb_ShoppingCartBackground.Text = ClientSettingsTable.Rows[0]["ShoppingCartBackground"].ToString();
                    this.nud_ClientViewThumbSizeX.Value = (decimal)ClientSettingsTable.Rows[0]["ThumbSizeX"];
                    this.nud_ClientViewThumbSizeY.Value = (decimal)ClientSettingsTable.Rows[0]["ThumbSizeY"];
                }
                catch
                {
                    // The file is deleted so the next load does not fail again; fields filled
                    // before the failure keep their values.
                    File.Delete(SettingPath);
                    Alert = new TMessageBox();
                    Alert.Show("Your client settings file was corrupt.\r\n\r\nThe system has recovered but some of your settings are lost.",
                        "Corrupt client settings", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
                }
            }
            // Installed font families are listed in the combo box, which shows each family's Name.
            Graphics f_graphics = this.CreateGraphics();
            FontFamily[] fontFamilies = FontFamily.GetFamilies(f_graphics);
            cb_CopyrightFont.DataSource = fontFamilies;
            cb_CopyrightFont.DisplayMember = "Name";
            try
            {
                this.tb_Copyright.Text = c_DbClient.SalesSettings.Rows[0]["CopyrightText"].ToString();
                String FontName = c_DbClient.SalesSettings.Rows[0]["CopyrightFont"].ToString();
                // The stored font name is written both as the selected text and as the combo box
                // text.
                this.cb_CopyrightFont.SelectedText = FontName;
                this.cb_CopyrightFont.Text = FontName;
                // The colour is stored as a packed ARGB int; for example, -16777216 (0xFF000000)
                // becomes opaque black.
                int CopyrightColor = (int)c_DbClient.SalesSettings.Rows[0]["CopyrightColor"];
                this.co_CopyrightTextColor = Color.FromArgb(CopyrightColor);
                this.pnl_CopyrightColorView.BackColor = co_CopyrightTextColor;
                // A stored value outside the spinner's range throws and sends control to the
                // catch.
                this.nud_CopyrightAlpha.Value = (decimal)c_DbClient.SalesSettings.Rows[0]["CopyrightOpacity"];
                this.nud_CopyrightCoverage.Value = (decimal)c_DbClient.SalesSettings.Rows[0]["CopyrightCoverage"];
            }
            catch
            {
                // The background and thumb values are only reset when no settings file was loaded;
                // a corrupt file has already been deleted above.
                if (!File.Exists(SettingPath))
                {
                    this.tb_ClientViewBackgroundFilename.Text = "";
                    this.tb_PreviewBackground.Text = "";
                    this.tb_ShoppingCartBackground.Text = "";
                    // 160 is the top of the thumb spinner range, so this value is accepted.
                    this.nud_ClientViewThumbSizeX.Value = new decimal(160);
                    this.nud_ClientViewThumbSizeY.Value = new decimal(160);
                }
                this.tb_Copyright.Text = "";
                // Selects the first font family from the data source bound above.
                this.cb_CopyrightFont.SelectedIndex = 0;
                this.co_CopyrightTextColor = Color.DarkGray;
                this.nud_CopyrightAlpha.Value = new decimal(80);
                this.nud_CopyrightCoverage.Value = new decimal(80);
            }
        }

        /// <summary>
        /// Handler for selecting color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CopyrightColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour; on cancel, both the preview panel and the
            // held colour stay unchanged.
            this.cd_CopyrightColor.Color = co_CopyrightTextColor;
            if (this.cd_CopyrightColor.ShowDialog() != DialogResult.OK)
                return;
            this.pnl_CopyrightColorView.BackColor = cd_CopyrightColor.Color;
            // This field, not the panel, is what Ok saves.
            this.co_CopyrightTextColor = cd_CopyrightColor.Color;
        }
        #region test

        private ColorDialog cd_CopyrightColor;
        private DataBaseClient.DataBaseClient c_DbClient;
        private Color co_CopyrightTextColor;
        #endregion
    }
}
