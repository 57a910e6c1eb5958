/*
 * Copies image files from a folder or memory card to the remote image store of a database client,
 * optionally backs each up locally, adds an image row and an XML copy record, and can delete the
 * original. Start opens a selection dialog whose settings every later step reads; confirming it
 * enables a timer whose tick runs the whole copy loop on the UI thread. That loop starts one
 * worker thread per file and pumps messages while it waits, sharing only the b_ThreadIsRunning,
 * b_FileCopied and b_StopCopying flags with the worker. In by-time mode each file gets a
 * time-window category from its EXIF shooting time, and the category is created when missing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Data;
using System.Globalization;
using System.Drawing.Drawing2D;

using DataBaseClient;
using DataBaseServerLibrary;

using ImageControls;
using SoldaRa;
using TMessageBox = SoldaRa.TMessageBox;
using ValidationControls;
using DebugAndLog;

namespace CopyCopy
{	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class CopyCopy : System.Windows.Forms.Form
	{	private System.Windows.Forms.Button btn_Start;
		private System.Windows.Forms.FolderBrowserDialog fbd_CopyFrom;
		private System.Windows.Forms.FolderBrowserDialog fbd_CopyTo;
		/// <summary>
		/// Interval is 500 ms; the tick handler turns the timer off on entry, so one Start runs one
		/// copy loop, and StopCopying turns it off again afterwards.
		/// </summary>
		private System.Windows.Forms.Timer ti_CopyTimer;
		private System.Windows.Forms.Label lbl_Status;
		private System.Windows.Forms.Button btn_Stop;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MenuStrip ms_Menu;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutCopyCopyToolStripMenuItem;
		/// <summary>
		/// Shows the one-based position, in the current file list, of the last file the tick loop
		/// saw copied.
		/// </summary>
		private System.Windows.Forms.Label lbl_CopiedFiles;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem categoryRangesToolStripMenuItem;
		
		////////////////////////////// SoldaRa //////////////////////////////
		private CategoryRanges						cr_CategoryRanges;
		/// <summary>
		/// Built in the constructor from clp_CataLook, cr_CategoryRanges and c_DbClient;
		/// StoreInstantPreviewData steps its current file index back by one and rewrites that
		/// record with a category key.
		/// </summary>
		private ProductBulkLoadXML		pxml_Product;
		private CataLookProperties			clp_CataLook = new CataLookProperties();
		
		////////////////////////////// ImageControls //////////////////////////////
		private ImageManipulation	im_ImgManipulation	= new ImageManipulation();
		/// <summary>
		/// Used by THREAD_MakeThumbnails to scale OrigImage to the server's maximum thumbnail size
		/// when the server hands back no thumbnail.
		/// </summary>
		private Resize				c_Resize			= new Resize();
		
		////////////////////////////// ValidationControls //////////////////////////////
		private ValidationMethods	c_ValidationMethods = new ValidationMethods();

		////////////////////////////// VariousControls //////////////////////////////
		private Debugging				c_Debugging			= new Debugging();
		/// <summary>
		/// Shows errors from the copy, backup and delete steps; several of those run on the worker
		/// thread, so the dialog can appear from that thread while the UI loop keeps waiting.
		/// </summary>
		private TMessageBox				c_TMessageBox		= new TMessageBox();

		////////////////////////////// DataBaseManipulation //////////////////////////////
		private DataBaseClient.DataBaseClient	c_DbClient;
		
		////////////////////////////// Various arrays //////////////////////////////
		private char[]							ac_LicenseKey		= new char[30];
		
		////////////////////////////// SoldaRa //////////////////////////////
		private LicensKey						lk_Key;
		
		////////////////////////////// DataRows //////////////////////////////
		private DataRow							dr_ImageData;
		/// <summary>
		/// Rows for new images are made from this table with NewRow so they carry the Images
		/// columns, then passed to AddImage; the rows are not added to this table here.
		/// </summary>
		private DataTable						dt_LocalImagesDataTable;
		
		/// <summary>
		/// Source image for the thumbnail resize fallback in THREAD_MakeThumbnails.
		/// </summary>
		private Bitmap							OrigImage			= new Bitmap(1,1);
		
		/// <summary>
		/// Replaced by a new dialog on every Start; the timer tick, the worker thread and the
		/// category and naming helpers all read its settings, so it must exist before the timer is
		/// enabled.
		/// </summary>
		private SelectPhotographer				sp_Dialog;

		private System.ComponentModel.BackgroundWorker bw_Copy;
		/// <summary>
		/// Taken from the dialog's selected photographer when copying starts and written into each
		/// image row and copy record.
		/// </summary>
		private string							str_SelectedPhotographer = "";
		private System.Windows.Forms.Button btn_Close;
		/// <summary>
		/// Holds the worker for the current file; the tick loop joins each one before starting the
		/// next, so at most one runs at a time.
		/// </summary>
		private Thread							th_CopyAndBackupFile;
		/// <summary>
		/// Set true by the UI thread right after starting a worker and cleared by the worker when
		/// it ends. If the worker finishes before the UI thread sets it, the flag stays true, which
		/// is why the wait loop also checks IsAlive.
		/// </summary>
		private bool							b_ThreadIsRunning;
		/// <summary>
		/// Set by StopCopying and cleared by Start; the tick loop checks it after each file and at
		/// the end of each scan pass, so a file already being copied always finishes first.
		/// </summary>
		private bool							b_StopCopying;
		/// <summary>
		/// Written by the worker and read by the UI thread after Join: true when the server did not
		/// yet hold the file and the copy steps ran, even if one of them then threw and was
		/// reported; false when the file was skipped.
		/// </summary>
		private bool							b_FileCopied;
		/// <summary>
		/// Shows how many matching files the latest scan found on the source.
		/// </summary>
		private System.Windows.Forms.Label lbl_QuedFiles;
		private System.Windows.Forms.Label label1;
		
		//*******************************************************************************************
		// Constructors
		//*******************************************************************************************	
		public CopyCopy(string[] argv)
		{	string ServerAddress	= argv[0];
			// argv[0] is the server address and argv[1] the port; with fewer than two arguments
			// the indexer throws, and a non-numeric port makes Convert.ToInt32 throw, both before
			// any window exists.
			int    ServerPort		= Convert.ToInt32(argv[1]);
			// The client is made first because the category ranges, the product XML handler and
			// the Images copy below all need it.
			c_DbClient				= new DataBaseClient.DataBaseClient(ServerAddress, ServerPort);
			
			InitializeComponent();
			

			// An empty hook run after the designer code.
			MyInitializeComponent();
	
			string		VersionInfo = Application.CompanyName;
			
			VersionInfo = VersionInfo + " Version: " + Application.ProductVersion;
			
			// The same CategoryRanges object is shown by the Edit menu and handed to each
			// SelectPhotographer dialog.
			cr_CategoryRanges		= new CategoryRanges(c_DbClient);
			
			string cc = DateTime.Now.ToShortTimeString();
			
			// Must come after the CategoryRanges line, since it takes that object.
			pxml_Product  = new ProductBulkLoadXML(clp_CataLook, cr_CategoryRanges, c_DbClient);
			
			
			// A copy of the client's Images table, used as the schema for new image rows.
			dt_LocalImagesDataTable = c_DbClient.Images.Copy();
		}

		/// <summary>
		/// Builds the form around a client that is already connected and keeps the given license
		/// key, instead of reading a server address and port from arguments; the rest of the setup
		/// matches the other constructor.
		/// </summary>
		public CopyCopy(LicensKey LKey, DataBaseClient.DataBaseClient DbClient)
		{	lk_Key				= LKey;
			c_DbClient			= DbClient;
			
			InitializeComponent();
			

			MyInitializeComponent();
	
			string		VersionInfo = Application.CompanyName;
			
			VersionInfo = VersionInfo + " Version: " + Application.ProductVersion;
			
			cr_CategoryRanges		= new CategoryRanges(c_DbClient);
			
			string cc = DateTime.Now.ToShortTimeString();
			
			pxml_Product  = new ProductBulkLoadXML(clp_CataLook, cr_CategoryRanges, c_DbClient);
			
			
			dt_LocalImagesDataTable = c_DbClient.Images.Copy();
		}
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here, and it holds the copy timer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{	this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyCopy));
			this.btn_Start = new System.Windows.Forms.Button();
			this.fbd_CopyFrom = new System.Windows.Forms.FolderBrowserDialog();
			this.fbd_CopyTo = new System.Windows.Forms.FolderBrowserDialog();
			this.ti_CopyTimer = new System.Windows.Forms.Timer(this.components);
			this.lbl_Status = new System.Windows.Forms.Label();
			this.btn_Stop = new System.Windows.Forms.Button();
			this.bw_Copy = new System.ComponentModel.BackgroundWorker();
			this.btn_Close = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_QuedFiles = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_CopiedFiles = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ms_Menu = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.categoryRangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutCopyCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1.SuspendLayout();
			this.ms_Menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_Start
			// 
			this.btn_Start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Start.ForeColor = System.Drawing.Color.Silver;
			this.btn_Start.Location = new System.Drawing.Point(166, 40);
			this.btn_Start.Name = "btn_Start";
			this.btn_Start.Size = new System.Drawing.Size(50, 25);
			this.btn_Start.TabIndex = 0;
			this.btn_Start.Text = "Start";
			this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
			// 
			// ti_CopyTimer
			// 
			this.ti_CopyTimer.Interval = 500;
			this.ti_CopyTimer.Tick += new System.EventHandler(this.ti_CopyTimer_Tick);
			// 
			// lbl_Status
			// 
			this.lbl_Status.BackColor = System.Drawing.Color.Gray;
			this.lbl_Status.ForeColor = System.Drawing.Color.Silver;
			this.lbl_Status.Location = new System.Drawing.Point(12, 106);
			this.lbl_Status.Name = "lbl_Status";
			this.lbl_Status.Size = new System.Drawing.Size(148, 21);
			this.lbl_Status.TabIndex = 9;
			this.lbl_Status.Text = "Status";
			this.lbl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_Stop
			// 
			this.btn_Stop.Enabled = false;
			this.btn_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Stop.ForeColor = System.Drawing.Color.Silver;
			this.btn_Stop.Location = new System.Drawing.Point(166, 71);
			this.btn_Stop.Name = "btn_Stop";
			this.btn_Stop.Size = new System.Drawing.Size(50, 25);
			this.btn_Stop.TabIndex = 1;
			this.btn_Stop.Text = "Stop";
			this.btn_Stop.UseVisualStyleBackColor = true;
			this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Close.ForeColor = System.Drawing.Color.Silver;
			this.btn_Close.Location = new System.Drawing.Point(166, 102);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(50, 25);
			this.btn_Close.TabIndex = 2;
			this.btn_Close.Text = "Close";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lbl_QuedFiles);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.lbl_CopiedFiles);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.ForeColor = System.Drawing.Color.Silver;
			this.groupBox1.Location = new System.Drawing.Point(13, 37);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(147, 64);
			this.groupBox1.TabIndex = 18;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Statistics";
			// 
			// lbl_QuedFiles
			// 
			this.lbl_QuedFiles.AutoSize = true;
			this.lbl_QuedFiles.Location = new System.Drawing.Point(82, 40);
			this.lbl_QuedFiles.Name = "lbl_QuedFiles";
			this.lbl_QuedFiles.Size = new System.Drawing.Size(13, 13);
			this.lbl_QuedFiles.TabIndex = 5;
			this.lbl_QuedFiles.Text = "0";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Files on media:";
			// 
			// lbl_CopiedFiles
			// 
			this.lbl_CopiedFiles.AutoSize = true;
			this.lbl_CopiedFiles.Location = new System.Drawing.Point(82, 23);
			this.lbl_CopiedFiles.Name = "lbl_CopiedFiles";
			this.lbl_CopiedFiles.Size = new System.Drawing.Size(13, 13);
			this.lbl_CopiedFiles.TabIndex = 3;
			this.lbl_CopiedFiles.Text = "0";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Copied files:";
			// 
			// ms_Menu
			// 
			this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.editToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.ms_Menu.Location = new System.Drawing.Point(0, 0);
			this.ms_Menu.Name = "ms_Menu";
			this.ms_Menu.Size = new System.Drawing.Size(229, 24);
			this.ms_Menu.TabIndex = 19;
			this.ms_Menu.Text = "ms_Menu";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.categoryRangesToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.editToolStripMenuItem.Text = "Edit";
			// 
			// categoryRangesToolStripMenuItem
			// 
			this.categoryRangesToolStripMenuItem.Name = "categoryRangesToolStripMenuItem";
			this.categoryRangesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.categoryRangesToolStripMenuItem.Text = "Category Ranges";
			this.categoryRangesToolStripMenuItem.Click += new System.EventHandler(this.categoryRangesToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutCopyCopyToolStripMenuItem});
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Visible = false;
			// 
			// aboutCopyCopyToolStripMenuItem
			// 
			this.aboutCopyCopyToolStripMenuItem.Name = "aboutCopyCopyToolStripMenuItem";
			this.aboutCopyCopyToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.aboutCopyCopyToolStripMenuItem.Text = "About CopyCopy";
			// 
			// CopyCopy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(64)), ((byte)(64)), ((byte)(64)));
			this.ClientSize = new System.Drawing.Size(229, 141);
			this.ControlBox = false;
			this.Controls.Add(this.lbl_Status);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Stop);
			this.Controls.Add(this.btn_Start);
			this.Controls.Add(this.ms_Menu);
			this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.ms_Menu;
			this.Name = "CopyCopy";
			this.Text = "ZALVATIA - Copy Copy";
			this.Load += new System.EventHandler(this.CopyCopy_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ms_Menu.ResumeLayout(false);
			this.ms_Menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] argv)
		{	Application.Run(new CopyCopy(argv));
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private methods
		//***********************************************************************************************
		//***********************************************************************************************
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private void MyInitializeComponent()
		//***********************************************************************************************
		//***********************************************************************************************
		private void MyInitializeComponent()
		{	
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields BackupTo(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string str_UniqueName, string str_ImageCategoryFolder)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields BackupTo(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string str_UniqueName, string str_ImageCategoryFolder)
		{	try
				{	if(!Directory.Exists(sp_Dialog.BackupPath + "\\" + str_ImageCategoryFolder))
						{	Directory.CreateDirectory(sp_Dialog.BackupPath + "\\" + str_ImageCategoryFolder);
						}
					// Backs up into BackupPath, then the category folder, then the unique name,
					// creating the folder first; BackupPath "D:\Bak", folder "Cat" and name
					// "IMG_1.jpg" give "D:\Bak\Cat\IMG_1.jpg". An existing file of that name is
					// left alone, and the record's backup fields keep their initial values.
					if(!File.Exists(sp_Dialog.BackupPath + "\\" + str_ImageCategoryFolder + "\\" + str_UniqueName))
						{	fi_FileToCopy.CopyTo(sp_Dialog.BackupPath + "\\" + str_ImageCategoryFolder + "\\" + str_UniqueName);
		
							// The backup fields are filled only after CopyTo returns, so they
							// describe a file that was written.
							fdf_FileData.BackedupFile		= true;
							fdf_FileData.BackupFileName		= str_UniqueName;
							fdf_FileData.BackupFilePath		= sp_Dialog.BackupPath + "\\" + str_ImageCategoryFolder;
							fdf_FileData.BackupFileSize		= fi_FileToCopy.Length;
						}
						
				}
			catch(Exception innerException)
				{	c_TMessageBox.Show(innerException.Message, "- Error in BackupTo()", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);  }	
			
			
			// On any error the message is shown and the record comes back with whatever fields
			// were already set; nothing is rethrown, so the caller goes on to the thumbnail and
			// database steps.
			return fdf_FileData;
		}


		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields StoreInstantPreviewData(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string UniqueName)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields StoreInstantPreviewData(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string UniqueName)
		{	string						str_RangePosition			= "";
			string						str_CategoryDescription		= "";
			int							InstantPreviewInterval		= 0;
			
			ExifReader c_ExifReader;
			if(sp_Dialog.GetCopyMode == COPYMODE.BYTIME)
				{	/////////////////////////////  24 hours time period  /////////////////////////////
					c_ExifReader				= new ExifReader(fi_FileToCopy.FullName);
					string str_CameraDateTime	= c_ExifReader.GetDateTime();
					
					int iyear;
					int imonth;
					int iday;
					int ihour;
					int iminute;
					int isecond;
					
					try
						{	iyear					= Convert.ToInt32(str_CameraDateTime.Substring(0, 4));
							imonth					= Convert.ToInt32(str_CameraDateTime.Substring(5, 2));
							iday					= Convert.ToInt32(str_CameraDateTime.Substring(8, 2));
							ihour					= Convert.ToInt32(str_CameraDateTime.Substring(11, 2));
							iminute					= Convert.ToInt32(str_CameraDateTime.Substring(14, 2));
							isecond					= Convert.ToInt32(str_CameraDateTime.Substring(17, 2));
						}
					catch(Exception Ex)
						{	c_Debugging.CatchException("StoreInstantPreviewData", Ex.Message, Ex);
							// A null, short or non-numeric time string lands here, and every part
							// gets a fixed fallback value, so all such files share one shooting
							// time.
							iyear					= 1990;
							imonth					= 1;
							iday					= 1;
							ihour					= 1;
							iminute					= 1;
							isecond					= 1;
						}
					// Parts that parse but are out of range, such as month 13, make this
					// constructor throw outside the try.
					DateTime PicShootingTime	= new DateTime(iyear, imonth, iday, ihour, iminute, isecond);
					

					
					// An empty answer means no category is found for this tick value;
					// THREAD_DecideCategory reads a non-empty answer as a ';'-separated list whose
					// first item is a category ID.
					if(c_DbClient.GetAdvImportIDs(PicShootingTime.Ticks.ToString(), true) == "")
						{	/////////////////////////////  Calculate category range  /////////////////////////////
							// Steps the offset in whole intervals from ReferenceDateTime toward
							// the file's creation time, not the EXIF time above. With an interval
							// of 60 and a reference of 12:00, a file from 10:30 walks 0, -60, -120
							// and stops at 10:00, giving the window 10:00 to 11:00. The interval
							// must be positive or these loops never end.
							if(c_DbClient.ReferenceDateTime > fi_FileToCopy.CreationTime)
								{	while(c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval) > fi_FileToCopy.CreationTime)
										{	InstantPreviewInterval =  InstantPreviewInterval - c_DbClient.InstantPreviewInterval;
										}
								}
							else
								{	while(c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval) < fi_FileToCopy.CreationTime)
										{	InstantPreviewInterval = InstantPreviewInterval + c_DbClient.InstantPreviewInterval;
										}
									// The forward loop stops one interval past the file, so one
									// step is taken back. Reference 12:00, interval 60, file at
									// 14:30: 0, 60, 120, 180 (15:00 is not before 14:30), then
									// back to 120, the window 14:00 to 15:00. With the strict
									// comparison a file exactly at 14:00 gets 13:00 to 14:00.
									InstantPreviewInterval = InstantPreviewInterval - c_DbClient.InstantPreviewInterval;
								}
						
							// Window ends are DateTime ticks; here the stop equals the next
							// window's start.
							long lRangeStart						= c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).Ticks;
							long lRangeStop							= c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval + c_DbClient.InstantPreviewInterval).Ticks;
						
							// The description is the window's start date and time and its end
							// time, in the current culture's short formats.
							str_CategoryDescription					= c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).ToShortDateString() + " " +
																c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).ToShortTimeString() + " - " +
																c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval + c_DbClient.InstantPreviewInterval).ToShortTimeString();

							DateTime aa				= DateTime.Now;
							string bb				= aa.Ticks.ToString();
						}
				}
			
			
			// The all-in-one mode takes its range position from column index 1 of the category row
			// chosen in the dialog.
			if(sp_Dialog.GetCopyMode == COPYMODE.ALL21CATEGORY)
				{	/////////////////////////////  All 21 time category  /////////////////////////////
					DataRow Selected_Category = sp_Dialog.AllInOneCategory;
					str_RangePosition = Selected_Category[1].ToString();
				}
				
			
			/////////////////////////////  Update XML file with Image and Category information  /////////////////////////////

			pxml_Product.SetCurrentFileNumber(pxml_Product.GetCurrentFileIndex()-1);
	
			string str_Category;
		
			// Category key per mode: empty for normal copies, the range position for the
			// all-in-one mode, and the file's creation time in ticks for the by-time mode.
			switch(sp_Dialog.GetCopyMode)
				{	case COPYMODE.NORMAL:
							{	str_Category = "";
								break;
							}
						case COPYMODE.ALL21CATEGORY:
							{	str_Category = str_RangePosition;
								break;
							}
						case COPYMODE.BYTIME:
							{	str_Category = fi_FileToCopy.CreationTime.Ticks.ToString();
								break;
							}
						default:
							{	str_Category = "";
								break;
							}
				}
			
			// Origin 0,0 with size 1,1 and no rotation, the same crop and rotation values
			// THREAD_CopyAndBackupFile writes into new image rows.
			PictureBoxExtra.CropDimensions CropDim = new PictureBoxExtra.CropDimensions(new PointF(0,0), new SizeF(1,1));
			
			pxml_Product.UpdateCurrentRecord(str_Category, false, CropDim, ImageRotateControl.RotationDirection.NONE);
			
			return fdf_FileData;
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields DeleteFile(FileDataFields fdf_FileData, FileInfo fi_FileToCopy)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields DeleteFile(FileDataFields fdf_FileData, FileInfo fi_FileToCopy)
		{	try
				{	fi_FileToCopy.Delete();
					// Set only after Delete returns, so a failed delete leaves the flag false and
					// shows the error instead of throwing.
					fdf_FileData.OriginalFileDeleted	= true;
				}
			catch(Exception innerException)
				{	c_TMessageBox.Show(innerException.Message, "- Error in DeleteFile()", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);  }	
			
			return fdf_FileData;
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private string CreateUniqueFileName(FileInfo fi_OrigFile, string CategorySubFolder)
		//***********************************************************************************************
		//***********************************************************************************************
		private string CreateUniqueFileName(FileInfo fi_OrigFile, string CategorySubFolder)
		{	int		count				= 0;
			string	prefix;
			
			if(global::CopyCopy.Properties.Settings.Default.RenameCopiedFiles == true)
				{	prefix = global::CopyCopy.Properties.Settings.Default.FilePrefix + global::CopyCopy.Properties.Settings.Default.FileStartSeqNumber + ".jpg";
					// The sequence number is advanced and saved on every call, so it also moves on
					// when the name later gets a Copy prefix or the copy fails.
					global::CopyCopy.Properties.Settings.Default.FileStartSeqNumber ++;
					global::CopyCopy.Properties.Settings.Default.Save();
				}
			else
				{	prefix = fi_OrigFile.Name;  }
			
			string prefix_and_count = "";
			string UniqueName		= prefix_and_count + prefix;
			
			
			// Each candidate is checked against the remote image folder for this category; with
			// "EV41.jpg" taken the tries go "Copy1_EV41.jpg", then "Copy2_EV41.jpg", one server
			// query per try.
			while(c_DbClient.RemoteFileExist	(RemoteDbAccess.FILELOCATION.IMAGE,
													CategorySubFolder,
													UniqueName) == true)
				{	count++;
					prefix_and_count	= "Copy" + count.ToString() + "_";
					UniqueName			= prefix_and_count + prefix;
				}
			
			return UniqueName;
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields Initiate_fdf_FileData(FileDataFields FileData)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields Initiate_fdf_FileData(FileDataFields FileData)
		{	FileData.OriginalFileName			= "";
			FileData.OriginalFilePath			= "";
			FileData.OriginalFileTime			= 0;
			

			FileData.CopiedFileName				= "";
			FileData.CopiedFilePath				= "";
			FileData.CopiedFileSize				= 0;

			FileData.BackedupFile				= false;
			FileData.BackupFileName				= "";
			FileData.BackupFilePath				= "";
			FileData.BackupFileSize				= 0;

			FileData.ThumbExtracted				= false;
			FileData.ThumbFileName				= "";
			FileData.ThumbFilePath				= "";
			FileData.ThumbFileSize				= 0;
			
			FileData.OriginalFileDeleted		= false;
			// Both stamps start at now; THREAD_CopyAndBackupFile overwrites the completion time
			// once the database steps are done.
			FileData.TimeWhenCopyStarted		= DateTime.Now;
			FileData.TimeWhenCopyCompleted		= DateTime.Now;
			
			FileData.Photographer				= "";
			
			return FileData;
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private void StopCopying()
		//***********************************************************************************************
		//***********************************************************************************************
		private void StopCopying()
		{	b_StopCopying					= true;
			btn_Start.Enabled				= true;
			btn_Stop.Enabled				= false;
			// Turning the timer off keeps a later tick from starting another loop.
			ti_CopyTimer.Enabled			= false;
			
			ms_Menu.Enabled					= true;
			lbl_Status.Text					= "Stopped";
			btn_Close.Enabled				= true;			
		}

		

	
		

		//***********************************************************************************************
		//***********************************************************************************************
		//	event procedures
		//***********************************************************************************************
		//***********************************************************************************************
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private void btn_Start_Click(object sender, System.EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void btn_Start_Click(object sender, System.EventArgs e)
		{	b_StopCopying					= false;
			btn_Start.Enabled				= false;
			btn_Stop.Enabled				= true;
			btn_Close.Enabled				= false;
			
			ms_Menu.Enabled					= false;
			
			// A new dialog is made each time and gets the shared category ranges and client.
			sp_Dialog					= new SelectPhotographer(cr_CategoryRanges, c_DbClient);
			sp_Dialog.ShowDialog(); 
			
			// Only a confirmed dialog enables the timer; the loop then starts on the first tick,
			// about 500 ms later.
			if(sp_Dialog.Cancelled == false)
				{	ti_CopyTimer.Enabled			= true;
					// SelectedItem is used directly, so the dialog must close uncancelled only
					// with a photographer selected.
					str_SelectedPhotographer		= sp_Dialog.lb_Photographers.SelectedItem.ToString();
				}
			else
				{	btn_Start.Enabled				= true;
					btn_Stop.Enabled				= false;
					btn_Close.Enabled				= true;

					ms_Menu.Enabled					= true;
				}
		}
		
		
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private void ti_CopyTimer_Tick(object sender, System.EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void ti_CopyTimer_Tick(object sender, System.EventArgs e)
		{	DirectoryInfo		di_CopyFrom	= new DirectoryInfo(sp_Dialog.CopyFromPath);
			FileInfo[]			fi_Files;
			int					tempCount	= 0;
			int					count		= 0;
			int					filesCount;
			
			// The timer is turned off before anything else, because the DoEvents calls below would
			// otherwise let later ticks run this handler again inside itself.
			ti_CopyTimer.Enabled			= false;
			
			// The DirectoryInfo constructor does not require the folder to exist, so this catch
			// only sees invalid path strings. For a memory card the loop still runs after showing
			// a hint; otherwise the handler returns.
			try
				{	di_CopyFrom	= new DirectoryInfo(sp_Dialog.CopyFromPath);
				}
			catch(Exception Ex)
				{	c_Debugging.CatchException("ti_CopyTimer_Tick", Ex.Message, Ex);
					if(sp_Dialog.IsMemoryCard == true)
						{	lbl_Status.Text = "Insert card to start copy";  }
					else
						{	lbl_Status.Text				= "Copy from directory not existing";
							return;  
						}
				}
			
			// Each '|'-separated entry is used as a GetFiles search pattern, so a value such as
			// "*.jpg|*.png" gives two separate searches.
			string[]			FileTypes = c_DbClient.FileTypes.Split(new Char[] {'|'});
			
			lbl_Status.Text				= "Checking / Copying ";
			
			do	//	Copy loop
				{	fi_Files		= GetCopyFromFileList(sp_Dialog.CopyFromPath, sp_Dialog.IsMemoryCard, FileTypes);
					lbl_QuedFiles.Text = fi_Files.Length.ToString();
					
					// count keeps the largest list length seen in this run, and a pass only copies
					// when the list grew past it: 10 files on the first pass are all handed on; a
					// later pass with 10 does nothing; with 12 all 12 are handed on, and the
					// worker skips those the server already holds.
					tempCount		= fi_Files.Length;
					
					if(tempCount > count)
						{	count = tempCount;
							
							filesCount	= fi_Files.Length;
							
							// Every file in the list is handed on, starting from the first, not
							// only the new ones.
							for(int i = 0; i < filesCount; i++)
								{	th_CopyAndBackupFile		= new Thread(THREAD_CopyAndBackupFile);
									th_CopyAndBackupFile.Priority	= ThreadPriority.Normal;
									
									th_CopyAndBackupFile.Start(fi_Files[i]);

									// Set after Start; see b_ThreadIsRunning for why the wait
									// below also checks IsAlive.
									b_ThreadIsRunning			= true;
									
									// Sleeping 50 ms and pumping messages keeps the form
									// repainting and lets the Stop button set b_StopCopying while
									// the worker runs.
									while(b_ThreadIsRunning == true && th_CopyAndBackupFile.IsAlive == true)
									{	Thread.Sleep(50);	Application.DoEvents();  }

									// Join makes sure the worker has finished before b_FileCopied
									// is read, since the worker clears b_ThreadIsRunning before it
									// sets b_FileCopied.
									th_CopyAndBackupFile.Join();
									
									if(b_FileCopied == true)
										{	lbl_CopiedFiles.Text	= Convert.ToString(i+1);
											this.Refresh();
										}
									
									// Stop is only seen between files.
									if(b_StopCopying == true)
										{	break;  }
								}
							
							// Pauses after a pass that handed files on, before the next scan.
							Thread.Sleep(700);
						}
					
					// Every pass pauses 200 ms and pumps messages; with ScanForNewFiles off the
					// loop runs exactly once.
					Thread.Sleep(200);
					Application.DoEvents();
				}
			while(global::CopyCopy.Properties.Settings.Default.ScanForNewFiles == true && b_StopCopying == false);

			StopCopying(); 
		}
		
		
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileInfo[] GetCopyFromFileList(string CopyFromDirectory, bool IsMemoryCard, string[] FileExtensions)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileInfo[] GetCopyFromFileList(string CopyFromDirectory, bool IsMemoryCard, string[] FileExtensions)
		{	DirectoryInfo	di_CopyFrom		= new DirectoryInfo(CopyFromDirectory);
			FileInfo[]		fi_Files;
			FileInfo[]		fi_FilesTemp	= new FileInfo[0];

			int				NumberOfNewFiles		= 0;
			
				// Count number of pictures in directory according fie files extensions
				for(int i=0; i<FileExtensions.Length; i++)
					{	if(IsMemoryCard == true)
							{	////////////////////  From Card  ////////////////////
								// Only IOException is caught, which includes
								// DirectoryNotFoundException when the card or folder is gone;
								// other errors, such as denied access, reach the tick handler.
								try 
									{	fi_FilesTemp		= di_CopyFrom.GetFiles(FileExtensions[i], SearchOption.AllDirectories);					
									}
								catch(IOException Ex)
									{	c_Debugging.CatchException("GetCopyFromFileList", Ex.Message, new Exception(), "Memory card is probably removed", false);	}
							}
						else
							{	////////////////////  From Directory  ////////////////////
								try 
									{	fi_FilesTemp		= di_CopyFrom.GetFiles(FileExtensions[i], SearchOption.TopDirectoryOnly);
									}
								catch(IOException Ex)
									{	c_Debugging.CatchException("GetCopyFromFileList", Ex.Message, new Exception(), "Directory does not exist", false);	}
							}
								
						// The running total over all patterns sets the array size below.
						NumberOfNewFiles = NumberOfNewFiles + fi_FilesTemp.Length;					
					}

				// The array length is fixed from the first sweep.
				fi_Files					= new FileInfo[NumberOfNewFiles];
				
				int j						= 0;
				for(int i=0; i<FileExtensions.Length; i++)
					{	if(IsMemoryCard == true)
							{	////////////////////  From Card  ////////////////////
								try 
									{	fi_FilesTemp		= di_CopyFrom.GetFiles(FileExtensions[i], SearchOption.AllDirectories);					
									}
								catch(IOException Ex)
									{	c_Debugging.CatchException("GetCopyFromFileList", Ex.Message, new Exception(), "Memory card is probably removed", false);	}
							}
						else
							{	////////////////////  From Directory  ////////////////////
								try 
									{	fi_FilesTemp		= di_CopyFrom.GetFiles(FileExtensions[i], SearchOption.TopDirectoryOnly);
									}
								catch(IOException Ex)
									{	c_Debugging.CatchException("GetCopyFromFileList", Ex.Message, new Exception(), "Directory does not exist", false);	}
							}
						
						try
							{	foreach(FileInfo FI_File in fi_FilesTemp)
									{	if(j == fi_Files.Length)
											{	break;  }
										
										fi_Files[j] = FI_File;
										j++;
									}
							}
						catch(Exception Ex)
							{	c_Debugging.CatchException("GetCopyFromFileList", Ex.Message, Ex);  }
					}

				return fi_Files;
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private int GetNumberOfNewFiles(string FileExtension, string CopyFromDirectory)
		//***********************************************************************************************
		//***********************************************************************************************
		private int GetNumberOfNewFiles(string FileExtension, string CopyFromDirectory)
		{	DirectoryInfo	di_CopyFrom		= new DirectoryInfo(CopyFromDirectory);
			FileInfo[]		fi_Files;
			int				NumberOfNewFiles = 0;

				fi_Files						= di_CopyFrom.GetFiles(FileExtension);					
				
				foreach(FileInfo FI_TempFile in fi_Files)
					{	if(GetIfAlreadyCopied(FI_TempFile) == false)
							{	NumberOfNewFiles++;  }
					}
						
					
			return NumberOfNewFiles;
		}


		//***********************************************************************************************
		//***********************************************************************************************
		//	private void btn_Stop_Click(object sender, System.EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void btn_Stop_Click(object sender, System.EventArgs e)
		{	StopCopying();
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private void btn_Settings_Click(object sender, System.EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void btn_Settings_Click(object sender, System.EventArgs e)
		{	
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private void CopyCopy_Load(object sender, System.EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void CopyCopy_Load(object sender, System.EventArgs e)
		{
		
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private void btn_Close_Click(object sender, System.EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void btn_Close_Click(object sender, System.EventArgs e)
		{	Close();
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private void categoryRangesToolStripMenuItem_Click(object sender, EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void categoryRangesToolStripMenuItem_Click(object sender, EventArgs e)
		{	cr_CategoryRanges.ShowDialog();
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		//***********************************************************************************************
		//***********************************************************************************************
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{	Close();
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	THREAD FUNCTIONS
		//***********************************************************************************************
		//***********************************************************************************************
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private void THREAD_CopyAndBackupFile(object FileToCopy)
		//***********************************************************************************************
		//***********************************************************************************************
		private void THREAD_CopyAndBackupFile(object FileToCopy)
		{	string		UniqueName;
			
			// Runs on the worker thread for one file: decide the category, skip the file if the
			// server already holds it, otherwise copy it remotely, back it up if asked, request a
			// thumbnail, add an image row, write an XML copy record and delete the original if
			// asked. It signals the UI thread through b_ThreadIsRunning and b_FileCopied.
			FileInfo		fi_FileToCopy			= (FileInfo)FileToCopy;
			// -1 means no category, as in normal mode or when no category could be found.
			int CategoryID							= THREAD_DecideCategory(fi_FileToCopy);
			
			// No row matches -1, so such files go to the empty category folder and get empty
			// keywords.
			DataRow[] drs = c_DbClient.Categories.Select("CategoryID = " + CategoryID.ToString());
			string ImageCategoryFolder;
			string Keywords;
			if(drs.Length > 0)
				{	ImageCategoryFolder = c_DbClient.CategoryFolderName(CategoryID);
					// The category's RangeStart value becomes the image keywords.
					Keywords = drs[0]["RangeStart"].ToString();
				}
			else
				{	ImageCategoryFolder = "";
					Keywords = "";
				}
		
			// The server check uses the original name and creation time ticks in the category
			// folder; a match means the file was already copied, and nothing else runs for it.
			if(c_DbClient.RemoteImageFileExists(RemoteDbAccess.FILELOCATION.IMAGE, ImageCategoryFolder, fi_FileToCopy.Name, fi_FileToCopy.CreationTime.Ticks) == false)
				{	UniqueName					= CreateUniqueFileName(fi_FileToCopy, ImageCategoryFolder);
					FileDataFields fdf_FileData	= Initiate_fdf_FileData(new FileDataFields());
				
					
					try
					{	////////////////////  Copy Image  ////////////////////
						// The remote copy comes first; backup, thumbnail, image row and copy
						// record all reuse the unique name chosen for it.
						fdf_FileData	= THREAD_CopyTo(fdf_FileData, fi_FileToCopy, UniqueName, ImageCategoryFolder);

						////////////////////  Backup Image  ////////////////////
						if(sp_Dialog.MakeBackup == true)
							{	
								fdf_FileData	= BackupTo(fdf_FileData, fi_FileToCopy, UniqueName, ImageCategoryFolder);
							}
								
						////////////////////  Create Thumbnails  ////////////////////
						fdf_FileData	= THREAD_MakeThumbnails(fdf_FileData, fi_FileToCopy, UniqueName, ImageCategoryFolder);
					
					
						// Add image in database //
						dr_ImageData = dt_LocalImagesDataTable.NewRow();

						// The new row gets the unique name, the category keywords and
						// photographer, a full crop from 0,0 with size 1,1, no rotation, and the
						// category folder as its relative location.
						dr_ImageData["ImageName"]			= UniqueName;
						dr_ImageData["KeyWords"]			= Keywords;
						dr_ImageData["Deleted"]				= false;
						dr_ImageData["Photographer"]		= str_SelectedPhotographer;

						dr_ImageData["ImgCropPosX"]			= 0;
						dr_ImageData["ImgCropPosY"]			= 0;
						dr_ImageData["ImgCropWidth"]		= 1;
						dr_ImageData["ImgCropHeight"]		= 1;

						dr_ImageData["ImgRotate"]			= "NONE";
						dr_ImageData["RelativeLocation"]	= ImageCategoryFolder;
						
						
						
						c_DbClient.AddImage(dr_ImageData);

						////////////////////  Record copied file (FilesCopied)  ////////////////////
						fdf_FileData.OriginalFileName		= fi_FileToCopy.Name;
						fdf_FileData.OriginalFilePath		= fi_FileToCopy.DirectoryName;
						fdf_FileData.OriginalFileTime		= fi_FileToCopy.CreationTime.Ticks;
						fdf_FileData.CopiedFileName			= UniqueName;
						fdf_FileData.CopiedFilePath			= ImageCategoryFolder;
						fdf_FileData.CopiedFileSize			= fi_FileToCopy.Length;
						fdf_FileData.Photographer			= str_SelectedPhotographer;
						fdf_FileData.TimeWhenCopyCompleted	= DateTime.Now;
						// A new FileDataXml writer is made for each record.
						new FileDataXml(c_DbClient).AddXMLRecord(fdf_FileData);
					
						////////////////////  Delete original image  ////////////////////
						if(sp_Dialog.DeleteAfterCopy == true)
							{	
								// Deletion is the last step in the try, so an exception from any
								// step before it jumps to the catch and the original stays on the
								// source.
								fdf_FileData	= THREAD_DeleteFile(fdf_FileData, fi_FileToCopy);
							}							
					}
					
					catch(Exception innerException)
						{	c_TMessageBox.Show(innerException.Message, "Error in THREAD_CopyAndBackupFiles()", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error); 
						}
					finally
						{	b_ThreadIsRunning = false;
						}
					// Reached after the catch too, so a file whose steps failed still counts as
					// copied.
					b_FileCopied = true;
				}
			else
				{	b_FileCopied = false;	}

			// Covers the skip branch, which has no finally of its own.
			b_ThreadIsRunning = false;
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields THREAD_CopyTo
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields THREAD_CopyTo(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string str_UniqueName, string ImageCategoryFolder)
		{	bool Done = false;
			
			// Tries the remote copy up to five times, sleeping five seconds after every failure,
			// the fifth included, so a copy that always fails holds the worker about 25 seconds
			// plus call time. The final failure is logged with the last exception and the attempt
			// count and not rethrown; the record is returned unchanged either way.
			int counter = 0;
			
			System.Exception lastException = new System.Exception();
			while(Done == false && counter < 5)
				{	try
						{	c_DbClient.RemoteCopyTo(fi_FileToCopy, str_UniqueName, RemoteDbAccess.FILELOCATION.IMAGE, ImageCategoryFolder);
							Done = true;
						}
					catch(Exception Ex)
						{	c_Debugging.CatchException("THREAD_CopyTo", Ex.Message, Ex, "", false);
							counter++;
							Done = false;
							lastException = Ex;
							Thread.Sleep(5000);
						}
				}
			
			if(Done == false)
				{	c_Debugging.CatchException("THREAD_CopyTo", lastException.Message, lastException, "Tried " + counter + " times", true);  }
			
			return fdf_FileData;
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields THREAD_BackupTo(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string str_UniqueName)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields THREAD_BackupTo(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string str_UniqueName)
		{	try
				{	if(File.Exists(sp_Dialog.BackupPath + "\\" + str_UniqueName) == false)
						{	fi_FileToCopy.CopyTo(sp_Dialog.BackupPath + "\\" + str_UniqueName);  }
				}
			catch(Exception innerException)
				{	c_TMessageBox.Show(innerException.Message, "- Error in THREAD_BackupTo()", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);  }	
			
			// Copies straight into BackupPath without a category folder and leaves the record's
			// backup fields untouched; an existing file of that name is left alone.
			return fdf_FileData;
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields THREAD_MakeThumbnails(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string str_UniqueName, string ImageCategoryFolder)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields THREAD_MakeThumbnails(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string str_UniqueName, string ImageCategoryFolder)
		{	Bitmap Thumb			= new Bitmap(1, 1);   // No reason for the 1,1

			// Works only on names ending in ".jpg" in any letter case. When the server has no
			// collective thumbnail for this name and folder it asks the server for one, and if
			// that returns null it scales OrigImage to the server's maximum thumbnail size. The
			// bitmap is disposed, not saved here; errors are logged without stopping the copy, and
			// the record comes back unchanged.
			if(fi_FileToCopy.Name.ToLower().EndsWith(".jpg") == true)
				{	try
						{	if(c_DbClient.RemoteFileExist(RemoteDbAccess.FILELOCATION.THUMB_COLLECTIVE, ImageCategoryFolder, str_UniqueName) == false)
								{	Thumb		= c_DbClient.RemoteGetThumbnail(str_UniqueName, ImageCategoryFolder);  
									
									if(Thumb == null)
										Thumb	= c_Resize.ResizeImageMaximumSize(new Size(c_DbClient.ThumbMaxWidth, c_DbClient.ThumbMaxHeight), OrigImage, ResizeMode.NORMAL, InterpolationMode.Default);
									
									Thumb.Dispose();
								}
						}
					catch(Exception Ex)
						{	c_Debugging.CatchException("THREAD_MakeThumbnails", Ex.Message, Ex, "", false);
						}
					finally
						{	Thumb.Dispose();
						}
				}
			
			return fdf_FileData;
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private int THREAD_DecideCategory(FileInfo FileToCopy)
		//***********************************************************************************************
		//***********************************************************************************************
		private int THREAD_DecideCategory(FileInfo FileToCopy)
		{	
			// Returns the category ID for a file. In by-time mode it reads the EXIF shooting time,
			// creates the interval window covering it when none is found, then asks again and
			// returns the first numeric ID from the answer. In the all-in-one mode it returns the
			// ID of the category chosen in the dialog; any other mode, and any answer without a
			// numeric first item, gives -1.
			int							InstantPreviewInterval		= 0;
			
			ExifReader c_ExifReader;
			if(sp_Dialog.GetCopyMode == COPYMODE.BYTIME)
				{	
					/////////////////////////////  24 hours time period  /////////////////////////////
											
					c_ExifReader				= new ExifReader(FileToCopy.FullName);
					string str_CameraDateTime	= c_ExifReader.GetDateTime();
					c_ExifReader.MyDispose();
					
					int iyear;
					int imonth;
					int iday;
					int ihour;
					int iminute;
					int isecond;
					
					try
						{	iyear					= Convert.ToInt32(str_CameraDateTime.Substring(0, 4));
							imonth					= Convert.ToInt32(str_CameraDateTime.Substring(5, 2));
							iday					= Convert.ToInt32(str_CameraDateTime.Substring(8, 2));
							ihour					= Convert.ToInt32(str_CameraDateTime.Substring(11, 2));
							iminute					= Convert.ToInt32(str_CameraDateTime.Substring(14, 2));
							isecond					= Convert.ToInt32(str_CameraDateTime.Substring(17, 2));
						}
					catch(Exception Ex)
						{	c_Debugging.CatchException("StoreInstantPreviewData", Ex.Message, Ex);
							iyear					= 1990;
							imonth					= 1;
							iday					= 1;
							ihour					= 1;
							iminute					= 1;
							isecond					= 1;
						}
					DateTime PicShootingTime	= new DateTime(iyear, imonth, iday, ihour, iminute, isecond);
					

					
					if(c_DbClient.GetAdvImportIDs(PicShootingTime.Ticks.ToString(), true) == "")
						{	/////////////////////////////  Add category to database  /////////////////////////////
							// Unlike StoreInstantPreviewData this measures the EXIF time and uses
							// <= going forward, so a time exactly on a boundary belongs to the
							// window starting there. Reference 12:00, interval 60, shot at 14:00:
							// offsets 0, 60, 120, 180 (15:00 is past 14:00), back to 120, window
							// 14:00 to 15:00. Shot at 10:00: 0, -60, -120 (10:00 is not after
							// 10:00), window 10:00 to 11:00.
							if(c_DbClient.ReferenceDateTime > PicShootingTime)
								{	while(c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval) > PicShootingTime)
										{	InstantPreviewInterval =  InstantPreviewInterval - c_DbClient.InstantPreviewInterval;
										}
								}
							else
								{	while(c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval) <= PicShootingTime)
										{	InstantPreviewInterval = InstantPreviewInterval + c_DbClient.InstantPreviewInterval;
										}
									InstantPreviewInterval = InstantPreviewInterval - c_DbClient.InstantPreviewInterval;
								}
						
							long lRangeStart						= c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).Ticks;
							// The stop is one tick before the next window's start, so neighbouring
							// windows never share a tick.
							long lRangeStop							= c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval + c_DbClient.InstantPreviewInterval).Ticks - 1;
						
						// Three-letter weekday, day of month, then start and end in short time
						// format, such as "Mon 7: 14:00  - 15:00" with two spaces before the dash;
						// the weekday comes from the DayOfWeek enum name, so it is English in any
						// culture, while the times follow the current culture.
						string	CategoryDescription							= ((DayOfWeek)c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).DayOfWeek).ToString().Substring(0, 3) + " " +
														c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).Day.ToString() + ": " +
														c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).ToShortTimeString() + " " +
														" - " + c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval + c_DbClient.InstantPreviewInterval).ToShortTimeString();
		
							DateTime aa				= DateTime.Now;
							string bb				= aa.Ticks.ToString();
						
							DataRow dr_Category			= c_DbClient.Categories.NewRow();
						
							dr_Category["RangeStart"]	= lRangeStart;
							dr_Category["RangeStop"]	= lRangeStop;
							dr_Category["Description"]  = CategoryDescription;
							
							c_DbClient.AddCategory(dr_Category); 
						}
					
					
					// The lookup is repeated so it also sees a category added just above.
					string KeyWords				= c_DbClient.GetAdvImportIDs(PicShootingTime.Ticks.ToString(), true);
						
					// Only the first item of the ';'-separated answer is used; when it is not an
					// integer the result is -1.
					string[] resultCategoryArray = KeyWords.Split(new Char[] {';'});
						if(resultCategoryArray.Length == 0)
						{	return -1;  }
						
						if(c_ValidationMethods.isNumeric(resultCategoryArray[0], NumberStyles.Integer) == true)
						{	int TheCategory = Convert.ToInt32(resultCategoryArray[0]);
							return TheCategory;
						}
						else
						{	return -1;  }
				}
			
			if(sp_Dialog.GetCopyMode == COPYMODE.ALL21CATEGORY)
				{	/////////////////////////////  All 21 time category  /////////////////////////////
					DataRow Selected_Category = sp_Dialog.AllInOneCategory;
					// The cast unboxes, so the CategoryID column must hold an Int32 or this throws
					// InvalidCastException.
					int SelectedCategoryID		= (int)Selected_Category["CategoryID"];
				
					return SelectedCategoryID;
				}
			
			// Normal mode and any other mode end here.
			return -1;
		}

		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields THREAD_StoreInstantPreviewData(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string UniqueName)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields THREAD_StoreInstantPreviewData(FileDataFields fdf_FileData, FileInfo fi_FileToCopy, string UniqueName)
		{	string						str_RangePosition			= "";
			string						str_CategoryDescription		= "";
			int							InstantPreviewInterval		= 0;
			// Stays at its default unless the by-time branch sets it, and only the by-time key
			// reads it.
			DateTime					PicShootingTime				= new DateTime();
			
			ExifReader c_ExifReader;
			if(sp_Dialog.GetCopyMode == COPYMODE.BYTIME)
				{	/////////////////////////////  24 hours time period  /////////////////////////////
					c_ExifReader				= new ExifReader(fi_FileToCopy.FullName);
					string str_CameraDateTime	= c_ExifReader.GetDateTime();
					c_ExifReader.MyDispose();
					c_ExifReader				= null;
					
					int iyear;
					int imonth;
					int iday;
					int ihour;
					int iminute;
					int isecond;
					
					try
						{	iyear					= Convert.ToInt32(str_CameraDateTime.Substring(0, 4));
							imonth					= Convert.ToInt32(str_CameraDateTime.Substring(5, 2));
							iday					= Convert.ToInt32(str_CameraDateTime.Substring(8, 2));
							ihour					= Convert.ToInt32(str_CameraDateTime.Substring(11, 2));
							iminute					= Convert.ToInt32(str_CameraDateTime.Substring(14, 2));
							isecond					= Convert.ToInt32(str_CameraDateTime.Substring(17, 2));
						}
					catch(Exception Ex)
						{	c_Debugging.CatchException("StoreInstantPreviewData", Ex.Message, Ex);
							iyear					= 1990;
							imonth					= 1;
							iday					= 1;
							ihour					= 1;
							iminute					= 1;
							isecond					= 1;
						}
					PicShootingTime				= new DateTime(iyear, imonth, iday, ihour, iminute, isecond);
					

					
					if(c_DbClient.GetAdvImportIDs(PicShootingTime.Ticks.ToString(), true) == "")
						{	/////////////////////////////  Add category to database  /////////////////////////////
							if(c_DbClient.ReferenceDateTime > PicShootingTime)
								{	while(c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval) > PicShootingTime)
										{	InstantPreviewInterval =  InstantPreviewInterval - c_DbClient.InstantPreviewInterval;
										}
								}
							else
								{	while(c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval) <= PicShootingTime)
										{	InstantPreviewInterval = InstantPreviewInterval + c_DbClient.InstantPreviewInterval;
										}
									InstantPreviewInterval = InstantPreviewInterval - c_DbClient.InstantPreviewInterval;
								}
						
							long lRangeStart						= c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).Ticks;
							long lRangeStop							= c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval + c_DbClient.InstantPreviewInterval).Ticks - 1;
						
							str_CategoryDescription					= ((DayOfWeek)c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).DayOfWeek).ToString().Substring(0, 3) + " " +
																c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).Day.ToString() + ": " +
																c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval).ToShortTimeString() + " " +
																" - " + c_DbClient.ReferenceDateTime.AddMinutes(InstantPreviewInterval + c_DbClient.InstantPreviewInterval).ToShortTimeString();

							DateTime aa				= DateTime.Now;
							string bb				= aa.Ticks.ToString();
						
							DataRow dr_Category			= c_DbClient.Categories.NewRow();
						
							dr_Category["RangeStart"]	= lRangeStart;
							dr_Category["RangeStop"]	= lRangeStop;
							dr_Category["Description"]  = str_CategoryDescription;
							
							c_DbClient.AddCategory(dr_Category); 
						}
				}
			
			
			if(sp_Dialog.GetCopyMode == COPYMODE.ALL21CATEGORY)
				{	/////////////////////////////  All 21 time category  /////////////////////////////
					DataRow Selected_Category = sp_Dialog.AllInOneCategory;
					str_RangePosition = Selected_Category["RangeStart"].ToString();
				}
			
			string str_Category;
		
			switch(sp_Dialog.GetCopyMode)
				{	case COPYMODE.NORMAL:
							{	str_Category = "";
								break;
							}
						case COPYMODE.ALL21CATEGORY:
							{	str_Category = str_RangePosition;
								break;
							}
						case COPYMODE.BYTIME:
							{	str_Category = PicShootingTime.Ticks.ToString();
								break;
							}
						default:
							{	str_Category = "";
								break;
							}
				}
			
			PictureBoxExtra.CropDimensions CropDim = new PictureBoxExtra.CropDimensions(new PointF(0,0), new SizeF(1,1));
			
			return fdf_FileData;
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields THREAD_DeleteFile(FileDataFields fdf_FileData, FileInfo fi_FileToCopy)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields THREAD_DeleteFile(FileDataFields fdf_FileData, FileInfo fi_FileToCopy)
		{	try
				{	fi_FileToCopy.Delete();  }
			catch(Exception innerException)
				{	c_TMessageBox.Show(innerException.Message, "- Error in THREAD_DeleteFile()", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);  }	
			
			// Unlike DeleteFile this leaves OriginalFileDeleted unchanged; by the time
			// THREAD_CopyAndBackupFile calls it, the XML copy record is already written.
			return fdf_FileData;
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private string THREAD_CreateUniqueFileName(FileInfo fi_OrigFile)
		//***********************************************************************************************
		//***********************************************************************************************
		string THREAD_CreateUniqueFileName(FileInfo fi_OrigFile)
		{	int		count				= 0;
			// Prefixes the original name with the selected photographer and an underscore, and on
			// a clash puts a counter right after the photographer: for photographer "P" and
			// "IMG_1.jpg" the tries run "P_IMG_1.jpg", "P1_IMG_1.jpg", "P2_IMG_1.jpg". The check
			// covers the image location without a category folder.
			string	prefix				= fi_OrigFile.Name;
			
			string prefix_and_count		= sp_Dialog.lb_Photographers.SelectedItem.ToString();
			string UniqueName			= prefix_and_count + "_" + prefix;
			
			while(c_DbClient.RemoteFileExist(RemoteDbAccess.FILELOCATION.IMAGE, UniqueName) == true)
				{	count++;
					prefix_and_count			= sp_Dialog.lb_Photographers.SelectedItem.ToString() + count.ToString();
					UniqueName					= prefix_and_count + "_" + prefix;
				}
			
			return UniqueName;
		}


		//***********************************************************************************************
		//***********************************************************************************************
		//	public bool GetIfAlreadyCopied(FileInfo fi_File)
		//***********************************************************************************************
		//***********************************************************************************************
		public bool GetIfAlreadyCopied(FileInfo fi_File)
		{	if(c_DbClient.RemoteFileExist(RemoteDbAccess.FILELOCATION.IMAGE, fi_File.Name) == true)
					{	if(fi_File.CreationTime.Ticks == c_DbClient.RemoteFileCreationTimeTicks(RemoteDbAccess.FILELOCATION.IMAGE, fi_File.Name))
							{	return true;  }
						else
							{	return false;  }
					}
				else
					{	return false;  }
		}

		//***********************************************************************************************
		//***********************************************************************************************
		//	public bool GetIfAlreadyCopied(string SubFolder, FileInfo fi_File)
		//***********************************************************************************************
		//***********************************************************************************************
		public bool GetIfAlreadyCopied(string SubFolder, FileInfo fi_File)
		{	
			// True only when the server has a file of that name in the subfolder and its creation
			// ticks equal the local file's; the same name with another time counts as not copied.
			// The other overload does the same check without a subfolder.
			if(c_DbClient.RemoteFileExist(RemoteDbAccess.FILELOCATION.IMAGE, SubFolder, fi_File.Name) == true)
					{	if(fi_File.CreationTime.Ticks == c_DbClient.RemoteFileCreationTimeTicks(RemoteDbAccess.FILELOCATION.IMAGE, SubFolder, fi_File.Name))
							{	return true;  }
						else
							{	return false;  }
					}
				else
					{	return false;  }
		}
		
		//***********************************************************************************************
		//***********************************************************************************************
		//	private FileDataFields THREAD_Initiate_fdf_FileData(FileDataFields FileData)
		//***********************************************************************************************
		//***********************************************************************************************
		private FileDataFields THREAD_Initiate_fdf_FileData(FileDataFields FileData)
		{	FileData.OriginalFileName			= "";
			FileData.OriginalFilePath			= "";
			FileData.OriginalFileTime			= 0;
			
			FileData.CopiedFileName				= "";
			FileData.CopiedFilePath				= "";
			FileData.CopiedFileSize				= 0;

			FileData.BackedupFile				= false;
			FileData.BackupFileName				= "";
			FileData.BackupFilePath				= "";
			FileData.BackupFileSize				= 0;

			FileData.ThumbExtracted				= false;
			FileData.ThumbFileName				= "";
			FileData.ThumbFilePath				= "";
			FileData.ThumbFileSize				= 0;
			
			FileData.OriginalFileDeleted		= false;
			FileData.TimeWhenCopyStarted		= DateTime.Now;
			FileData.TimeWhenCopyCompleted		= DateTime.Now;
			
			FileData.Photographer				= "";
			
			return FileData;
		}
		
	}
}
