/*
 * Runs the launcher window that gates the suite behind a license check, gets a database client
 * from a start-up dialog, and then enables buttons that open the other application windows, tools
 * and plugins. The constructor runs the license check, the release notes and the connection dialog
 * modally before the form appears, so c_DbClient is already set when Startup_Load loads plugins
 * and enables buttons from the project settings. An optional background worker compares the remote
 * images folder with the previews folder and writes a resized JPEG for images that have no preview
 * yet. The worker is steered through b_DoMakePreview, th_CreatePreviews and o_PreviewLock. Child
 * windows disable their launch button while open and re-enable it from their Disposed event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using DataBaseClient;
using DataBaseServerLibrary;
using ValidationControls;
using ImageControls;
using SoldaRa;
using DebugAndLog;
using Categorizer;
using ClientView;
using BackOffice;
using Microsoft.Win32;
using Interfaces;
using System.Security.Permissions;
using TMessageBox = SoldaRa.TMessageBox;

namespace FenveDor
{
	/// <summary>
	/// Launcher form. Its close event asks for confirmation and stops the preview worker's loop.
	/// </summary>
	public class Startup : Form
	{
        /// <summary>
        /// Bit flags that InternetGetConnectedState fills in. IsConnectedToInternet passes a
        /// variable of this type but reads only the returned bool, so the individual values are
        /// never consulted in this class.
        /// </summary>
        [FlagsAttribute]
        private enum InternetConnectionState : int
        {

            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }
        /// <summary>
        /// WinINet call that reports whether the machine has a configured connection; dwReserved
        /// must be zero. It reflects local connection state, not whether a particular server can be
        /// reached.
        /// </summary>
        [DllImport("WININET", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref InternetConnectionState lpdwFlags, int dwReserved);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_StartCopyCopy;
        private System.Windows.Forms.Button btn_StartCategorizer;
        private System.Windows.Forms.Button btn_StartClientView;
        private System.Windows.Forms.Button btn_StartBackOffice;
        private System.Windows.Forms.GroupBox gb_StartApplication;
        private System.Windows.Forms.OpenFileDialog ofd_OpenExistingProject;
        private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enterLicenseKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutZALVATIAToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.WebBrowser wb_Browser;
        private System.Windows.Forms.GroupBox gb_Tools;
        private System.Windows.Forms.Button btn_EditProducts;
        private System.Windows.Forms.Button btn_SalesSettings;
        private System.Windows.Forms.ToolStripMenuItem backgroundPreviewCreationONToolStripMenuItem;
        private System.Windows.Forms.Button btn_ApplicationLog;
        private System.Windows.Forms.ToolStripMenuItem setDefaultEditingApplicationToolStripMenuItem;
        private System.Windows.Forms.GroupBox gb_Plugins;
        private System.Windows.Forms.FlowLayoutPanel flp_Plugins;
        private System.Windows.Forms.ToolStripMenuItem managePluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_Roster;
        private System.Windows.Forms.Button btn_ClientSettings;

        /// <summary>
        /// Characters handed to LicensKey. InitLicenseKey replaces the initial 30-element array
        /// with the characters of its own string.
        /// </summary>
        char[] ac_LicenseKey = new char[30];
        /// <summary>
        /// Created in InitLicenseKey before anything else reads it. ToggleApplicationButtons, the
        /// child windows and the license menu all use this same instance.
        /// </summary>
        private LicensKey lk_Key;
        private ReleaseNotes rl_Notes = new ReleaseNotes("FenveDor.exe");
        private TMessageBox c_TMessageBox = new TMessageBox();
        /// <summary>
        /// Written by the UI thread and read by THREAD_CreatePreviews on every pass of its loop.
        /// The worker leaves its loop once this is false.
        /// </summary>
        private bool b_DoMakePreview = true;
        /// <summary>
        /// The current preview worker. Storing a new thread here makes any older worker see that it
        /// is no longer current and leave its loop.
        /// </summary>
        private Thread th_CreatePreviews;
        /// <summary>
        /// Held by a preview worker for its whole run, so a newly started worker blocks in
        /// Monitor.Enter until the previous one has released it.
        /// </summary>
        private readonly object o_PreviewLock = new object();
        private BackOffice.BackOffice bo;
        private ClientView.frm_ClientView cv;
        private Categorizer.Categorizer cz;
        /// <summary>
        /// Parallel arrays indexed by the row of the plugin table. Rows that are skipped because
        /// they are not ".dll" or the file is missing leave null entries.
        /// </summary>
        private Plugin[] p_Plugin;
        private Button[] btn_Plugin;
        /// <summary>
        /// Overwritten on every row with that row's index, whether or not a plugin was loaded from
        /// it.
        /// </summary>
        private int i_NumberOfLoadedPlugins;
        /// <summary>
        /// Modal dialog shown from the constructor. It supplies the database client, plus the IP
        /// and port passed to the external copy tool.
        /// </summary>
        StartUpMode c_StartUpMode = new StartUpMode();

        /// <summary>
        /// Start uri used if we have access to our webpage
        /// </summary>
        private Uri ConnectedUri;
        /// <summary>
        /// Start uri used if we do not have access to our webpage
        /// </summary>
        private Uri UnConnectedUri;

        /// <summary>
        /// Designer dispose pattern: components owned by the container are released only on
        /// explicit disposal, then the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Taken from c_StartUpMode in the constructor and shared by every child window, plugin and
        /// preview worker.
        /// </summary>
        DataBaseClient.DataBaseClient c_DbClient;

        /// <summary>
        /// Designer-built layout. Every start and tool button except Client Settings starts
        /// disabled, as does the preview menu item, until ToggleApplicationButtons enables them.
        /// The browser URL set here is replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Startup));
            this.btn_StartCopyCopy = new System.Windows.Forms.Button();
            this.btn_StartCategorizer = new System.Windows.Forms.Button();
            this.btn_StartClientView = new System.Windows.Forms.Button();
            this.btn_StartBackOffice = new System.Windows.Forms.Button();
            this.gb_StartApplication = new System.Windows.Forms.GroupBox();
            this.ofd_OpenExistingProject = new System.Windows.Forms.OpenFileDialog();
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundPreviewCreationONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultEditingApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managePluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterLicenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutZALVATIAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.wb_Browser = new System.Windows.Forms.WebBrowser();
            this.gb_Tools = new System.Windows.Forms.GroupBox();
            this.btn_Roster = new System.Windows.Forms.Button();
            this.btn_ApplicationLog = new System.Windows.Forms.Button();
            this.btn_SalesSettings = new System.Windows.Forms.Button();
            this.btn_EditProducts = new System.Windows.Forms.Button();
            this.gb_Plugins = new System.Windows.Forms.GroupBox();
            this.flp_Plugins = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_ClientSettings = new System.Windows.Forms.Button();
            this.gb_StartApplication.SuspendLayout();
            this.ms_Menu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gb_Tools.SuspendLayout();
            this.gb_Plugins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_StartCopyCopy
            // 
            this.btn_StartCopyCopy.Enabled = false;
            this.btn_StartCopyCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_StartCopyCopy.Location = new System.Drawing.Point(6, 19);
            this.btn_StartCopyCopy.Name = "btn_StartCopyCopy";
            this.btn_StartCopyCopy.Size = new System.Drawing.Size(125, 50);
            this.btn_StartCopyCopy.TabIndex = 0;
            this.btn_StartCopyCopy.Text = "CopyCopy";
            this.btn_StartCopyCopy.UseVisualStyleBackColor = true;
            this.btn_StartCopyCopy.Click += new System.EventHandler(this.btn_StartCopyCopy_Click);
            // 
            // btn_StartCategorizer
            // 
            this.btn_StartCategorizer.Enabled = false;
            this.btn_StartCategorizer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_StartCategorizer.Location = new System.Drawing.Point(140, 19);
            this.btn_StartCategorizer.Name = "btn_StartCategorizer";
            this.btn_StartCategorizer.Size = new System.Drawing.Size(125, 50);
            this.btn_StartCategorizer.TabIndex = 1;
            this.btn_StartCategorizer.Text = "Categorizer";
            this.btn_StartCategorizer.UseVisualStyleBackColor = true;
            this.btn_StartCategorizer.Click += new System.EventHandler(this.btn_StartCategorizer_Click);
            // 
            // btn_StartClientView
            // 
            this.btn_StartClientView.Enabled = false;
            this.btn_StartClientView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_StartClientView.Location = new System.Drawing.Point(273, 19);
            this.btn_StartClientView.Name = "btn_StartClientView";
            this.btn_StartClientView.Size = new System.Drawing.Size(125, 50);
            this.btn_StartClientView.TabIndex = 2;
            this.btn_StartClientView.Text = "ClientView";
            this.btn_StartClientView.UseVisualStyleBackColor = true;
            this.btn_StartClientView.Click += new System.EventHandler(this.btn_StartClientView_Click);
            // 
            // btn_StartBackOffice
            // 
            this.btn_StartBackOffice.Enabled = false;
            this.btn_StartBackOffice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_StartBackOffice.Location = new System.Drawing.Point(407, 19);
            this.btn_StartBackOffice.Name = "btn_StartBackOffice";
            this.btn_StartBackOffice.Size = new System.Drawing.Size(125, 50);
            this.btn_StartBackOffice.TabIndex = 3;
            this.btn_StartBackOffice.Text = "BackOffice";
            this.btn_StartBackOffice.UseVisualStyleBackColor = true;
            this.btn_StartBackOffice.Click += new System.EventHandler(this.btn_StartBackOffice_Click);
            // 
            // gb_StartApplication
            // 
            this.gb_StartApplication.Controls.Add(this.btn_StartCopyCopy);
            this.gb_StartApplication.Controls.Add(this.btn_StartCategorizer);
            this.gb_StartApplication.Controls.Add(this.btn_StartBackOffice);
            this.gb_StartApplication.Controls.Add(this.btn_StartClientView);
            this.gb_StartApplication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_StartApplication.ForeColor = System.Drawing.Color.Silver;
            this.gb_StartApplication.Location = new System.Drawing.Point(12, 115);
            this.gb_StartApplication.Name = "gb_StartApplication";
            this.gb_StartApplication.Size = new System.Drawing.Size(538, 80);
            this.gb_StartApplication.TabIndex = 2;
            this.gb_StartApplication.TabStop = false;
            this.gb_StartApplication.Text = "Start application";
            // 
            // ofd_OpenExistingProject
            // 
            this.ofd_OpenExistingProject.FileName = "openFileDialog1";
            this.ofd_OpenExistingProject.Title = "Open project";
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.licenseKeyToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.ms_Menu.Location = new System.Drawing.Point(0, 0);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(682, 24);
            this.ms_Menu.TabIndex = 4;
            this.ms_Menu.Text = "Menu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backgroundPreviewCreationONToolStripMenuItem,
            this.setDefaultEditingApplicationToolStripMenuItem,
            this.managePluginsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // backgroundPreviewCreationONToolStripMenuItem
            // 
            this.backgroundPreviewCreationONToolStripMenuItem.Enabled = false;
            this.backgroundPreviewCreationONToolStripMenuItem.Name = "backgroundPreviewCreationONToolStripMenuItem";
            this.backgroundPreviewCreationONToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.backgroundPreviewCreationONToolStripMenuItem.Text = "Background preview creation - ON";
            this.backgroundPreviewCreationONToolStripMenuItem.Click += new System.EventHandler(this.backgroundPreviewCreationONToolStripMenuItem_Click);
            // 
            // setDefaultEditingApplicationToolStripMenuItem
            // 
            this.setDefaultEditingApplicationToolStripMenuItem.Name = "setDefaultEditingApplicationToolStripMenuItem";
            this.setDefaultEditingApplicationToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.setDefaultEditingApplicationToolStripMenuItem.Text = "Set Default Editing Application";
            this.setDefaultEditingApplicationToolStripMenuItem.Visible = false;
            this.setDefaultEditingApplicationToolStripMenuItem.Click += new System.EventHandler(this.setDefaultEditingApplicationToolStripMenuItem_Click);
            // 
            // managePluginsToolStripMenuItem
            // 
            this.managePluginsToolStripMenuItem.Name = "managePluginsToolStripMenuItem";
            this.managePluginsToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.managePluginsToolStripMenuItem.Text = "Manage Plugins";
            this.managePluginsToolStripMenuItem.Click += new System.EventHandler(this.managePluginsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(254, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // licenseKeyToolStripMenuItem
            // 
            this.licenseKeyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enterLicenseKeyToolStripMenuItem});
            this.licenseKeyToolStripMenuItem.Name = "licenseKeyToolStripMenuItem";
            this.licenseKeyToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.licenseKeyToolStripMenuItem.Text = "License key";
            // 
            // enterLicenseKeyToolStripMenuItem
            // 
            this.enterLicenseKeyToolStripMenuItem.Name = "enterLicenseKeyToolStripMenuItem";
            this.enterLicenseKeyToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.enterLicenseKeyToolStripMenuItem.Text = "Enter license key";
            this.enterLicenseKeyToolStripMenuItem.Click += new System.EventHandler(this.enterLicenseKeyToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutZALVATIAToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // aboutZALVATIAToolStripMenuItem
            // 
            this.aboutZALVATIAToolStripMenuItem.Name = "aboutZALVATIAToolStripMenuItem";
            this.aboutZALVATIAToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.aboutZALVATIAToolStripMenuItem.Text = "About ZALVATIA";
            this.aboutZALVATIAToolStripMenuItem.Click += new System.EventHandler(this.aboutZALVATIAToolStripMenuItem_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.wb_Browser);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.ForeColor = System.Drawing.Color.Silver;
            this.groupBox3.Location = new System.Drawing.Point(12, 201);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(538, 290);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ZALVATIA News channel";
            // 
            // wb_Browser
            // 
            this.wb_Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb_Browser.Location = new System.Drawing.Point(3, 16);
            this.wb_Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_Browser.Name = "wb_Browser";
            this.wb_Browser.Size = new System.Drawing.Size(532, 271);
            this.wb_Browser.TabIndex = 0;
            this.wb_Browser.Url = new System.Uri("http://www.vendor.example/ZALVATIA_News/index.htm", System.UriKind.Absolute);
            this.wb_Browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wb_Browser_DocumentCompleted);
            // 
            // gb_Tools
            // 
            this.gb_Tools.Controls.Add(this.btn_ClientSettings);
            this.gb_Tools.Controls.Add(this.btn_Roster);
            this.gb_Tools.Controls.Add(this.btn_ApplicationLog);
            this.gb_Tools.Controls.Add(this.btn_SalesSettings);
            this.gb_Tools.Controls.Add(this.btn_EditProducts);
            this.gb_Tools.ForeColor = System.Drawing.Color.Silver;
            this.gb_Tools.Location = new System.Drawing.Point(12, 27);
            this.gb_Tools.Name = "gb_Tools";
            this.gb_Tools.Size = new System.Drawing.Size(538, 82);
            this.gb_Tools.TabIndex = 1;
            this.gb_Tools.TabStop = false;
            this.gb_Tools.Text = "Tools";
            // 
            // btn_Roster
            // 
            this.btn_Roster.Enabled = false;
            this.btn_Roster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Roster.Location = new System.Drawing.Point(219, 19);
            this.btn_Roster.Name = "btn_Roster";
            this.btn_Roster.Size = new System.Drawing.Size(100, 50);
            this.btn_Roster.TabIndex = 3;
            this.btn_Roster.Text = "Roster";
            this.btn_Roster.UseVisualStyleBackColor = true;
            this.btn_Roster.Click += new System.EventHandler(this.btn_Roster_Click);
            // 
            // btn_ApplicationLog
            // 
            this.btn_ApplicationLog.Enabled = false;
            this.btn_ApplicationLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ApplicationLog.Location = new System.Drawing.Point(431, 19);
            this.btn_ApplicationLog.Name = "btn_ApplicationLog";
            this.btn_ApplicationLog.Size = new System.Drawing.Size(100, 50);
            this.btn_ApplicationLog.TabIndex = 2;
            this.btn_ApplicationLog.Text = "Application Log";
            this.btn_ApplicationLog.UseVisualStyleBackColor = true;
            this.btn_ApplicationLog.Click += new System.EventHandler(this.btn_ApplicationLog_Click);
            // 
            // btn_SalesSettings
            // 
            this.btn_SalesSettings.Enabled = false;
            this.btn_SalesSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SalesSettings.Location = new System.Drawing.Point(7, 19);
            this.btn_SalesSettings.Name = "btn_SalesSettings";
            this.btn_SalesSettings.Size = new System.Drawing.Size(100, 50);
            this.btn_SalesSettings.TabIndex = 0;
            this.btn_SalesSettings.Text = "Sales Settings";
            this.btn_SalesSettings.UseVisualStyleBackColor = true;
            this.btn_SalesSettings.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_EditProducts
            // 
            this.btn_EditProducts.Enabled = false;
            this.btn_EditProducts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_EditProducts.Location = new System.Drawing.Point(113, 19);
            this.btn_EditProducts.Name = "btn_EditProducts";
            this.btn_EditProducts.Size = new System.Drawing.Size(100, 50);
            this.btn_EditProducts.TabIndex = 1;
            this.btn_EditProducts.Text = "Edit Products";
            this.btn_EditProducts.UseVisualStyleBackColor = true;
            this.btn_EditProducts.Click += new System.EventHandler(this.btn_EditProducts_Click);
            // 
            // gb_Plugins
            // 
            this.gb_Plugins.Controls.Add(this.flp_Plugins);
            this.gb_Plugins.ForeColor = System.Drawing.Color.Silver;
            this.gb_Plugins.Location = new System.Drawing.Point(556, 27);
            this.gb_Plugins.Name = "gb_Plugins";
            this.gb_Plugins.Size = new System.Drawing.Size(112, 425);
            this.gb_Plugins.TabIndex = 5;
            this.gb_Plugins.TabStop = false;
            this.gb_Plugins.Text = "Plugins";
            // 
            // flp_Plugins
            // 
            this.flp_Plugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Plugins.Location = new System.Drawing.Point(3, 16);
            this.flp_Plugins.Name = "flp_Plugins";
            this.flp_Plugins.Size = new System.Drawing.Size(106, 406);
            this.flp_Plugins.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(556, 458);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(110, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btn_ClientSettings
            // 
            this.btn_ClientSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ClientSettings.Location = new System.Drawing.Point(325, 19);
            this.btn_ClientSettings.Name = "btn_ClientSettings";
            this.btn_ClientSettings.Size = new System.Drawing.Size(100, 50);
            this.btn_ClientSettings.TabIndex = 4;
            this.btn_ClientSettings.Text = "Client Settings";
            this.btn_ClientSettings.UseVisualStyleBackColor = true;
            this.btn_ClientSettings.Click += new System.EventHandler(this.btn_ClientSettings_Click);
            // 
            // Startup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(682, 505);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gb_Plugins);
            this.Controls.Add(this.gb_Tools);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gb_StartApplication);
            this.Controls.Add(this.ms_Menu);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Menu;
            this.MaximizeBox = false;
            this.Name = "Startup";
            this.Text = "ZALVATIA Startup panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Startup_FormClosing);
            this.Load += new System.EventHandler(this.Startup_Load);
            this.gb_StartApplication.ResumeLayout(false);
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.gb_Tools.ResumeLayout(false);
            this.gb_Plugins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// These steps run modally in this order before the form is shown. InitLicenseKey may end
        /// the process. c_DbClient must be assigned here because Startup_Load dereferences it.
        /// </summary>
        public Startup()
		{
            InitializeComponent();
            InitLicenseKey();
            ShowReleaseNotes();

            ConnectedUri = new Uri("http://www.vendor.example/ZALVATIA_News/index.htm");
            UnConnectedUri = new Uri(Application.StartupPath + "\\Resources\\index.htm");
            // Shows the remote news page when WinINet reports a connection, otherwise the local
            // copy in the Resources folder under the executable's folder.
            if (IsConnectedToInternet() == true)
            {
                wb_Browser.Url = ConnectedUri;
            }
            else
            {
                wb_Browser.Url = UnConnectedUri;
            }

            //Starting point for client connection
            c_StartUpMode.ShowDialog();
            c_DbClient = c_StartUpMode.DbClient;


		}

        /// <summary>
        /// Rebuilds the plugin panel from an XML table in the user's personal documents folder,
        /// named by c_DbClient.PluginManageFile. When that file is absent the table stays empty,
        /// both arrays get length zero and the panel is simply cleared.
        /// </summary>
        private void LoadPlugins()
        {
            string s_PluginPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZALVATIA\\Plugin";
            DataTable dt = new DataTable("Plugins");

            if (File.Exists(s_PluginPath + "\\" + c_DbClient.PluginManageFile) == true)
            {
                dt.ReadXml(s_PluginPath + "\\" + c_DbClient.PluginManageFile);
            }
            int totRows = dt.Rows.Count;

            p_Plugin = new Plugin[totRows];
            btn_Plugin = new Button[totRows];

            // Clearing first means a second call does not duplicate buttons in the panel.
            flp_Plugins.Controls.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string Dll = dt.Rows[i]["PluginFileName"].ToString();
                FileInfo f_Info = new FileInfo(Dll);
                // The comparison is case-sensitive, so a path ending in ".DLL" is skipped without
                // any message.
                if (f_Info.Extension.Equals(".dll"))
                {


                    // A relative path in the table resolves against the process's current
                    // directory through FileInfo.
                    if (File.Exists(f_Info.FullName))
                    {
                        p_Plugin[i] = new Plugin(Dll);
                        btn_Plugin[i] = new Button();
                        btn_Plugin[i].Tag = p_Plugin[i];

                        btn_Plugin[i].Size = new System.Drawing.Size(100, 50);
                        btn_Plugin[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        btn_Plugin[i].ForeColor = System.Drawing.Color.Silver;
                        btn_Plugin[i].Image = p_Plugin[i].Icon;
                        btn_Plugin[i].ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        btn_Plugin[i].Text = p_Plugin[i].Name;
                        // Buttons start disabled. ToggleApplicationButtons enables them later,
                        // which is why Startup_Load calls LoadPlugins before it.
                        btn_Plugin[i].Enabled = false;
                        btn_Plugin[i].Click += new EventHandler(PluginButton_Click);
                        // Only these four types get a visible button. Other types, such as
                        // CategorySorter, are still constructed and kept in the arrays but never
                        // shown.
                        switch (p_Plugin[i].Type)
                        {
                            case PluginType.Export:
                            case PluginType.SsScreenSaver:
                            case PluginType.Payment:
                            case PluginType.Print:
                                flp_Plugins.Controls.Add(btn_Plugin[i]);
                                break;

                            default:
                                break;
                        } 
                    }
                    else
                    {
                        TMessageBox c_TMessageBox = new TMessageBox();
                        c_TMessageBox.Show("Can't find plugin: " + f_Info.FullName, "Error loading plugins", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
                    }
                }
                i_NumberOfLoadedPlugins = i;
            }
 
        }

        /// <summary>
        /// Warns, without stopping, when GetAdoVersion gives less than 2.6. A missing value reads
        /// as 0 and warns; an unparsable one reads as 99 and does not.
        /// </summary>
        private void CheckMDACVersion()
        {
            double dAdoVersion;
            dAdoVersion = GetAdoVersion();
            if (dAdoVersion < 2.6)
            {
                TMessageBox c_TMessageBox = new TMessageBox();
                c_TMessageBox.Show("Your MDAC reports a too old version: " + dAdoVersion.ToString() +
                    "\r\nYou may need to upgrade to a newer version if you keep receiving errors related to MDAC." +
                    "\r\nSee user manual for how to upgrade MDAC" +
                    "\r\nIf the problem persist please contact support at www.vendor.example", 
                    "Outdated MDAC Version - Must be 2.6 or greater", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);

            }

        }

#region Check for internet connection
        /// <summary>
        /// Reads the Version value under the current user's DataAccess key; CreateSubKey opens it
        /// and creates it if absent. Only the text up to one digit after the first dot is kept.
        /// Example: "2.81.1117.0" has IndexOf 1, so Substring(0, 3) gives "2.8", which becomes 2.8.
        /// A value with no dot gives IndexOf -1 and Substring(0, 1), which is just its first
        /// character.
        /// </summary>
        private double GetAdoVersion()
        {
            double adoVersion = 0;

            // Get MDAC Registry Key
            RegistryKey registrykeyMDAC = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\DataAccess");
            string adoGetVersion = (string)registrykeyMDAC.GetValue("Version");
            
            if (!string.IsNullOrEmpty(adoGetVersion))
            {
                ValidationMethods valMethods = new ValidationMethods();
                if (valMethods.isNumeric(adoGetVersion.Substring(0, adoGetVersion.IndexOf('.') + 2),
                        NumberStyles.Number) == true)
                    adoVersion = Convert.ToDouble(adoGetVersion.Substring(0, adoGetVersion.IndexOf('.') + 2));
                else
                    adoVersion = 99;

            }

            return adoVersion;
        }

        /// <summary>
        /// Returns only WinINet's bool. The flags are written by the call but ignored.
        /// </summary>
        private static bool IsConnectedToInternet()
        {
            InternetConnectionState flags = 0;
            return InternetGetConnectedState(ref flags, 0);
        }


#endregion
        /// <summary>
        /// Checks the registry first and shows the license dialog only if that fails. After the
        /// dialog, demo mode lets startup continue without a valid key. Otherwise the registry
        /// check is repeated, and a second failure shows a message and ends the process with exit
        /// code 0.
        /// </summary>
        private void InitLicenseKey()
        {
            String s_LicenseKey = "3857";
            ac_LicenseKey = s_LicenseKey.ToCharArray();
            lk_Key = new LicensKey(ac_LicenseKey, 7);
            if (!lk_Key.ValidateRegistryLicenseKey(1))
            {
                lk_Key.ShowDialog();
                if (!lk_Key.DemoModeActive)
                {
                    if (!lk_Key.ValidateRegistryLicenseKey(1))
                    {
                        c_TMessageBox.Show("A valid license key is required to run this software", "No valid license key", MessageBoxButtons.OK, TMessageBox.MessageIcon.Stop);
                        Environment.Exit(0);
                    }
                }
            }
            // The window title gets the licence level, e.g. "ZALVATIA Startup panel - DEMO
            // License".
            this.Text = this.Text + " - " + lk_Key.LicenseLevel.ToString() + " License";
        }

        /// <summary>
        /// Modal, so the constructor waits here until the notes are closed.
        /// </summary>
        private void ShowReleaseNotes()
        {
            rl_Notes.ShowDialog();
        }


        private void OpenCommonSettings()
        {
        }

        /// <summary>
        /// Copy, Categorizer, ClientView, Sales Settings, Application Log and the preview menu item
        /// always follow Enable.
        /// </summary>
        private void ToggleApplicationButtons(Boolean Enable)
        {
            btn_StartCopyCopy.Enabled = Enable;
            btn_StartCategorizer.Enabled = Enable;
            btn_StartClientView.Enabled = Enable;
            btn_SalesSettings.Enabled = Enable;
            btn_ApplicationLog.Enabled = Enable;

            // Levels numbered at or above STANDARD, plus DEMO, also control BackOffice,
            // product editing, roster and plugin buttons. Below that these keep their current
            // state. The Client Settings button is never changed here.
            if (((int)lk_Key.LicenseLevel >= (int)LicensKey.LICENSE_LEVEL.STANDARD) || (lk_Key.LicenseLevel == LicensKey.LICENSE_LEVEL.DEMO))
            {
                btn_StartBackOffice.Enabled = Enable;
                btn_EditProducts.Enabled = Enable;
                btn_Roster.Enabled = Enable;
                foreach (Control cPlugin in flp_Plugins.Controls)
                {
                    ((Button)cPlugin).Enabled = Enable;
                }
            }
            backgroundPreviewCreationONToolStripMenuItem.Enabled = Enable;
        }

        /// <summary>
        /// Starts a below-normal worker on THREAD_CreatePreviews with c_DbClient as its argument.
        /// The field is assigned before Start because the worker's loop runs only while
        /// th_CreatePreviews refers to that worker itself.
        /// </summary>
        private void StartPreviewMaker()
        {
            th_CreatePreviews = new Thread(new ParameterizedThreadStart(THREAD_CreatePreviews));
            th_CreatePreviews.Priority = ThreadPriority.BelowNormal;
            th_CreatePreviews.Start(c_DbClient);
        }

        /// <summary>
        /// This will start in the background and wait for files to be copied into the Images folder. 
        /// </summary>
        private void THREAD_CreatePreviews(object Settings)
        {
            DataBaseClient.DataBaseClient Db;
            string[,] s_SourceFiles, s_PreveiwFiles, s_MissingPreviewFile;
            int i;
            int i_SleepTime = 0;
            Db = (DataBaseClient.DataBaseClient)Settings;
            // A second worker, started by the menu toggle or a project open, waits here until the
            // earlier one exits its loop.
            Monitor.Enter(o_PreviewLock);
            // Initial listing of both folders. If it throws, the source list is empty, so passes
            // find nothing until the list is refreshed after the 2.5-second wait.
            try
            {
                c_DbClient.RemoteDirectoryInfo(RemoteDbAccess.FILELOCATION.Images);
                c_DbClient.RemoteDirectoryInfo(RemoteDbAccess.FILELOCATION.Previews);
                s_SourceFiles = c_DbClient.RemoteGetFiles(RemoteDbAccess.FILELOCATION.Images, "*.jpg", SearchOption.AllDirectories);
                s_PreveiwFiles = c_DbClient.RemoteGetFiles(RemoteDbAccess.FILELOCATION.Previews, "*.jpg", SearchOption.AllDirectories);
            }
            catch
            {
                s_SourceFiles = new string[0, 2];
            }
            // Ends when preview creation is switched off or a newer worker has replaced this one
            // in th_CreatePreviews.
            while (b_DoMakePreview && th_CreatePreviews == Thread.CurrentThread)
            {
                try
                {
                    c_DbClient.RemoteDirectoryInfo(RemoteDbAccess.FILELOCATION.Previews);
                    s_PreveiwFiles = c_DbClient.RemoteGetFiles(RemoteDbAccess.FILELOCATION.Previews, "*.jpg", SearchOption.AllDirectories);
                    // Asks for at most 10 missing previews per pass, so each pass handles a
                    // bounded batch before listing again.
                    s_MissingPreviewFile = THREAD_MissingPreviewFiles(s_SourceFiles, s_PreveiwFiles, 10);
                    // When the known images all have previews, the worker waits 2.5 seconds and
                    // lists the images again, which picks up files added since the last listing.
                    if (s_MissingPreviewFile.GetLength(0) < 1)
                    {
                        Thread.Sleep(2500);
                        s_SourceFiles = c_DbClient.RemoteGetFiles(RemoteDbAccess.FILELOCATION.Images, "*.jpg", SearchOption.AllDirectories);
                        s_MissingPreviewFile = THREAD_MissingPreviewFiles(s_SourceFiles, s_PreveiwFiles, 10);
                    }
                    for (i = 0; i < s_MissingPreviewFile.GetLength(0); i++)
                    {
                        FileInfo f_NewFile = c_DbClient.RemoteFileInfo(RemoteDbAccess.FILELOCATION.Images, s_MissingPreviewFile[i, 0], s_MissingPreviewFile[i, 1]);
                        // Skips images accessed within the last five seconds and images whose
                        // preview appeared meanwhile. Skipped images still lack a preview, so they
                        // show up again on a later pass.
                        if ((f_NewFile.LastAccessTime.AddSeconds(5) < DateTime.Now) && (Db.RemoteFileExist(RemoteDbAccess.FILELOCATION.Previews, s_MissingPreviewFile[i, 0], s_MissingPreviewFile[i, 1]) == false))
                        {
                            THREAD_MakePreviewFile(s_MissingPreviewFile[i, 1], s_MissingPreviewFile[i, 0]);
                        }
                        // Pauses 0 to 249 ms between files.
                        Random r_Sleep = new Random();
                        i_SleepTime = r_Sleep.Next(0, 250);
                        Thread.Sleep(i_SleepTime);
                    }

                }
                catch
                {
                }
                // Runs after every pass, including passes whose exception was swallowed by the
                // empty catch, so a failing store is retried about every quarter second plus
                // listing time.
                Thread.Sleep(250);
            }
            Monitor.Exit(o_PreviewLock);

        }

        /// <summary>
        /// Will compare the SourceFiles vs PreviewFiles to see which PreviewFiles are missing
        /// </summary>
        /// <param name="OrigSizeFiles">A string array containing path to file to compare [x,0] and name of file to compare [x,1]</param>
        /// <param name="PreviewSizeFiles">A string array containing path to file to compare [x,0] and name of file to compare [x,1]</param>
        /// <param name="MaxMissingFiles">Max missing files return</param>
        private string[,] THREAD_MissingPreviewFiles(string[,] OrigSizeFiles, string[,] PreviewSizeFiles, int MaxMissingFiles)
        {

            // Whether an image is missing is decided by calling RemoteFileExist in the previews
            // location with each source entry's folder and name.
            try
            {
                string[,] missingFiles = new string[OrigSizeFiles.GetLength(0), 2];
                string[,] missingFilesReturn;
                int j = 0;
                int mCount = 0;
                // Zero means no cap; the cap becomes the source count. Example: 25 images, 12
                // without previews. A cap of 10 stops at the tenth miss and returns 10 rows; a cap
                // of 0 returns all 12.
                if (MaxMissingFiles == 0)
                    MaxMissingFiles = OrigSizeFiles.GetLength(0);

                //Finds the missing "updated" files. 
                for (j = 0; j < OrigSizeFiles.GetLength(0); j++)
                {
                    if (c_DbClient.RemoteFileExist(RemoteDbAccess.FILELOCATION.Previews, OrigSizeFiles[j, 0], OrigSizeFiles[j, 1]) == false)
                    {
                        missingFiles[mCount, 0] = OrigSizeFiles[j, 0];
                        missingFiles[mCount, 1] = OrigSizeFiles[j, 1];
                        mCount++;
                        if (mCount >= MaxMissingFiles)
                            break;
                    }
                    // 1 ms pause per source entry, so scanning a long list yields the processor
                    // regularly.
                    Thread.Sleep(1);
                }
                //Resize string array
                missingFilesReturn = new string[mCount, 2];
                for (int k = 0; k < mCount; k++)
                {
                    missingFilesReturn[k, 0] = missingFiles[k, 0];
                    missingFilesReturn[k, 1] = missingFiles[k, 1];
                }
                return missingFilesReturn;
            }
            catch
            {
                return new string[1, 2];
            }
        }


        /// <summary>
        /// Handles only names ending in ".jpg", in any case. It makes up to five attempts to load
        /// the image, shrink it to the client's maximum picture size and save it as a JPEG preview
        /// in the same subfolder.
        /// </summary>
        private void THREAD_MakePreviewFile(string FileToCopy, string SubFolder)
        {
            try
            {
                ImageControls.Resize rs = new ImageControls.Resize();
                ImageControls.ImageManipulation ig = new ImageControls.ImageManipulation();

                Boolean b_IsFileCopyDone = false;
                int i_ReTryCount = 0;

                if (FileToCopy.ToUpper().EndsWith(".JPG"))
                {
                    while ((b_IsFileCopyDone == false) && (i_ReTryCount < 5))
                    {
                        try
                        {
                            // Checked on each attempt because another pass may already have
                            // created the preview.
                            if (c_DbClient.RemoteFileExist(RemoteDbAccess.FILELOCATION.Previews, SubFolder, FileToCopy) == false)
                            {
                                int i_MaxWidth = c_DbClient.PictureMaxWidth;
                                int i_MaxHeight = c_DbClient.PictureMaxHeight;

                                using (Bitmap b_Source = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.Images, FileToCopy, SubFolder, true))
                                {
                                    // Bounded by PictureMaxWidth and PictureMaxHeight from the
                                    // client. The result is saved with the client's JpegQuality.
                                    Bitmap b_New = rs.ResizeImageMinimumSize(new Size(i_MaxWidth, i_MaxHeight), b_Source, ResizeMode.DoNotMakeLarger, System.Drawing.Drawing2D.InterpolationMode.Default);
                                    try
                                    {
                                        c_DbClient.RemoteSaveJpeg(RemoteDbAccess.FILELOCATION.Previews, SubFolder, FileToCopy, b_New, (int) c_DbClient.JpegQuality);
                                    }
                                    finally
                                    {
                                        // The resize result is disposed here only when it is a
                                        // different object from the source, since the using block
                                        // already disposes the source.
                                        if (b_New != null && !ReferenceEquals(b_New, b_Source))
                                            b_New.Dispose();
                                    }
                                }
                                b_IsFileCopyDone = true;
                                i_ReTryCount++;
                            }
                            else
                            {
                                b_IsFileCopyDone = true;
                            }
                        }
                        catch (Exception e)
                        {
                            Debugging bLog = new Debugging();
                            bLog.CatchException("THREAD_MakePreviewFile", e.Message, e, SubFolder + "\\" + FileToCopy, false);

                            i_ReTryCount++;
                            b_IsFileCopyDone = false;
                            // Five failures cost at least 25 seconds of sleep for this file, and
                            // the worker handles no other file meanwhile.
                            Thread.Sleep(5000);
                        }
                    }
                    // After five failures a 1x1 image is saved under the preview name.
                    // RemoteFileExist then reports a preview, so the file drops out of later
                    // missing lists.
                    if (b_IsFileCopyDone == false)
                    {
                        Bitmap b_New = new Bitmap(1, 1);
                        c_DbClient.RemoteSaveJpeg(RemoteDbAccess.FILELOCATION.Previews, SubFolder, FileToCopy, b_New, (int)c_DbClient.JpegQuality);
                    }
                }
            }
            catch
            {
            }
        }



#region Start-Up Menu Functions
        /// <summary>
        /// LoadPlugins stored the plugin in the button's Tag. Each type gets the shared client
        /// assigned to its matching property before its action runs; any other type does nothing.
        /// </summary>
        private void PluginButton_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            Plugin p = (Plugin)b.Tag;
            switch (p.Type)
            {
                case PluginType.Export:
                    p.Server_ExportPlugin = c_DbClient;
                    p.RunExport();
                    break;

                case PluginType.SsScreenSaver:
                    p.Server_ScreenSaverPlugin = c_DbClient;
                    p.ConfigureScreenSaver();
                    break;

                case PluginType.Payment:
                    p.Server_PaymentPlugin = c_DbClient;
                    p.SetupPaymentControl();
                    break;

                case PluginType.CategorySorter:
                    p.Server_ImagePlugin = c_DbClient;
                    TMessageBox MessageBox = new TMessageBox();
                    MessageBox.Show("No settings available", p.Name, MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
                    break;

                case PluginType.Print:
                    p.Server_ClientPrintPlugin = c_DbClient;
                    p.ClientReceiptConfigure();
                    break;
            }

        }


        private void btn_OpenExistingProject_Click(object sender, EventArgs e)
        {
            Boolean IsProjectOpen = false;
            Properties.Settings hpd = new FenveDor.Properties.Settings();

            // Preselects the last project path only if that file still exists.
            if (File.Exists(hpd.LastUsedProjectFile.ToString()) == true)
            {
                ofd_OpenExistingProject.FileName = hpd.LastUsedProjectFile.ToString();
            }

            DialogResult d_Result = ofd_OpenExistingProject.ShowDialog();
            if (d_Result == DialogResult.OK)
            {
                IsProjectOpen = c_DbClient.OpenProject(ofd_OpenExistingProject.FileName);
            } 
            else
            {
                IsProjectOpen = false;
            }
            // The databases are opened and the path is saved only when the project opened and its
            // settings validated. ToggleApplicationButtons below takes IsProjectOpen alone.
            if ((IsProjectOpen == true) && (c_DbClient.ValidateAndSetSettings() == true))
            {
                c_DbClient.OpenDataBases(c_DbClient.ImagesConnectionstring, c_DbClient.OrdersConnectionstring, c_DbClient.TeamAdminConnectionString, c_DbClient.CartConnectionString, c_DbClient.CreditCardConnectionString);
                hpd.LastUsedProjectFile = ofd_OpenExistingProject.FileName;
                hpd.Save();
                if (Properties.Settings.Default.PreviewCreationOn == true)
                {
                    // Starting a worker while one runs is allowed: the identity check makes the
                    // older worker leave, and the lock makes the new one wait for it.
                    StartPreviewMaker();
                }
            }
            ToggleApplicationButtons(IsProjectOpen);
        }

        private void btn_CreateNewProject_Click(object sender, EventArgs e)
        {
            OpenCommonSettings();
            // The buttons are enabled only when the client reports Done.
            if (c_DbClient.Done == true)
            {
                ToggleApplicationButtons(true);
                if (Properties.Settings.Default.PreviewCreationOn == true)
                {
                    StartPreviewMaker();
                }
            }
        }



        /// <summary>
        /// Starts the copy tool executable from the program folder. Its arguments are the start-up
        /// dialog's IP in quotes, a space, then the port. No Disposed handler is attached, so its
        /// button stays enabled and several copies can run.
        /// </summary>
        private void btn_StartCopyCopy_Click(object sender, EventArgs e)
        {
            Process p_Proc = new Process();
            p_Proc.StartInfo.FileName = Path.Combine(Application.StartupPath, "CopyCopy.exe");
            p_Proc.StartInfo.Arguments = "\"" + c_StartUpMode.IP + "\" " + c_StartUpMode.Port.ToString();
            p_Proc.Start();
            return;
        }



        /// <summary>
        /// Disabling the button allows one open Categorizer at a time; cz_Disposed re-enables it.
        /// If Show throws, the error is logged and the button is re-enabled at once.
        /// </summary>
        private void btn_StartCategorizer_Click(object sender, EventArgs e)
        {
            cz = new Categorizer.Categorizer(lk_Key, c_DbClient);
            try
            {
                cz.Disposed += new EventHandler(cz_Disposed);
                btn_StartCategorizer.Enabled = false;
                cz.Show();
            }
            catch (Exception ex)
            {
                Debugging DbgLog = new Debugging();
                DbgLog.CatchException("btn_StartCategorizer_Click", ex.Message, ex);
                btn_StartCategorizer.Enabled = true;
            }
        }

        /// <summary>
        /// Same one-instance pattern as the Categorizer, restored by cv_Disposed, without exception
        /// handling.
        /// </summary>
        private void btn_StartClientView_Click(object sender, EventArgs e)
        {
            cv = new ClientView.frm_ClientView(lk_Key, c_DbClient);
            cv.Disposed += new EventHandler(cv_Disposed);


            btn_StartClientView.Enabled = false;
            cv.Show();
            return;
        }

        /// <summary>
        /// Same one-instance pattern, restored by bo_Disposed.
        /// </summary>
        private void btn_StartBackOffice_Click(object sender, EventArgs e)
        {
            bo = new BackOffice.BackOffice(lk_Key, c_DbClient);
            bo.Disposed += new EventHandler(bo_Disposed);

            btn_StartBackOffice.Enabled = false;
            bo.Show();
            return;

        }


        #endregion
        #region End Of Applications
        private void cc_Disposed(object sender, EventArgs e)
        {
            btn_StartCopyCopy.Enabled = true;
        }
        private void rc_Disposed(object sender, EventArgs e)
        {
            btn_StartCopyCopy.Enabled = true;
        }

        /// <summary>
        /// Runs when the window is disposed, letting the user open a fresh instance.
        /// </summary>
        private void cz_Disposed(object sender, EventArgs e)
        {
            btn_StartCategorizer.Enabled = true;
        }

        private void cv_Disposed(object sender, EventArgs e)
        {
            btn_StartClientView.Enabled = true;
        }

        private void bo_Disposed(object sender, EventArgs e)
        {
            btn_StartBackOffice.Enabled = true;
        }

        #endregion
        #region Startup and Close


        /// <summary>
        /// When loading the application and the settings indicate that we should active the preview system then start preview thread.
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        private void Startup_Load(object sender, EventArgs e)
        {
            // Reads the saved choice so the menu text and the worker match the last toggle.
            b_DoMakePreview = Properties.Settings.Default.PreviewCreationOn;
            if (b_DoMakePreview == true)
            {
                backgroundPreviewCreationONToolStripMenuItem.Text = "Background preview creation - ON";
                StartPreviewMaker();
            }
            else
            {
                backgroundPreviewCreationONToolStripMenuItem.Text = "Background preview creation - OFF";
            }
            // Must run before ToggleApplicationButtons so the plugin buttons exist when they are
            // enabled.
            LoadPlugins();
            // The application buttons are enabled only if the client accepts its current settings.
            ToggleApplicationButtons(c_DbClient.ValidateAndSetSettings());
        }

        /// <summary>
        /// On closing the application check to see if we really should close.
        /// Stop active threads.
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        private void Startup_FormClosing(object sender, FormClosingEventArgs e)
        {
                // Asked on every user close of the form. The Exit menu ends the process through
                // Environment.Exit, which does not raise this event, so that path is not asked
                // twice.
                DialogResult result = c_TMessageBox.Show("This will will close all ZALVATIA applications.\r\n\r\n" +
                                                        "Do you want to close all ZALVATIA applications?", "Closing ZALVATIA",
                                                        MessageBoxButtons.YesNo, TMessageBox.MessageIcon.Exclamation);
                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Clearing the flag lets the worker finish its current pass and leave. It is
                    // not joined before the form closes.
                    b_DoMakePreview = false;
                }
            }

        /// <summary>
        /// On closing the application check to see if we really should close.
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // On Yes the process ends immediately through Environment.Exit.
                DialogResult result = c_TMessageBox.Show("This will will close all ZALVATIA applications.\r\n\r\n" +
                                                        "Do you want to close all ZALVATIA applications?", "Closing ZALVATIA",
                                                        MessageBoxButtons.YesNo, TMessageBox.MessageIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    Environment.Exit(0);
                    b_DoMakePreview = false;
                }
        }
        #endregion

        private void commonSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs a fixed sequence of Test_CommonSettings and Test_CustomText routines in this
            // order.
            Test_CommonSettings testCommonSettings = new Test_CommonSettings();
            testCommonSettings.CommonSettings_AddRemoveFileType();
            testCommonSettings.CommonSettings_AddRemovePhotographer();
            testCommonSettings.CommonSettings_InvalidFileType();
            testCommonSettings.CommonSettings_NotAllowDuplicatePhotographer();

            Test_CustomText customText = new Test_CustomText();
            customText.ChangeText();
        }

        private void btn_EditProducts_Click(object sender, EventArgs e)
        {
            // Modal dialogs like this one get the same shared client.
            ProductOptions PO = new ProductOptions(c_DbClient);
            PO.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SalesSettings Ss = new SalesSettings(c_DbClient);
            Ss.ShowDialog();
        }

        private void btn_ApplicationLog_Click(object sender, EventArgs e)
        {
            DebugAndLog.Debugging dl = new Debugging();
            dl.ShowDialog();
        }

        /// <summary>
        /// Switching on always starts a new worker, even if the old one has not yet left its loop.
        /// The old worker exits on the identity check and the new one waits on the lock. The choice
        /// is saved so Startup_Load restores it next time.
        /// </summary>
        private void backgroundPreviewCreationONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (b_DoMakePreview == false)
            {
                b_DoMakePreview = true;
                backgroundPreviewCreationONToolStripMenuItem.Text = "Background preview creation - ON";
                th_CreatePreviews = new Thread(new ParameterizedThreadStart(THREAD_CreatePreviews));
                th_CreatePreviews.Priority = ThreadPriority.BelowNormal;
                th_CreatePreviews.Start(c_DbClient);
                
            }
            else
            {
                b_DoMakePreview = false;
                backgroundPreviewCreationONToolStripMenuItem.Text = "Background preview creation - OFF";
            }
            Properties.Settings.Default.PreviewCreationOn = b_DoMakePreview;
            Properties.Settings.Default.Save();
        }

        private void setDefaultEditingApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Its menu item is hidden by the designer, so this dialog opens only if Visible is
            // changed.
            SetEditingSoftware se = new SetEditingSoftware();
            se.ShowDialog();
        }

        private void enterLicenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The process ends after the dialog whatever the user did there. A new key only takes
            // effect on the next start, because InitLicenseKey runs only in the constructor.
            DialogResult result = c_TMessageBox.Show("The application will automatically close after the licensekey has been updated.\r\n\r\n" + "Do you want to continue", "Update licensekey", MessageBoxButtons.YesNo, TMessageBox.MessageIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                this.lk_Key.ShowDialog();
                Environment.Exit(0);
            }

        }

        private void wb_Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void aboutZALVATIAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About a = new About();
            a.ShowDialog();
        }

        private void managePluginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagePlugins mp = new ManagePlugins(c_DbClient);
            mp.ShowDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Starting a process with a URL as its file name hands it to the shell, which opens
            // the default handler for that scheme.
            Uri ZalvatiaHomepage = new Uri("http://www.vendor.example");
            Process p_Proc = new Process();
            p_Proc.StartInfo.FileName = ZalvatiaHomepage.ToString();
            p_Proc.Start();
            return;

        }

        private void btn_Roster_Click(object sender, EventArgs e)
        {
            // Roster and Client Settings are modal and receive the shared client.
            Roster r = new Roster(c_DbClient);
            r.ShowDialog();
        }

        private void btn_ClientSettings_Click(object sender, EventArgs e)
        {
            ClientSettingsData cso = new ClientSettingsData(c_DbClient);
            cso.ShowDialog();

        }

    }
}
