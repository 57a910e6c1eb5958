/*
 * Lets a user step through loaded image records, view a preview of each, type keywords into one
 * text box, and mark images as deleted, cropped or rotated. The constructor takes a database
 * client and a license key, shows the category ranges dialog, builds a ProductBulkLoadXML (blxml)
 * and shows its first record along with the thumbnail list and range list. Typing in the input box
 * raises TextChanged, which strips the text down to digits and separators and turns the last
 * command character into a step forward, a delete toggle, a crop dialog or a rotate dialog.
 * Stepping writes the box, the deleted flag, the crop and the rotation into every selected
 * thumbnail's record, then loads the next or previous row. The shared state is blxml's current
 * position together with dr_CurrentFile, so every navigation path moves blxml first and then reads
 * the row from it. The Load event loads image plugins as tool buttons only for some license
 * levels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using SoldaRa;
using Interfaces;



namespace Categorizer
{
    /// <summary>
    /// The form keeps a single current record at a time. Most handlers move blxml, store the row in
    /// dr_CurrentFile and call UpdateImagesAndData, so the controls always show the record blxml is
    /// on.
    /// </summary>
    public class Categorizer : Form
    {
        /// <summary>
        /// Commands come from single characters typed in the input box: '*' for STEPFORWARD, '-'
        /// for DELETE, 'Z' for ZOOM and 'R' for ROTATE. Letters match in either case.
        /// </summary>
        private enum InputCommand
        {
            /// <summary>
            /// CheckAndCleanInputString returns NONE when the text holds only digits and
            /// separators. TextChanged then only puts the caret back.
            /// </summary>
            NONE,
            STEPFORWARD,
            STEPBACKWARD,
            DELETE,
            ZOOM,
            ROTATE
        }

        private static FormDataCollection fdc_Data = new FormDataCollection();

        /// <summary>
        /// Shown modally for the ZOOM command. It receives the current rotation before opening, and
        /// its CropPosition is copied into the preview after it closes.
        /// </summary>
        private ZoomCropControl zpc_CropControl = new ZoomCropControl();

        /// <summary>
        /// Holds the rotation that belongs to the shown image. ShowMainPicture loads it from the
        /// row, the ROTATE command changes it through its dialog, and GotoNextImage and
        /// GotoPrevImage write it into the selected records.
        /// </summary>
        private ImageRotateControl irc_RotateControl = new ImageRotateControl();

        /// <summary>
        /// Passed to every ProductBulkLoadXML this form builds, and read field by field by
        /// GetCSVLine.
        /// </summary>
        private CataLookProperties clp_CataLookData = new CataLookProperties();

        private ImageControls.Resize c_Resize = new ImageControls.Resize();

        /// <summary>
        /// Set in LoadPlugins to the number of rows in the plugin list, whether or not each row
        /// produced a plugin.
        /// </summary>
        private int i_NumberOfLoadedPlugins;

        private RegistryControl rc_Registry = new RegistryControl();

        private ValidationControls.ValidationMethods c_ValidationMethods = new ValidationControls.ValidationMethods();

        private SoldaRa.TMessageBox c_TMessageBox = new SoldaRa.TMessageBox();

        /// <summary>
        /// Stays null until LoadPlugins finds at least one image plugin. After that it runs
        /// parallel to abtn_Plugin, so a plugin and its button share one index.
        /// </summary>
        private Plugin[] ap_ImagePlugin;

        /// <summary>
        /// Each button's Tag holds the plugin at the same index in ap_ImagePlugin. Null when no
        /// image plugin was loaded.
        /// </summary>
        private Button[] abtn_Plugin;

        /// <summary>
        /// Tested against one character at a time, so it only answers whether that character is a
        /// digit from 0 to 9.
        /// </summary>
        private Regex re_Digit = new Regex("[0-9]");

        private Regex re_Seperation = new Regex("[;+]");

        private Regex re_Deletion = new Regex("[-]");

        private Regex re_GotoNext = new Regex("[*]");

        /// <summary>
        /// Supplied by the constructor and shared with the thumbnail list, CategoryRanges and each
        /// ProductBulkLoadXML. Its Orders and Cart tables decide whether a record may still be
        /// written.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;

        private ToolTip tt_edit_Number = new ToolTip();

        private Size si_ThumbSize = new Size(150, 150);

        private char[] ac_LicenseKey = new char[4];

        private Button btn_NextImage;
        private Button btn_PrevImage;
        /// <summary>
        /// Holds the keywords of the current image. The same text is also scanned for command
        /// characters on every change.
        /// </summary>
        private TextBox tb_InputNumber;
        private PictureBoxExtra pb_LargeImagePreviewExtra;
        private CheckBox chk_ShowOnlyNewImages;
        private Button btn_ReloadImages;
        private GroupBox gb_ImageName;
        private Label lbl_ImageName;
        private CheckBox chk_ImageDeleted;
        private Panel panel1;
        private Label label10;
        private Panel panel2;
        private Label label11;
        private Panel panel3;
        private Label label12;
        private GroupBox gb_Tools;
        private ComboBox cb_ImageRange2Show;
        private Label label1;
        private GroupBox gb_Show;
        private RadioButton rb_ShowAll;
        private RadioButton rb_NotTouched;
        private RadioButton rb_Rotated;
        private RadioButton rb_Cropped;
        private RadioButton rb_Deleted;
        /// <summary>
        /// Its selection, not just the image on display, decides which records GotoNextImage and
        /// GotoPrevImage write.
        /// </summary>
        private ThumbList tl_ThumbList;
        private Panel pnl_Thumbs;
        private Label lbl_Version;
        private CategoryRanges c_CategoryRanges;
        /// <summary>
        /// Holds the loaded file table and a current position. Most methods here move that position
        /// and then read or write the record at it. Each reload and each filter change replaces it
        /// with a new instance, which starts again from GetNextFile.
        /// </summary>
        private ProductBulkLoadXML blxml;
        private LicensKey lk_Key;
        /// <summary>
        /// The row in the preview. ShowMainPicture and UpdateImagesAndData read this field rather
        /// than their parameters, so it must be set before they are called.
        /// </summary>
        private DataRow dr_CurrentFile;
        private MenuStrip mnu_Categorizer;
        private ToolStripMenuItem MenuItemFile;
        private GroupBox groupBox1;
        private FlowLayoutPanel flp_Tools;
        private ToolStripMenuItem MenuItem_Settings;

        /// <summary>
        /// Main uses this constructor, so starting the executable directly only shows this error
        /// and closes. Real use goes through the constructor that takes a license key and a
        /// database client.
        /// </summary>
        public Categorizer()
        {
            c_TMessageBox.Show("Categorizer has to be started through ZALVATIA Startup application", "Error while starting application", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);
            base.Close();
        }

        /// <summary>
        /// The client is stored before InitializeComponent runs because the thumbnail list and
        /// CategoryRanges receive it right after the controls exist.
        /// </summary>
        public Categorizer(LicensKey LKey, DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            lk_Key = LKey;
            InitializeComponent();
            // Runs after the designer code so its values replace the designer defaults.
            MyInitializeComponent();
            // Needs tl_ThumbList, which only exists once InitializeComponent has run.
            tl_ThumbList.SetImageDirectories(c_DbClient);
            c_CategoryRanges = new CategoryRanges(c_DbClient);
            // The dialog is modal, so category ranges are settled before ProductBulkLoadXML is
            // built from them.
            c_CategoryRanges.ShowDialog();
            blxml = new ProductBulkLoadXML(clp_CataLookData, c_CategoryRanges, c_DbClient);
            // Returns before GetNextFile, so nothing below runs on an empty file set.
            if (blxml.GetNumberOfLoadedFiles() < 1)
            {
                c_TMessageBox.Show("No image files are loaded into to the system yet. \r\n\r\nPlease load image files through CopyCopy before launching Categorizer.", "Error: No images loaded", MessageBoxButtons.OK, TMessageBox.MessageIcon.Warning);
                base.Close();
                return;
            }
            // On a freshly built ProductBulkLoadXML, the row returned by GetNextFile becomes the
            // image shown when the form opens.
            dr_CurrentFile = blxml.GetNextFile();
            // PopulateThumbs fills the range combo box, which SelectedImageRangeChanged needs
            // below.
            PopulateThumbs(blxml.GetFilesDataTable());
            // Reads dr_CurrentFile, which was set two lines above. blxml is already on that record
            // for FillInXmlData.
            UpdateImagesAndData(dr_CurrentFile);
            SelectedImageRangeChanged();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires its handlers. rb_ShowAll is checked before its
        /// CheckedChanged handler is attached, so no reload runs while blxml is still null.
        /// gb_Tools starts disabled, and only Categorizer_Load turns it on for an allowed license
        /// level.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Categorizer));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_ImageDeleted = new System.Windows.Forms.CheckBox();
            this.chk_ShowOnlyNewImages = new System.Windows.Forms.CheckBox();
            this.btn_ReloadImages = new System.Windows.Forms.Button();
            this.btn_NextImage = new System.Windows.Forms.Button();
            this.btn_PrevImage = new System.Windows.Forms.Button();
            this.tb_InputNumber = new System.Windows.Forms.TextBox();
            this.gb_ImageName = new System.Windows.Forms.GroupBox();
            this.lbl_ImageName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.gb_Tools = new System.Windows.Forms.GroupBox();
            this.flp_Tools = new System.Windows.Forms.FlowLayoutPanel();
            this.pnl_Thumbs = new System.Windows.Forms.Panel();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.cb_ImageRange2Show = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_Show = new System.Windows.Forms.GroupBox();
            this.rb_Rotated = new System.Windows.Forms.RadioButton();
            this.rb_Cropped = new System.Windows.Forms.RadioButton();
            this.rb_Deleted = new System.Windows.Forms.RadioButton();
            this.rb_NotTouched = new System.Windows.Forms.RadioButton();
            this.rb_ShowAll = new System.Windows.Forms.RadioButton();
            this.mnu_Categorizer = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.tl_ThumbList = new SoldaRa.ThumbList();
            this.pb_LargeImagePreviewExtra = new SoldaRa.PictureBoxExtra();
            this.groupBox1.SuspendLayout();
            this.gb_ImageName.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_Tools.SuspendLayout();
            this.pnl_Thumbs.SuspendLayout();
            this.gb_Show.SuspendLayout();
            this.mnu_Categorizer.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.chk_ImageDeleted);
            this.groupBox1.Controls.Add(this.chk_ShowOnlyNewImages);
            this.groupBox1.Controls.Add(this.btn_ReloadImages);
            this.groupBox1.Controls.Add(this.btn_NextImage);
            this.groupBox1.Controls.Add(this.btn_PrevImage);
            this.groupBox1.Controls.Add(this.tb_InputNumber);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(851, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(122, 153);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Number";
            this.chk_ImageDeleted.AutoSize = true;
            this.chk_ImageDeleted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chk_ImageDeleted.Location = new System.Drawing.Point(7, 75);
            this.chk_ImageDeleted.Name = "chk_ImageDeleted";
            this.chk_ImageDeleted.Size = new System.Drawing.Size(54, 17);
            this.chk_ImageDeleted.TabIndex = 3;
            this.chk_ImageDeleted.Text = "Delete";
            this.chk_ImageDeleted.UseVisualStyleBackColor = true;
            this.chk_ImageDeleted.CheckedChanged += new System.EventHandler(this.chk_ImageDeleted_CheckedChanged);
            this.chk_ShowOnlyNewImages.AutoSize = true;
            this.chk_ShowOnlyNewImages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chk_ShowOnlyNewImages.Location = new System.Drawing.Point(6, 98);
            this.chk_ShowOnlyNewImages.Name = "chk_ShowOnlyNewImages";
            this.chk_ShowOnlyNewImages.Size = new System.Drawing.Size(106, 17);
            this.chk_ShowOnlyNewImages.TabIndex = 5;
            this.chk_ShowOnlyNewImages.Text = "Jump to next new";
            this.chk_ShowOnlyNewImages.UseVisualStyleBackColor = true;
            this.chk_ShowOnlyNewImages.CheckedChanged += new System.EventHandler(this.chk_ShowOnlyNewImages_CheckedChanged);
            this.btn_ReloadImages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ReloadImages.Location = new System.Drawing.Point(6, 121);
            this.btn_ReloadImages.Name = "btn_ReloadImages";
            this.btn_ReloadImages.Size = new System.Drawing.Size(110, 23);
            this.btn_ReloadImages.TabIndex = 4;
            this.btn_ReloadImages.Text = "Reload Images";
            this.btn_ReloadImages.UseVisualStyleBackColor = true;
            this.btn_ReloadImages.Click += new System.EventHandler(this.btn_ReloadImages_Click);
            this.btn_NextImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_NextImage.Location = new System.Drawing.Point(66, 45);
            this.btn_NextImage.Name = "btn_NextImage";
            this.btn_NextImage.Size = new System.Drawing.Size(50, 23);
            this.btn_NextImage.TabIndex = 2;
            this.btn_NextImage.Text = "Next";
            this.btn_NextImage.UseVisualStyleBackColor = true;
            this.btn_NextImage.Click += new System.EventHandler(this.btn_NextImage_Click);
            this.btn_PrevImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PrevImage.Location = new System.Drawing.Point(6, 45);
            this.btn_PrevImage.Name = "btn_PrevImage";
            this.btn_PrevImage.Size = new System.Drawing.Size(50, 23);
            this.btn_PrevImage.TabIndex = 1;
            this.btn_PrevImage.Text = "Prev.";
            this.btn_PrevImage.UseVisualStyleBackColor = true;
            this.btn_PrevImage.Click += new System.EventHandler(this.btn_PrevImage_Click);
            this.tb_InputNumber.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tb_InputNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_InputNumber.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tb_InputNumber.Location = new System.Drawing.Point(6, 19);
            this.tb_InputNumber.Name = "tb_InputNumber";
            this.tb_InputNumber.Size = new System.Drawing.Size(110, 20);
            this.tb_InputNumber.TabIndex = 0;
            this.tb_InputNumber.TextChanged += new System.EventHandler(this.tb_InputNumber_TextChanged);
            this.tb_InputNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_InputNumber_KeyPressed);
            this.gb_ImageName.Controls.Add(this.lbl_ImageName);
            this.gb_ImageName.ForeColor = System.Drawing.Color.Silver;
            this.gb_ImageName.Location = new System.Drawing.Point(851, 32);
            this.gb_ImageName.Name = "gb_ImageName";
            this.gb_ImageName.Size = new System.Drawing.Size(122, 44);
            this.gb_ImageName.TabIndex = 5;
            this.gb_ImageName.TabStop = false;
            this.gb_ImageName.Text = "Image Name";
            this.lbl_ImageName.AutoSize = true;
            this.lbl_ImageName.Location = new System.Drawing.Point(7, 20);
            this.lbl_ImageName.Name = "lbl_ImageName";
            this.lbl_ImageName.Size = new System.Drawing.Size(67, 13);
            this.lbl_ImageName.TabIndex = 0;
            this.lbl_ImageName.Text = "Image Name";
            this.panel1.BackColor = System.Drawing.Color.FromArgb(49, 49, 49);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new System.Drawing.Point(851, 612);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(122, 20);
            this.panel1.TabIndex = 7;
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(10, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Not Categorized";
            this.panel2.BackColor = System.Drawing.Color.FromArgb(20, 79, 59);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label11);
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panel2.Location = new System.Drawing.Point(851, 632);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(122, 20);
            this.panel2.TabIndex = 8;
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(10, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Categorized";
            this.panel3.BackColor = System.Drawing.Color.FromArgb(80, 20, 20);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label12);
            this.panel3.ForeColor = System.Drawing.Color.Silver;
            this.panel3.Location = new System.Drawing.Point(851, 652);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(122, 20);
            this.panel3.TabIndex = 9;
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Gray;
            this.label12.Location = new System.Drawing.Point(10, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Deleted";
            this.gb_Tools.Controls.Add(this.flp_Tools);
            this.gb_Tools.Enabled = false;
            this.gb_Tools.ForeColor = System.Drawing.Color.Silver;
            this.gb_Tools.Location = new System.Drawing.Point(851, 241);
            this.gb_Tools.Name = "gb_Tools";
            this.gb_Tools.Size = new System.Drawing.Size(122, 188);
            this.gb_Tools.TabIndex = 1;
            this.gb_Tools.TabStop = false;
            this.gb_Tools.Text = "Tools";
            this.flp_Tools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Tools.Location = new System.Drawing.Point(3, 16);
            this.flp_Tools.Name = "flp_Tools";
            this.flp_Tools.Size = new System.Drawing.Size(116, 169);
            this.flp_Tools.TabIndex = 0;
            this.pnl_Thumbs.Controls.Add(this.tl_ThumbList);
            this.pnl_Thumbs.Location = new System.Drawing.Point(12, 557);
            this.pnl_Thumbs.Name = "pnl_Thumbs";
            this.pnl_Thumbs.Size = new System.Drawing.Size(833, 149);
            this.pnl_Thumbs.TabIndex = 12;
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.Location = new System.Drawing.Point(851, 684);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(45, 13);
            this.lbl_Version.TabIndex = 13;
            this.lbl_Version.Text = "Version:";
            this.cb_ImageRange2Show.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.cb_ImageRange2Show.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cb_ImageRange2Show.FormattingEnabled = true;
            this.cb_ImageRange2Show.Location = new System.Drawing.Point(851, 576);
            this.cb_ImageRange2Show.Name = "cb_ImageRange2Show";
            this.cb_ImageRange2Show.Size = new System.Drawing.Size(121, 21);
            this.cb_ImageRange2Show.TabIndex = 14;
            this.cb_ImageRange2Show.SelectedIndexChanged += new System.EventHandler(this.cb_ImageRange2Show_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(848, 560);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Show Images";
            this.gb_Show.Controls.Add(this.rb_Rotated);
            this.gb_Show.Controls.Add(this.rb_Cropped);
            this.gb_Show.Controls.Add(this.rb_Deleted);
            this.gb_Show.Controls.Add(this.rb_NotTouched);
            this.gb_Show.Controls.Add(this.rb_ShowAll);
            this.gb_Show.ForeColor = System.Drawing.Color.Silver;
            this.gb_Show.Location = new System.Drawing.Point(851, 435);
            this.gb_Show.Name = "gb_Show";
            this.gb_Show.Size = new System.Drawing.Size(122, 116);
            this.gb_Show.TabIndex = 15;
            this.gb_Show.TabStop = false;
            this.gb_Show.Text = "Filter Thumbs";
            this.rb_Rotated.AutoSize = true;
            this.rb_Rotated.Location = new System.Drawing.Point(6, 91);
            this.rb_Rotated.Name = "rb_Rotated";
            this.rb_Rotated.Size = new System.Drawing.Size(63, 17);
            this.rb_Rotated.TabIndex = 7;
            this.rb_Rotated.TabStop = true;
            this.rb_Rotated.Text = "Rotated";
            this.rb_Rotated.UseVisualStyleBackColor = true;
            this.rb_Rotated.CheckedChanged += new System.EventHandler(this.rb_Rotated_CheckedChanged);
            this.rb_Cropped.AutoSize = true;
            this.rb_Cropped.Location = new System.Drawing.Point(6, 73);
            this.rb_Cropped.Name = "rb_Cropped";
            this.rb_Cropped.Size = new System.Drawing.Size(65, 17);
            this.rb_Cropped.TabIndex = 6;
            this.rb_Cropped.TabStop = true;
            this.rb_Cropped.Text = "Cropped";
            this.rb_Cropped.UseVisualStyleBackColor = true;
            this.rb_Cropped.CheckedChanged += new System.EventHandler(this.rb_Cropped_CheckedChanged);
            this.rb_Deleted.AutoSize = true;
            this.rb_Deleted.Location = new System.Drawing.Point(6, 55);
            this.rb_Deleted.Name = "rb_Deleted";
            this.rb_Deleted.Size = new System.Drawing.Size(62, 17);
            this.rb_Deleted.TabIndex = 5;
            this.rb_Deleted.TabStop = true;
            this.rb_Deleted.Text = "Deleted";
            this.rb_Deleted.UseVisualStyleBackColor = true;
            this.rb_Deleted.CheckedChanged += new System.EventHandler(this.rb_Deleted_CheckedChanged);
            this.rb_NotTouched.AutoSize = true;
            this.rb_NotTouched.Location = new System.Drawing.Point(6, 37);
            this.rb_NotTouched.Name = "rb_NotTouched";
            this.rb_NotTouched.Size = new System.Drawing.Size(101, 17);
            this.rb_NotTouched.TabIndex = 4;
            this.rb_NotTouched.Text = "Not Categorized";
            this.rb_NotTouched.UseVisualStyleBackColor = true;
            this.rb_NotTouched.CheckedChanged += new System.EventHandler(this.rb_NotTouched_CheckedChanged);
            this.rb_ShowAll.AutoSize = true;
            this.rb_ShowAll.Checked = true;
            this.rb_ShowAll.Location = new System.Drawing.Point(6, 19);
            this.rb_ShowAll.Name = "rb_ShowAll";
            this.rb_ShowAll.Size = new System.Drawing.Size(36, 17);
            this.rb_ShowAll.TabIndex = 3;
            this.rb_ShowAll.TabStop = true;
            this.rb_ShowAll.Text = "All";
            this.rb_ShowAll.UseVisualStyleBackColor = true;
            this.rb_ShowAll.CheckedChanged += new System.EventHandler(this.rb_ShowAll_CheckedChanged);
            this.mnu_Categorizer.Items.AddRange(new ToolStripItem[]
            {
                this.MenuItemFile
            });
            this.mnu_Categorizer.Location = new System.Drawing.Point(0, 0);
            this.mnu_Categorizer.Name = "mnu_Categorizer";
            this.mnu_Categorizer.Size = new System.Drawing.Size(985, 24);
            this.mnu_Categorizer.TabIndex = 16;
            this.mnu_Categorizer.Text = "menuStrip1";
            this.MenuItemFile.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.MenuItem_Settings
            });
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(37, 20);
            this.MenuItemFile.Text = "File";
            this.MenuItem_Settings.Name = "MenuItem_Settings";
            this.MenuItem_Settings.Size = new System.Drawing.Size(116, 22);
            this.MenuItem_Settings.Text = "Settings";
            this.MenuItem_Settings.Click += new System.EventHandler(this.MenuItem_Settings_Click);
            this.tl_ThumbList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tl_ThumbList.ColorDefaultImageBground = System.Drawing.Color.LightGray;
            this.tl_ThumbList.ColorImageDeleted = System.Drawing.Color.LightPink;
            this.tl_ThumbList.ColorImageDeletedCropped = System.Drawing.Color.FromArgb(204, 153, 153);
            this.tl_ThumbList.ColorImageReady4Export = System.Drawing.Color.LightBlue;
            this.tl_ThumbList.ColorImageReady4ExportCropped = System.Drawing.Color.FromArgb(153, 204, 204);
            this.tl_ThumbList.Location = new System.Drawing.Point(3, 3);
            this.tl_ThumbList.Name = "tl_ThumbList";
            this.tl_ThumbList.ShowAll = true;
            this.tl_ThumbList.ShowCropped = false;
            this.tl_ThumbList.ShowDeleted = false;
            this.tl_ThumbList.ShowNotCategorized = false;
            this.tl_ThumbList.ShowRotated = false;
            this.tl_ThumbList.Size = new System.Drawing.Size(820, 140);
            this.tl_ThumbList.TabIndex = 11;
            this.tl_ThumbList.ThumbBorderSize = new System.Drawing.Size(10, 10);
            this.tl_ThumbList.ThumbBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tl_ThumbList.ImageSelectionChanged += new ThumbList.ImageSelectionChangedDelegate(this.tl_ThumbList_ImageSelectionChanged);
            this.tl_ThumbList.Scroll += new ScrollEventHandler(this.tl_ThumbList_Scroll);
            this.pb_LargeImagePreviewExtra.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.pb_LargeImagePreviewExtra.BorderColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.pb_LargeImagePreviewExtra.BorderColorHighlight = System.Drawing.Color.FromArgb(30, 30, 30);
            this.pb_LargeImagePreviewExtra.BorderSize = 2;
            this.pb_LargeImagePreviewExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_LargeImagePreviewExtra.CropFactor = 0.8;
            this.pb_LargeImagePreviewExtra.CropImage = true;
            this.pb_LargeImagePreviewExtra.CropPosition = PictureBoxExtra.ZoomCropPosition.UNDEFINED;
            this.pb_LargeImagePreviewExtra.Image = (Image)resources.GetObject("pb_LargeImagePreviewExtra.Image");
            this.pb_LargeImagePreviewExtra.ImageRotation = ImageRotateControl.RotationDirection.NONE;
            this.pb_LargeImagePreviewExtra.LabelFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
            this.pb_LargeImagePreviewExtra.Location = new System.Drawing.Point(12, 27);
            this.pb_LargeImagePreviewExtra.Name = "pb_LargeImagePreviewExtra";
            this.pb_LargeImagePreviewExtra.OverlayCopyrightText = false;
            this.pb_LargeImagePreviewExtra.Size = new System.Drawing.Size(826, 524);
            this.pb_LargeImagePreviewExtra.SizeMode = PictureBoxSizeMode.Zoom;
            this.pb_LargeImagePreviewExtra.TabIndex = 4;
            this.pb_LargeImagePreviewExtra.TabStop = false;
            this.pb_LargeImagePreviewExtra.TextColor = System.Drawing.SystemColors.ControlText;
            this.pb_LargeImagePreviewExtra.TextFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
            this.pb_LargeImagePreviewExtra.ViewMode = PictureBoxExtra.ViewingMode.MAINPHOTO;
            this.pb_LargeImagePreviewExtra.ImageClicked += new PictureBoxExtra.ImageClickedDelegate(this.pb_LargePreview_Clicked);
            base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            base.ClientSize = new System.Drawing.Size(985, 718);
            base.Controls.Add(this.gb_Show);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cb_ImageRange2Show);
            base.Controls.Add(this.lbl_Version);
            base.Controls.Add(this.pnl_Thumbs);
            base.Controls.Add(this.gb_Tools);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.gb_ImageName);
            base.Controls.Add(this.pb_LargeImagePreviewExtra);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.mnu_Categorizer);
            this.ForeColor = System.Drawing.Color.Silver;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MainMenuStrip = this.mnu_Categorizer;
            base.Name = "Categorizer";
            this.Text = "ZALVATIA - Categorizer";
            base.Load += new EventHandler(this.Categorizer_Load);
            base.FormClosing += new FormClosingEventHandler(this.Categorizer_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_ImageName.ResumeLayout(false);
            this.gb_ImageName.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gb_Tools.ResumeLayout(false);
            this.pnl_Thumbs.ResumeLayout(false);
            this.gb_Show.ResumeLayout(false);
            this.gb_Show.PerformLayout();
            this.mnu_Categorizer.ResumeLayout(false);
            this.mnu_Categorizer.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Reading CurrentDeployment when the application was not network deployed throws an
        /// exception, so IsNetworkDeployed is tested first. Otherwise a fixed caption is shown.
        /// </summary>
        private void MyInitializeComponent()
        {
            this.pb_LargeImagePreviewExtra.TextColor = System.Drawing.Color.Silver;
            this.pb_LargeImagePreviewExtra.BorderColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.pb_LargeImagePreviewExtra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                System.Deployment.Application.ApplicationDeployment currentDeployment = System.Deployment.Application.ApplicationDeployment.CurrentDeployment;
                this.lbl_Version.Text = "Ver: " + currentDeployment.CurrentVersion.ToString();
            }
            else
            {
                this.lbl_Version.Text = "App. not deployed";
            }
        }
        [STAThread]
        private static void Main()
        {
            Application.Run(new Categorizer());
        }

        /// <summary>
        /// Field order is fixed and every field, the last one included, ends with a comma. Values
        /// are not quoted, so a value that contains a comma shifts every later column.
        /// </summary>
        private string GetCSVLine()
        {
            // Each step appends one property and its trailing comma: 63 fields from this line
            // through the return. Adding or reordering a field changes every later column
            // position.
            string str_CSVLine = this.clp_CataLookData.Category1ImportID + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category1Name + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category1Description + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category1Image + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category2ImportID + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category2Name + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category2Description + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category2Image + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Category3 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.ProdName + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.ProductNumber + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.EAN + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.ISBN + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Free1 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Free2 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Free3 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.KeyWords + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.ProductImage + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.UnitCost + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.UnitCost2 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.UnitCost3 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.UnitCost4 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.UnitCost5 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.UnitCost6 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Description + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.DescriptionHTML + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.URL + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Stock + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Weight + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Volume + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Length + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.JpgWidth + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.JpgHeight + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.FreightCosts1 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.FreightCosts2 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Featured + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.SalePrice + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.SaleStart + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.SaleEnd + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Download + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.ZIPPassWord + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.DownLoadFile + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Archive + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.CreatedByUser + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.BulkPriceLimit1 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.BulkPriceLimit2 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.BulkPriceLimit3 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.BulkPriceLimit4 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.BulkPriceLimit5 + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.DateCreated + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.RoleID + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.SubscriptionPeriod + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.RecurringBilling + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.TaxExempt + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.ShipExempt + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.InsuredValue + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.PublicationStart + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.PublicationEnd + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.Status + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.DonationItem + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.PayPalSubsrciption + ",";
            str_CSVLine = str_CSVLine + this.clp_CataLookData.UserRoleFees + ",";
            return str_CSVLine + this.clp_CataLookData.AdvCatsImportIDs + ",";
        }
        /// <summary>
        /// Keywords and the deleted status come from blxml's current record, not from dr_File.
        /// blxml must already be positioned on the row being shown.
        /// </summary>
        private void FillInXmlData(DataRow dr_File)
        {
            string currentRecordKeyWords = this.blxml.GetCurrentRecordKeyWords();
            // If the image has no keywords, the input box keeps the previous image's text, and the
            // next save writes that text to this image.
            if (currentRecordKeyWords != "")
            {
                this.tb_InputNumber.Text = currentRecordKeyWords;
            }
            // CheckBox raises CheckedChanged only when the value changes. The handler then writes
            // this same status back to the current record.
            this.chk_ImageDeleted.Checked = this.blxml.GetCurrentRecordImageDeletedStatus();
        }
        /// <summary>
        /// Makes the server build a preview file if none exists yet, then shows it. Crop and
        /// rotation are read from dr_CurrentFile, not from the parameter. Callers always pass that
        /// same row.
        /// </summary>
        private void ShowMainPicture(DataRow dr_File)
        {
            ImageControls.ImageManipulation imageManipulation = new ImageControls.ImageManipulation();
            string str_ImageName = dr_File["ImageName"].ToString();
            string str_RelativeLocation = dr_File["RelativeLocation"].ToString();

            // The preview store is checked by image name alone. The relative location is only
            // needed when a preview is built or fetched.
            if (!this.c_DbClient.RemoteFileExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.PREVIEW, str_ImageName))
            {
                this.c_DbClient.RemoteMakePreviewFile(dr_File["ImageName"].ToString(), dr_File["RelativeLocation"].ToString());
            }
            this.pb_LargeImagePreviewExtra.Image = this.c_DbClient.RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.PREVIEW, str_ImageName, str_RelativeLocation, false);
            // The caption becomes the upper-case name without .JPG, so photo.jpg shows as PHOTO.
            // ShowPictureName, called next in UpdateImagesAndData, then sets the caption to the
            // unchanged name.
            this.pb_LargeImagePreviewExtra.Text = dr_File["ImageName"].ToString().ToUpper().Replace(".JPG", "");
            // Each crop field falls back on its own when its stored value is not numeric: position
            // to 0, size to 1. One bad field does not reset the others.
            float f_CropPosX = (!this.c_ValidationMethods.isNumeric(this.dr_CurrentFile["ImgCropPosX"].ToString(), NumberStyles.AllowDecimalPoint)) ? 0f : ((float)System.Convert.ToDouble(this.dr_CurrentFile["ImgCropPosX"].ToString()));
            float f_CropPosY = (!this.c_ValidationMethods.isNumeric(this.dr_CurrentFile["ImgCropPosY"].ToString(), NumberStyles.AllowDecimalPoint)) ? 0f : ((float)System.Convert.ToDouble(this.dr_CurrentFile["ImgCropPosY"].ToString()));
            float f_CropWidth = (!this.c_ValidationMethods.isNumeric(this.dr_CurrentFile["ImgCropWidth"].ToString(), NumberStyles.AllowDecimalPoint)) ? 1f : ((float)System.Convert.ToDouble(this.dr_CurrentFile["ImgCropWidth"].ToString()));
            float f_CropHeight = (!this.c_ValidationMethods.isNumeric(this.dr_CurrentFile["ImgCropHeight"].ToString(), NumberStyles.AllowDecimalPoint)) ? 1f : ((float)System.Convert.ToDouble(this.dr_CurrentFile["ImgCropHeight"].ToString()));
            // A row with no crop data at all gives position 0,0 and size 1,1, so the crop
            // rectangle starts at the origin with unit size.
            this.pb_LargeImagePreviewExtra.CropDimension = new PictureBoxExtra.CropDimensions(new PointF(f_CropPosX, f_CropPosY), new SizeF(f_CropWidth, f_CropHeight));
            ImageRotateControl.RotationDirection imageRotation;
            // Any value other than CW90, CW180 or CW270, including an empty one, means no
            // rotation.
            switch (this.dr_CurrentFile["ImgRotate"].ToString())
            {
                case "CW90":
                    imageRotation = ImageRotateControl.RotationDirection.CW90;
                    break;
                case "CW180":
                    imageRotation = ImageRotateControl.RotationDirection.CW180;
                    break;
                case "CW270":
                    imageRotation = ImageRotateControl.RotationDirection.CW270;
                    break;
                case "NONE":
                default:
                    imageRotation = ImageRotateControl.RotationDirection.NONE;
                    break;
            }
            // The stored rotation goes through the rotate control, so the rotate dialog and the
            // next save start from this image's value.
            this.irc_RotateControl.ImageRotation = imageRotation;
            this.pb_LargeImagePreviewExtra.ImageRotation = this.irc_RotateControl.ImageRotation;
            // Refresh redraws the preview at once with the new image, crop and rotation before any
            // plugin is handed the bitmap.
            this.pb_LargeImagePreviewExtra.Refresh();
            // ap_ImagePlugin stays null when no image plugin was loaded. Each plugin gets the
            // bitmap now on display. The cast assumes the preview is a Bitmap.
            if (this.ap_ImagePlugin != null)
            {
                for (int i = 0; i < this.ap_ImagePlugin.Length; i++)
                {
                    Plugin p_Plugin = this.ap_ImagePlugin[i];
                    p_Plugin.BmpImage = (Bitmap)this.pb_LargeImagePreviewExtra.Image;
                }
            }
        }
        /// <summary>
        /// The label and the preview caption both get the plain file name from the row.
        /// </summary>
        private void ShowPictureName(DataRow dr_CurrentFile)
        {
            this.lbl_ImageName.Text = dr_CurrentFile["ImageName"].ToString();
            this.pb_LargeImagePreviewExtra.Text = dr_CurrentFile["ImageName"].ToString();
        }
        /// <summary>
        /// The old thumbnails are cleared first so a reload does not keep stale entries. The range
        /// list is then rebuilt for the new row count.
        /// </summary>
        private void PopulateThumbs(DataTable dt_Thumbs)
        {
            this.tl_ThumbList.ClearThumbnails();
            this.tl_ThumbList.PopulateThumbs(dt_Thumbs);
            this.PopulateImageRangeComboBox(dt_Thumbs.Rows.Count);
        }

        /// <summary>
        /// Splits the files into ranges of Thumbs2Load. For example, 250 files with Thumbs2Load 100
        /// give 1 - 100, 101 - 200 and 201 - 250. The count uses truncating division plus one.
        /// </summary>
        private void PopulateImageRangeComboBox(int NumberOfFiles)
        {
            int i_Range = 0;
            int i_NumberOfRanges = (int)((double)NumberOfFiles / (double)global::Categorizer.Properties.Settings.Default.Thumbs2Load) + 1;
            ThumbVolumeControl[] a_ImageRanges = new ThumbVolumeControl[i_NumberOfRanges];
            for (i_Range = 0; i_Range < i_NumberOfRanges; i_Range++)
            {
                a_ImageRanges[i_Range] = default(ThumbVolumeControl);
                // StartNumber and StopNumber are zero-based row indexes, while Text shows them
                // one-based. With Thumbs2Load 100, range 0 covers indexes 0 to 99 and reads 1 -
                // 100.
                a_ImageRanges[i_Range].StartNumber = i_Range * global::Categorizer.Properties.Settings.Default.Thumbs2Load;
                a_ImageRanges[i_Range].StopNumber = (i_Range + 1) * global::Categorizer.Properties.Settings.Default.Thumbs2Load - 1;
                a_ImageRanges[i_Range].Text = (a_ImageRanges[i_Range].StartNumber + 1).ToString() + " - " + (a_ImageRanges[i_Range].StopNumber + 1).ToString();
            }
            // After the loop, i_Range equals the number of ranges, so i_Range - 1 is the last
            // range. Its end is clamped to the file count.
            a_ImageRanges[i_Range - 1].StopNumber = NumberOfFiles - 1;
            a_ImageRanges[i_Range - 1].Text = (a_ImageRanges[i_Range - 1].StartNumber + 1).ToString() + " - " + NumberOfFiles.ToString();
            // The struct array is the data source, so SelectedItem returns a boxed
            // ThumbVolumeControl, which SelectedImageRangeChanged unboxes.
            this.cb_ImageRange2Show.DataSource = a_ImageRanges;
            this.cb_ImageRange2Show.DisplayMember = "Text";
        }
        /// <summary>
        /// Works on dr_CurrentFile, so callers set it first. The caret goes to the end so typing
        /// adds to the loaded keywords.
        /// </summary>
        private void UpdateImagesAndData(DataRow CurrentFile)
        {
            this.ShowMainPicture(this.dr_CurrentFile);
            this.ShowPictureName(this.dr_CurrentFile);
            this.FillInXmlData(this.dr_CurrentFile);
            // Focus goes back to the input box after every load, so the user can keep typing
            // keywords and commands without clicking.
            this.tb_InputNumber.Focus();
            this.tb_InputNumber.SelectionStart = this.tb_InputNumber.Text.Length;
            this.tb_InputNumber.SelectionLength = 0;
        }
        private void SetPictureBoxBorder(PictureBox picBox, bool On)
        {
            if (On)
            {
                picBox.BorderStyle = BorderStyle.Fixed3D;
            }
            else
            {
                picBox.BorderStyle = BorderStyle.None;
            }
        }
        /// <summary>
        /// Deleted is checked last, so pink wins over the categorized blue. The flag is compared as
        /// text, ignoring case.
        /// </summary>
        private void SetPictureBoxColor(PictureBox picBox, DataRow CurrentFile)
        {
            // Light gray is the base color, kept when the record has neither keywords nor a
            // deleted flag.
            picBox.BackColor = Color.LightGray;
            if (CurrentFile["KeyWords"].ToString() != string.Empty)
            {
                picBox.BackColor = Color.LightBlue;
            }
            if (CurrentFile["Deleted"].ToString().ToLower() == "true")
            {
                picBox.BackColor = Color.LightPink;
            }
        }
        /// <summary>
        /// Writes the input box, the deleted flag, the crop and the rotation into every selected
        /// record. Images in an order or a cart are left unchanged, and a warning is shown once for
        /// each such pass.
        /// </summary>
        private void GotoNextImage()
        {
            // With an empty selection nothing is written, but the method still moves to the next
            // file from blxml's current position.
            int[] selectedThumbIndexes = this.tl_ThumbList.SelectedThumbIndexes;
            for (int i = 0; i < selectedThumbIndexes.Length; i++)
            {
                int i_ThumbIndex = selectedThumbIndexes[i];
                // Moves blxml onto this thumbnail's record, so GetCurrentFile and
                // UpdateCurrentRecord act on it. Thumbnail index and file index are treated as the
                // same number.
                this.blxml.SetCurrentFileNumber(i_ThumbIndex);
                int i_ImageID = (int)this.blxml.GetCurrentFile()["ImageID"];
                // The filter text is built from an int, so it holds only digits. A match in either
                // table blocks the write for this image only, and the loop goes on with the rest
                // of the selection.
                if (this.c_DbClient.Orders.Select("ImageID = " + i_ImageID.ToString()).Length > 0 || this.c_DbClient.Cart.Select("ImageID = " + i_ImageID.ToString()).Length > 0)
                {
                    this.c_TMessageBox.Show("Can't update image data, it has been ordered or added to cart and can therefore not be updated.", "Can't update image data", MessageBoxButtons.OK, TMessageBox.MessageIcon.Warning);
                }
                else
                {
                    this.blxml.UpdateCurrentRecord(this.tb_InputNumber.Text, this.chk_ImageDeleted.Checked, this.pb_LargeImagePreviewExtra.CropDimension, this.irc_RotateControl.ImageRotation);
                    // The thumbnail's tag gets the same values, so its look follows the saved
                    // record without reloading the list.
                    this.tl_ThumbList.UpdateThumbTag(i_ThumbIndex, this.tb_InputNumber.Text, this.chk_ImageDeleted.Checked, this.pb_LargeImagePreviewExtra.CropDimension, this.irc_RotateControl.ImageRotation);
                }
            }
            // This must run after the save loop. UpdateImagesAndData overwrites the input box and
            // the checkbox with the next record's values, so saving later would store the wrong
            // data. It starts from the position the last SetCurrentFileNumber call in the loop
            // left behind.
            this.dr_CurrentFile = this.blxml.GetNextFile();
            this.UpdateImagesAndData(this.dr_CurrentFile);
            // Passes blxml's index after GetNextFile has moved it, so the highlighted thumbnail
            // follows the image now shown.
            this.tl_ThumbList.SetCurrentImage(this.blxml.GetCurrentFileIndex());
        }
        /// <summary>
        /// Saves the selection in the same way as GotoNextImage. Only the final move differs and
        /// goes backward with GetPreviousFile.
        /// </summary>
        private void GotoPrevImage()
        {
            int[] selectedThumbIndexes = this.tl_ThumbList.SelectedThumbIndexes;
            for (int i = 0; i < selectedThumbIndexes.Length; i++)
            {
                int i_ThumbIndex = selectedThumbIndexes[i];
                this.blxml.SetCurrentFileNumber(i_ThumbIndex);
                int i_ImageID = (int)this.blxml.GetCurrentFile()["ImageID"];
                if (this.c_DbClient.Orders.Select("ImageID = " + i_ImageID.ToString()).Length > 0 || this.c_DbClient.Cart.Select("ImageID = " + i_ImageID.ToString()).Length > 0)
                {
                    this.c_TMessageBox.Show("Can't update image data, it has been ordered or added to cart and can therefore not be updated.", "Can't update image data", MessageBoxButtons.OK, TMessageBox.MessageIcon.Warning);
                }
                else
                {
                    this.blxml.UpdateCurrentRecord(this.tb_InputNumber.Text, this.chk_ImageDeleted.Checked, this.pb_LargeImagePreviewExtra.CropDimension, this.irc_RotateControl.ImageRotation);
                    this.tl_ThumbList.UpdateThumbTag(i_ThumbIndex, this.tb_InputNumber.Text, this.chk_ImageDeleted.Checked, this.pb_LargeImagePreviewExtra.CropDimension, this.irc_RotateControl.ImageRotation);
                }
            }
            // Same ordering rule as in GotoNextImage: save first, then load the previous record
            // into the controls.
            this.dr_CurrentFile = this.blxml.GetPreviousFile();
            this.UpdateImagesAndData(this.dr_CurrentFile);
            // Keeps the thumbnail highlight on the record GetPreviousFile just loaded.
            this.tl_ThumbList.SetCurrentImage(this.blxml.GetCurrentFileIndex());
        }
        /// <summary>
        /// The combo box must already be populated. A null SelectedItem cannot be cast to the
        /// ThumbVolumeControl struct.
        /// </summary>
        private void SelectedImageRangeChanged()
        {
            ThumbVolumeControl thumbVolumeControl = default(ThumbVolumeControl);
            thumbVolumeControl = (ThumbVolumeControl)this.cb_ImageRange2Show.SelectedItem;
            // The whole selected struct goes to the list, so it receives the start and stop
            // indexes of the chosen range.
            this.tl_ThumbList.AddThumbnails(thumbVolumeControl);
        }
        /// <summary>
        /// Plugins are listed in an XML file in the user's Documents folder under ZALVATIA\Plugin. If
        /// the folder is missing, nothing is loaded. If the list file is missing, the table stays
        /// empty and no plugins load.
        /// </summary>
        private void LoadPlugins()
        {
            string str_PluginFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZALVATIA\\Plugin";
            int i_PluginIndex = 0;
            int i_NumberOfPlugins = 0;
            if (!Directory.Exists(str_PluginFolder))
            {
                return;
            }
            DataTable dt_Plugins = new DataTable("Plugins");
            if (File.Exists(str_PluginFolder + "\\" + this.c_DbClient.PluginManageFile))
            {
                dt_Plugins.ReadXml(str_PluginFolder + "\\" + this.c_DbClient.PluginManageFile);
            }
            i_NumberOfPlugins = dt_Plugins.Rows.Count;
            Plugin[] ap_Plugins = new Plugin[i_NumberOfPlugins];
            DataRow dr_Plugin;
            for (i_PluginIndex = 0; i_PluginIndex < dt_Plugins.Rows.Count; i_PluginIndex++)
            {
                dr_Plugin = dt_Plugins.Rows[i_PluginIndex];
                string str_PluginFileName = dr_Plugin["PluginFileName"].ToString();
                // FileInfo is only used to read the extension. The path is passed to Plugin
                // exactly as written in the list.
                FileInfo fi_PluginFile = new FileInfo(str_PluginFileName);
                // The extension check is case-sensitive, so ".DLL" is skipped. Rows that are
                // skipped leave a null slot, which the later loops pass over.
                if (fi_PluginFile.Extension.Equals(".dll"))
                {
                    ap_Plugins[i_PluginIndex] = new Plugin(str_PluginFileName);
                }
                // Counts every row read, whether or not a plugin was created for it.
                this.i_NumberOfLoadedPlugins = i_PluginIndex + 1;
            }
            i_PluginIndex = 0;
            Plugin p_Plugin;
            // A first pass counts image plugins so both arrays can be given that exact size. With
            // none, both arrays stay null.
            for (int i = 0; i < ap_Plugins.Length; i++)
            {
                p_Plugin = ap_Plugins[i];
                if (p_Plugin != null && p_Plugin.Type == PluginType.Image)
                {
                    i_PluginIndex++;
                }
            }
            if (i_PluginIndex > 0)
            {
                this.ap_ImagePlugin = new Plugin[i_PluginIndex];
                this.abtn_Plugin = new Button[i_PluginIndex];
            }
            i_PluginIndex = 0;
            PluginType pt_PluginType;
            for (int i = 0; i < ap_Plugins.Length; i++)
            {
                p_Plugin = ap_Plugins[i];
                if (p_Plugin == null)
                {
                    continue;
                }
                pt_PluginType = p_Plugin.Type;
                if (pt_PluginType == PluginType.Image)
                {
                    // i_PluginIndex only counts image plugins, so ap_ImagePlugin and abtn_Plugin
                    // fill without gaps, even where ap_Plugins has null slots or other plugin
                    // types.
                    this.ap_ImagePlugin[i_PluginIndex] = p_Plugin;
                    this.abtn_Plugin[i_PluginIndex] = new Button();
                    // The button's Tag holds the plugin, so the click and closing handlers can get
                    // it back from the button.
                    this.abtn_Plugin[i_PluginIndex].Tag = p_Plugin;
                    this.abtn_Plugin[i_PluginIndex].Size = new Size(110, 30);
                    this.abtn_Plugin[i_PluginIndex].FlatStyle = FlatStyle.Flat;
                    this.abtn_Plugin[i_PluginIndex].ForeColor = Color.Silver;
                    this.abtn_Plugin[i_PluginIndex].Image = p_Plugin.Icon;
                    this.abtn_Plugin[i_PluginIndex].ImageAlign = ContentAlignment.MiddleCenter;
                    this.abtn_Plugin[i_PluginIndex].Text = p_Plugin.Name;
                    this.abtn_Plugin[i_PluginIndex].Enabled = true;
                    // All buttons share ToolPlugin_Click, and the Tag tells it which plugin was
                    // clicked.
                    this.abtn_Plugin[i_PluginIndex].Click += new EventHandler(this.ToolPlugin_Click);
                    // The buttons flow into the Tools group, which Categorizer_Load enables after
                    // this method returns.
                    this.flp_Tools.Controls.Add(this.abtn_Plugin[i_PluginIndex]);
                    this.ap_ImagePlugin[i_PluginIndex] = p_Plugin;
                    i_PluginIndex++;
                }
            }
        }
        private void ToolPlugin_Click(object sender, System.EventArgs e)
        {
            // The sender is always one of the buttons built in LoadPlugins, since only those have
            // this handler attached.
            Button theBtn = (Button)sender;
            Plugin thePlugin = (Plugin)theBtn.Tag;
            PluginType pt_PluginType = thePlugin.Type;
            if (pt_PluginType != PluginType.Image)
            {
                return;
            }
            // Opens the plugin's own window. The plugin already holds the bitmap that
            // ShowMainPicture gave it for the current image.
            thePlugin.ShowMainForm();
        }
        private void btn_Settings_Click(object sender, System.EventArgs e)
        {

        }
        private void btn_CataLookProps_Click(object sender, System.EventArgs e)
        {
            this.clp_CataLookData.ShowDialog();
        }
        private void btn_NextImage_Click(object sender, System.EventArgs e)
        {
            this.GotoNextImage();
        }
        private void btn_PrevImage_Click(object sender, System.EventArgs e)
        {
            this.GotoPrevImage();
        }
        private void btn_Export2CataLook_Click(object sender, System.EventArgs e)
        {
        }
        private void tb_InputNumber_KeyPressed(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Strips every character that is not a digit, ';' or '+' and returns the command from the
        /// last command character seen. '+' becomes ';' first, so both act as one separator. For
        /// example, "12+3z" becomes "12;3" and the result is ZOOM. Letters other than Z and R are
        /// removed without a command.
        /// </summary>
        private InputCommand CheckAndCleanInputString()
        {
            // The text box is read directly, and the cleaned result is written back to it at the
            // end.
            string str_Input = this.tb_InputNumber.Text;
            string str_CharsToRemove = "";
            Categorizer.InputCommand result = Categorizer.InputCommand.NONE;
            str_Input = str_Input.Replace('+', ';');
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;
            for (int i = 0; i < str_Input.Length; i++)
            {
                char c = str_Input[i];
                if (!this.re_Digit.IsMatch(c.ToString()))
                {
                    switch (char.ToUpper(c, invariantCulture))
                    {
                        // Separators never join the removal list, so ';' stays in the text between
                        // numbers.
                        case '+':
                        case ';':
                            continue;
                        case 'Z':
                            result = Categorizer.InputCommand.ZOOM;
                            str_CharsToRemove += c.ToString();
                            continue;
                        case 'R':
                            result = Categorizer.InputCommand.ROTATE;
                            str_CharsToRemove += c.ToString();
                            continue;
                        case '*':
                            result = Categorizer.InputCommand.STEPFORWARD;
                            str_CharsToRemove += c.ToString();
                            continue;
                        case '-':
                            result = Categorizer.InputCommand.DELETE;
                            str_CharsToRemove += c.ToString();
                            continue;
                    }
                    // Reached for any other non-digit, such as a space or punctuation, which is
                    // stripped without setting a command.
                    str_CharsToRemove += c.ToString();
                }
            }
            // Each stripped character is removed everywhere in the text, not just once. For
            // example, "1*2*" becomes "12".
            for (int j = 0; j < str_CharsToRemove.Length; j++)
            {
                char c = str_CharsToRemove[j];
                str_Input = str_Input.Replace(c.ToString(), "");
            }
            // If this assignment raises TextChanged again, the nested pass finds only digits and
            // ';', so it returns NONE and leaves the text as it is.
            this.tb_InputNumber.Text = str_Input;
            return result;
        }
        private void tb_InputNumber_TextChanged(object sender, System.EventArgs e)
        {
            Categorizer.InputCommand inputCommand = Categorizer.InputCommand.NONE;
            // The caret position is saved here so it can be put back after
            // CheckAndCleanInputString rewrites the text.
            int selectionStart = this.tb_InputNumber.SelectionStart;
            this.tb_InputNumber.Text.Replace('+', ';');
            // The nested TextChanged raised by the rewrite finishes before this call returns, so
            // the outer call sets the caret last.
            inputCommand = this.CheckAndCleanInputString();
            // A result of NONE matches no case, so only the saved caret position is put back.
            switch (inputCommand)
            {
                case Categorizer.InputCommand.STEPFORWARD:
                    this.GotoNextImage();
                    // The next image's keywords have just been loaded, so the caret goes to the
                    // end of them instead of to the old position.
                    selectionStart = this.tb_InputNumber.Text.Length;
                    break;
                case Categorizer.InputCommand.DELETE:
                    // Changing the checkbox raises its CheckedChanged handler, which writes the
                    // new deleted status into the current record.
                    if (this.chk_ImageDeleted.Checked)
                    {
                        this.chk_ImageDeleted.Checked = false;
                    }
                    else
                    {
                        this.chk_ImageDeleted.Checked = true;
                    }
                    // The command character was removed from the text, so the caret moves back one
                    // place to stay where the user was typing.
                    selectionStart--;
                    break;
                case Categorizer.InputCommand.ZOOM:
                    // The crop dialog gets the current rotation, so the user crops the image in
                    // the orientation it is shown.
                    this.zpc_CropControl.ImageRotation = this.irc_RotateControl.ImageRotation;
                    // ShowDialog blocks until the crop dialog closes, so the CropPosition read
                    // next is the user's choice.
                    this.zpc_CropControl.ShowDialog();
                    this.pb_LargeImagePreviewExtra.CropPosition = this.zpc_CropControl.CropPosition;
                    this.pb_LargeImagePreviewExtra.Refresh();
                    selectionStart--;
                    break;
                case Categorizer.InputCommand.ROTATE:
                    // Modal as well. The preview only takes the new rotation once the dialog is
                    // closed, and the next save writes that same value.
                    this.irc_RotateControl.ShowDialog();
                    this.pb_LargeImagePreviewExtra.ImageRotation = this.irc_RotateControl.ImageRotation;
                    this.pb_LargeImagePreviewExtra.Refresh();
                    selectionStart--;
                    break;
            }
            // SelectionLength 0 leaves a plain caret with no selected text, so the next keystroke
            // inserts instead of replacing.
            this.tb_InputNumber.SelectionStart = selectionStart;
            this.tb_InputNumber.SelectionLength = 0;
        }
        private void btn_CategoryRanges_Click(object sender, System.EventArgs e)
        {
            this.c_CategoryRanges.ShowDialog();
        }
        /// <summary>
        /// The picture box Tag must hold a boxed int file index.
        /// </summary>
        private void pb_File_Click(object sender, System.EventArgs e)
        {
            PictureBox pb_File = (PictureBox)sender;
            int i_FileIndex = (int)pb_File.Tag;
            // blxml is moved before the row is read, because FillInXmlData, reached through
            // UpdateImagesAndData, reads blxml's current record.
            this.blxml.SetCurrentFileNumber(i_FileIndex);
            this.dr_CurrentFile = this.blxml.GetCurrentFile();
            this.blxml.SetCurrentFileNumber(i_FileIndex);
            this.UpdateImagesAndData(this.dr_CurrentFile);
        }
        private void btn_ReloadImages_Click(object sender, System.EventArgs e)
        {
            // Builds a new ProductBulkLoadXML, which drops the old position, and then repeats the
            // constructor's first-load steps apart from the range selection.
            this.blxml = new ProductBulkLoadXML(this.clp_CataLookData, this.c_CategoryRanges, this.c_DbClient);
            this.dr_CurrentFile = this.blxml.GetNextFile();
            this.PopulateThumbs(this.blxml.GetFilesDataTable());
            this.UpdateImagesAndData(this.dr_CurrentFile);
        }
        private void chk_ShowOnlyNewImages_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chk_ShowOnlyNewImages.Checked)
            {
                // The flag is set on the ProductBulkLoadXML in use now, and its navigation methods
                // read it.
                this.blxml.ShowOnlyNewFiles = true;
                return;
            }
            this.blxml.ShowOnlyNewFiles = false;
        }
        private void chk_ImageDeleted_CheckedChanged(object sender, EventArgs e)
        {
            // The status goes to blxml's current record, so blxml must be on the shown image
            // whenever Checked changes, whether the user clicks it or code sets it.
            CheckBox chk_Sender = (CheckBox)sender;
            if (chk_Sender.Checked)
            {
                this.blxml.DeleteUnDeleteFile(true);
                return;
            }
            this.blxml.DeleteUnDeleteFile(false);
        }

        private void tl_ThumbList_ImageSelectionChanged(int[] ImageIndexes)
        {
            // Only the first selected index is loaded for display. The array must not be empty.
            this.blxml.SetCurrentFileNumber(ImageIndexes[0]);
            this.dr_CurrentFile = this.blxml.GetCurrentFile();
            this.blxml.SetCurrentFileNumber(ImageIndexes[0]);
            this.UpdateImagesAndData(this.dr_CurrentFile);
        }
        private void pb_LargePreview_Clicked(PictureBoxExtra pb)
        {
        }
        private void cb_ImageRange2Show_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each change of range reloads the thumbnail list for the new start and stop indexes.
            this.SelectedImageRangeChanged();
        }
        private void tl_ThumbList_Scroll(object sender, ScrollEventArgs e)
        {
            // Update repaints any invalidated parts of the list at once while it scrolls.
            this.tl_ThumbList.Update();
        }
        /// <summary>
        /// The filter group is disabled while everything is reloaded, so the filter cannot change
        /// halfway through the reload.
        /// </summary>
        private void UpdateThumbs()
        {
            this.gb_Show.Enabled = false;
            // Same load steps as btn_ReloadImages_Click. The new instance is built after
            // UpdateThumbs2Show has already set the filter flags on the list.
            this.blxml = new ProductBulkLoadXML(this.clp_CataLookData, this.c_CategoryRanges, this.c_DbClient);
            this.dr_CurrentFile = this.blxml.GetNextFile();
            this.PopulateThumbs(this.blxml.GetFilesDataTable());
            this.UpdateImagesAndData(this.dr_CurrentFile);
            this.gb_Show.Enabled = true;
        }
        private void UpdateThumbs2Show()
        {
            // The five radio buttons share one group box and so exclude one another. Exactly one
            // Show flag ends up true after this copy.
            this.tl_ThumbList.ShowAll = this.rb_ShowAll.Checked;
            this.tl_ThumbList.ShowNotCategorized = this.rb_NotTouched.Checked;
            this.tl_ThumbList.ShowDeleted = this.rb_Deleted.Checked;
            this.tl_ThumbList.ShowCropped = this.rb_Cropped.Checked;
            this.tl_ThumbList.ShowRotated = this.rb_Rotated.Checked;
        }
        /// <summary>
        /// CheckedChanged fires on both the radio button that is cleared and the one that is set.
        /// Only the one that is set reloads, so each switch reloads once.
        /// </summary>
        private void rb_ShowAll_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateThumbs2Show();
            if (this.rb_ShowAll.Checked)
            {
                this.UpdateThumbs();
            }
        }
        private void rb_NotTouched_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateThumbs2Show();
            if (this.rb_NotTouched.Checked)
            {
                this.UpdateThumbs();
            }
        }
        private void rb_Deleted_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateThumbs2Show();
            if (this.rb_Deleted.Checked)
            {
                this.UpdateThumbs();
            }
        }
        private void rb_Cropped_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateThumbs2Show();
            if (this.rb_Cropped.Checked)
            {
                this.UpdateThumbs();
            }
        }
        private void rb_Rotated_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateThumbs2Show();
            if (this.rb_Rotated.Checked)
            {
                this.UpdateThumbs();
            }
        }
        private void Categorizer_Load(object sender, System.EventArgs e)
        {
            // Relies on LICENSE_LEVEL values being ordered, so that higher levels compare greater.
            // DEMO (the limited version) is also let through on its own.
            if (this.lk_Key.LicenseLevel >= LicensKey.LICENSE_LEVEL.PROFESSIONAL || this.lk_Key.LicenseLevel == LicensKey.LICENSE_LEVEL.DEMO)
            {
                // Plugins load only here, after construction, so flp_Tools already exists to hold
                // their buttons.
                this.LoadPlugins();
                this.gb_Tools.Enabled = true;
                this.gb_Tools.Text = "Tools";
                return;
            }
            // For any other level the group stays disabled, as InitializeComponent left it, and
            // its caption says so.
            this.gb_Tools.Enabled = false;
            this.gb_Tools.Text = "Tools - Inactive";
        }
        private void MenuItem_Settings_Click(object sender, System.EventArgs e)
        {
            CatSettings catSettings = new CatSettings();
            // A new settings dialog is built on each click and shown modally.
            catSettings.ShowDialog();
        }
        private void Categorizer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // abtn_Plugin is null when the license level skipped LoadPlugins or no image plugin
            // was found.
            if (this.abtn_Plugin != null)
            {
                for (int i = 0; i < this.abtn_Plugin.Length; i++)
                {
                    Button btn_Plugin = this.abtn_Plugin[i];
                    // The plugin is recovered from the Tag that LoadPlugins set on the button.
                    Plugin p_Plugin = (Plugin)btn_Plugin.Tag;
                    PluginType pt_PluginType = p_Plugin.Type;
                    if (pt_PluginType == PluginType.Image)
                    {
                        // Errors from one plugin are swallowed, so they cannot stop the form from
                        // closing or the other plugins from closing.
                        try
                        {
                            p_Plugin.CloseMainForm();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
    }
}
