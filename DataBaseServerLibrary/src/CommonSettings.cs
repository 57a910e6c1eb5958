/*
 * Holds a project's settings in fields and edits them through a Windows Forms dialog. OpenProject
 * reads the one-row table of an XML project file into the fields. ValidateAndSetSettings then
 * parses the sizes and the interval, derives the folders, files and OLE DB connection strings
 * under the base folder, and checks that the databases are there. The read-only properties expose
 * the results. When the dialog is shown, FillControls loads the fields or new-project defaults
 * into the controls; OK checks the entries, copies them into the fields, and CreateProject builds
 * the folder tree, copies templates and writes the project file. OpenProject,
 * ValidateAndSetSettings and OK's write-back each lock the form, so they do not interleave; the
 * properties read without the lock.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DataBaseServerLibrary
{
    /// <summary>
    /// The settings of a project: the dialog that creates or edits it, and the values the server and
    /// its clients read. The project file holds the one-row "Settings" table of SettingsXmlDataFields.
    /// Every value is kept in a field, because clients read them remotely on other threads.
    /// </summary>
    public partial class CommonSettings : Form
    {
        #region "Variables"
        /// <summary>
        /// ConnectionString puts the full path of a database file between this prefix and the
        /// suffix below.
        /// </summary>
        private const string str_ConnectionStringStart = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
        private const string str_ConnectionStringEnd = ";Persist Security Info=True";
        // The project templates copied from StartupPath\Resources into a new project.
        private static readonly string[] astr_DataBaseTemplates = { "Images.mdb", "Orders.mdb", "TeamAdmin.mdb", "CurrentCart.mdb", "CreditCard.mdb" };
        /// <summary>
        /// The receipt file copied from StartupPath\Resources into the project's ReceiptTemplates
        /// folder when it is not already there.
        /// </summary>
        private const string str_DefaultReceipt = "DefaultReceipt.rpt";

        /// <summary>
        /// Supplies the Settings table and its column names; OpenProject reads into its table and
        /// CreateProject fills its table.
        /// </summary>
        private SettingsXmlDataFields c_Fields = new SettingsXmlDataFields();
        /// <summary>
        /// Set only by a successful OpenProject. ValidateAndSetSettings refuses to run without it,
        /// and FillControls uses it to choose between the stored values and new-project defaults.
        /// </summary>
        private bool b_ProjectLoaded = false;
        /// <summary>
        /// True after OK has created the project. FormClosing clears it when the dialog closes with
        /// any other result.
        /// </summary>
        private bool b_Done = false;
        /// <summary>
        /// Set by OpenProject to the file it read and by CreateProject to the file it wrote.
        /// </summary>
        private string str_CurrentProjectFile = "";
        /// <summary>
        /// Made anew each time the dialog is shown, so text typed in it during a cancelled edit is
        /// not carried into the next one.
        /// </summary>
        private CustomText c_CustomText;

        // Values of the Settings table
        private string str_BaseDirectory = "";
        private string str_CopyFromDirectory = "";
        private string str_BackupDirectory = "";
        private string str_ProductImageHeight = "";
        private string str_ProductImageWidth = "";
        private bool b_ProductImageRotate = false;
        private string str_ThumbImageHeight = "";
        private string str_ThumbImageWidth = "";
        private bool b_ThumbRotateImage = false;
        private bool b_InstantPreview = false;
        private string str_InstantPreviewInterval = "";
        private bool b_MakeBackup = false;
        private bool b_DeleteAfterCopy = false;
        private bool b_IsMemoryCard = false;
        private string str_Photographers = "";
        private string str_FileTypes = "";
        /// <summary>
        /// Stored in the project file as its Ticks count, a long, and rebuilt from that count on
        /// open.
        /// </summary>
        private DateTime dt_ReferenceDateTime = DateTime.Today;
        private string str_ClientViewInstruction = "";
        private string str_ClientViewPurchaseInstruction = "";
        /// <summary>
        /// Used when the project file has no value for this column, and as the new-project default.
        /// </summary>
        private int i_JpegQuality = 85;
        private bool b_TaxUsStyle = false;
        private string str_ClientViewPassword = "";
        private bool b_ClientViewSearch = false;

        // Values set from them by ValidateAndSetSettings
        private int i_PictureMaxWidth;
        /// <summary>
        /// Parsed from the string fields above; they stay 0 until ValidateAndSetSettings succeeds
        /// past its number checks.
        /// </summary>
        private int i_PictureMaxHeight;
        private int i_ThumbMaxWidth;
        private int i_ThumbMaxHeight;
        private int i_InstantPreviewInterval;
        private string str_OriginalSizeImageDirectory;
        private string str_PreviewDirectory;
        private string str_ThumbnailDirectory;
        private string str_PrintPrepareDirectory;
        private string str_ExportDirectory;
        private string str_ResourceDirectory;
        private string str_ReceiptTemplateDirectory;
        private string str_SaveShoppingCartDirectory;
        private string str_DataBaseDirectory;
        private string str_ProductXmlFile;
        private string str_CategoryRangeFile;
        private string str_ExportItemFile;
        private string str_ImagesConnectionstring;
        private string str_OrdersConnectionstring;
        private string str_TeamAdminConnectionString;
        private string str_CartConnectionString;
        private string str_CreditCardConnectionString;
        #endregion

        #region "Constructors"
        public CommonSettings()
        {
            InitializeComponent();
        }
        #endregion

        #region "Project file"
        /// <summary>
        /// Reads a project file into the settings. False, with the settings left as they were, when the
        /// file is missing or is not a project file. Shows nothing: clients call it remotely.
        /// </summary>
        public bool OpenProject(string FileName)
        {
            lock (this)
            {
                // ReadXml fills the table from c_Fields; because CreateProject writes the schema
                // along with the data, the columns come back with their stored types, which the
                // casts below depend on.
                DataTable dt_Settings = c_Fields.GetDataTable();
                try
                {
                    // A missing file is reported as false before ReadXml is tried. A file that is
                    // not valid XML, or does not fit the table, throws from ReadXml and also ends
                    // as false.
                    if (String.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return false;
                    dt_Settings.ReadXml(FileName);
                }
                catch (Exception)
                {
                    return false;
                }
                // A file without a row, or with an empty base folder, counts as not a project.
                // Nothing has been copied into the fields yet, so the previous project stays in
                // place.
                if (dt_Settings.Rows.Count < 1 || dt_Settings.Rows[0][c_Fields.BaseDirectory] == DBNull.Value) return false;

                DataRow r = dt_Settings.Rows[0];
                str_BaseDirectory = RowString(r, c_Fields.BaseDirectory);
                str_CopyFromDirectory = RowString(r, c_Fields.CopyFromDirectory);
                str_BackupDirectory = RowString(r, c_Fields.BackupDirectory);
                str_ProductImageHeight = RowString(r, c_Fields.ProductImageHeight);
                str_ProductImageWidth = RowString(r, c_Fields.ProductImageWidth);
                b_ProductImageRotate = RowBool(r, c_Fields.ProductImageRotate);
                str_ThumbImageHeight = RowString(r, c_Fields.ThumbImageHeight);
                str_ThumbImageWidth = RowString(r, c_Fields.ThumbImageWidth);
                b_ThumbRotateImage = RowBool(r, c_Fields.ThumbRotateImage);
                b_InstantPreview = RowBool(r, c_Fields.InstantPreview);
                str_InstantPreviewInterval = RowString(r, c_Fields.InstantPreviewInterval);
                b_MakeBackup = RowBool(r, c_Fields.MakeBackup);
                b_DeleteAfterCopy = RowBool(r, c_Fields.DeleteAfterCopy);
                b_IsMemoryCard = RowBool(r, c_Fields.IsMemoryCard);
                str_Photographers = RowString(r, c_Fields.Photographers);
                str_FileTypes = RowString(r, c_Fields.FileTypes);
                // Ticks as written by CreateProject; for example, 0 ticks would give 1 January of
                // year 1. An empty value falls back to today.
                dt_ReferenceDateTime = r[c_Fields.ReferenceDateTime] == DBNull.Value ? DateTime.Today : new DateTime((long)r[c_Fields.ReferenceDateTime]);
                str_ClientViewInstruction = RowString(r, c_Fields.ClientViewInstruction);
                str_ClientViewPurchaseInstruction = RowString(r, c_Fields.ClientViewPurchaseInstruction);
                // The cast expects the column to hold an int, as CreateProject writes
                // i_JpegQuality; an empty value gives 85.
                i_JpegQuality = r[c_Fields.JpegQuality] == DBNull.Value ? 85 : (int)r[c_Fields.JpegQuality];
                b_TaxUsStyle = RowBool(r, c_Fields.TaxUsStyle);
                str_ClientViewPassword = RowString(r, c_Fields.ClientViewPassword);
                b_ClientViewSearch = RowBool(r, c_Fields.ClientViewSearch);

                str_CurrentProjectFile = FileName;
                b_ProjectLoaded = true;
                return true;
            }
        }

        private static string RowString(DataRow r, string Column)
        {
            // Maps an empty (DBNull) cell to "", so the string fields are never null after a load.
            return r[Column] == DBNull.Value ? "" : (string)r[Column];
        }

        private static bool RowBool(DataRow r, string Column)
        {
            // An empty cell counts as false.
            return r[Column] != DBNull.Value && (bool)r[Column];
        }

        /// <summary>
        /// Checks the loaded settings and sets the project's folders, files and connection strings from
        /// them. False when no project is loaded, a size or the interval is not a number above 0, the base
        /// folder is missing or a database file of the project is missing.
        /// </summary>
        public bool ValidateAndSetSettings()
        {
            lock (this)
            {
                // Without a loaded project the string fields are still the "" defaults, which
                // would fail the parses below anyway.
                if (!b_ProjectLoaded) return false;

                int PictureMaxWidth, PictureMaxHeight, ThumbMaxWidth, ThumbMaxHeight, InstantPreviewInterval;
                // Each size must parse as an int above 0. For example, "1024" passes, while "0",
                // "-5", "" or "1024px" returns false. The fields below are assigned only after
                // every check passes.
                if (!int.TryParse(str_ProductImageWidth, out PictureMaxWidth) || PictureMaxWidth <= 0) return false;
                if (!int.TryParse(str_ProductImageHeight, out PictureMaxHeight) || PictureMaxHeight <= 0) return false;
                if (!int.TryParse(str_ThumbImageWidth, out ThumbMaxWidth) || ThumbMaxWidth <= 0) return false;
                if (!int.TryParse(str_ThumbImageHeight, out ThumbMaxHeight) || ThumbMaxHeight <= 0) return false;
                if (!int.TryParse(str_InstantPreviewInterval, out InstantPreviewInterval) || InstantPreviewInterval <= 0) return false;
                // Only the base folder has to exist already; the subfolders under it are created
                // below.
                if (!Directory.Exists(str_BaseDirectory)) return false;

                i_PictureMaxWidth = PictureMaxWidth;
                i_PictureMaxHeight = PictureMaxHeight;
                i_ThumbMaxWidth = ThumbMaxWidth;
                i_ThumbMaxHeight = ThumbMaxHeight;
                i_InstantPreviewInterval = InstantPreviewInterval;

                // Must run before ProjectDirectories, whose array would otherwise hold nulls;
                // Directory.CreateDirectory would then throw and the method would return false.
                DeriveDirectories();

                try
                {
                    foreach (string Folder in ProjectDirectories())
                    {
                        // Creating a folder that already exists does nothing, so calling this
                        // again on a complete project is harmless. Any I/O or permission error
                        // becomes false.
                        Directory.CreateDirectory(Folder);
                    }
                }
                catch (Exception)
                {
                    return false;
                }

                // The connection strings are set before the database files are checked, so a false
                // return from the check below still leaves them, the sizes and the paths set to
                // this project.
                str_ImagesConnectionstring = ConnectionString("Images.mdb");
                str_OrdersConnectionstring = ConnectionString("Orders.mdb");
                str_TeamAdminConnectionString = ConnectionString("TeamAdmin.mdb");
                str_CartConnectionString = ConnectionString("CurrentCart.mdb");
                str_CreditCardConnectionString = ConnectionString("CreditCard.mdb");

                // Only checks that each template database is present in the project's DataBases
                // folder; nothing is copied here, since that is done by CreateProject.
                foreach (string DataBase in astr_DataBaseTemplates)
                {
                    if (!File.Exists(Path.Combine(str_DataBaseDirectory, DataBase))) return false;
                }
                return true;
            }
        }

        private string ConnectionString(string DataBaseFile)
        {
            // With base folder C:\P and Images.mdb, the Data Source becomes
            // C:\P\DataBases\Images.mdb, placed between the fixed prefix and suffix.
            return str_ConnectionStringStart + Path.Combine(str_DataBaseDirectory, DataBaseFile) + str_ConnectionStringEnd;
        }

        /// <summary>
        /// The project's folders and files under the base folder.
        /// </summary>
        private void DeriveDirectories()
        {
            // Everything hangs off str_BaseDirectory, so this must run again whenever the base
            // folder changes. ExportItems.xml sits inside the Export folder, not directly under
            // the base folder.
            str_OriginalSizeImageDirectory = Path.Combine(str_BaseDirectory, "Images");
            str_PreviewDirectory = Path.Combine(str_BaseDirectory, "Previews");
            str_ThumbnailDirectory = Path.Combine(str_BaseDirectory, "Thumbnails");
            str_PrintPrepareDirectory = Path.Combine(str_BaseDirectory, "PrintQueue");
            str_ExportDirectory = Path.Combine(str_BaseDirectory, "Export");
            str_ResourceDirectory = Path.Combine(str_BaseDirectory, "Resources");
            str_ReceiptTemplateDirectory = Path.Combine(str_BaseDirectory, "ReceiptTemplates");
            str_SaveShoppingCartDirectory = Path.Combine(str_BaseDirectory, "ShoppingCarts");
            str_DataBaseDirectory = Path.Combine(str_BaseDirectory, "DataBases");
            str_ProductXmlFile = Path.Combine(str_BaseDirectory, "Products.xml");
            str_CategoryRangeFile = Path.Combine(str_BaseDirectory, "CategoryRange.xml");
            str_ExportItemFile = Path.Combine(str_ExportDirectory, "ExportItems.xml");
        }

        private string[] ProjectDirectories()
        {
            // The folders that ValidateAndSetSettings and CreateProject create; the two XML files
            // and the export item file are not folders and are not in this list.
            return new string[] { str_OriginalSizeImageDirectory, str_PreviewDirectory, str_ThumbnailDirectory, str_PrintPrepareDirectory,
                str_ExportDirectory, str_ResourceDirectory, str_ReceiptTemplateDirectory, str_SaveShoppingCartDirectory, str_DataBaseDirectory };
        }

        /// <summary>
        /// Makes the project under the base folder: its folder tree, the database templates, resource
        /// images and the default receipt where missing, and the project file with the current values.
        /// </summary>
        private void CreateProject()
        {
            // Templates are taken from the Resources folder next to the running program.
            // Directory.GetFiles below throws if that folder is missing, and the exception reaches
            // btn_Ok_Click, which shows its message.
            string str_Templates = Path.Combine(Application.StartupPath, "Resources");
            Directory.CreateDirectory(str_BaseDirectory);
            // Paths must be derived from the new base folder before the folder loop and the copies
            // use them.
            DeriveDirectories();
            foreach (string Folder in ProjectDirectories())
            {
                Directory.CreateDirectory(Folder);
            }
            foreach (string DataBase in astr_DataBaseTemplates)
            {
                // Existing project databases are kept, so pointing OK at an existing project does
                // not overwrite its data. A missing template is skipped without error.
                CopyIfMissing(Path.Combine(str_Templates, DataBase), Path.Combine(str_DataBaseDirectory, DataBase));
            }
            CopyIfMissing(Path.Combine(str_Templates, "Magnifier.jpg"), Path.Combine(str_ResourceDirectory, "Magnifier.jpg"));
            // Copies every file in the template folder that matches ThumbBk_*.jpg into the
            // project's Resources folder.
            foreach (string ThumbBackground in Directory.GetFiles(str_Templates, "ThumbBk_*.jpg"))
            {
                CopyIfMissing(ThumbBackground, Path.Combine(str_ResourceDirectory, Path.GetFileName(ThumbBackground)));
            }
            CopyIfMissing(Path.Combine(str_Templates, str_DefaultReceipt), Path.Combine(str_ReceiptTemplateDirectory, str_DefaultReceipt));

            DataTable dt_Settings = c_Fields.GetDataTable();
            // DataRowCollection.Add matches values by position, so this order must follow the
            // table's column order. The reference date goes in as ticks and the JPEG quality as an
            // int, which are the types OpenProject casts back to.
            dt_Settings.Rows.Add(new object[] { str_BaseDirectory, str_CopyFromDirectory, str_BackupDirectory,
                str_ProductImageHeight, str_ProductImageWidth, b_ProductImageRotate, str_ThumbImageHeight, str_ThumbImageWidth,
                b_ThumbRotateImage, b_InstantPreview, str_InstantPreviewInterval, b_MakeBackup, b_DeleteAfterCopy, b_IsMemoryCard,
                str_Photographers, str_FileTypes, dt_ReferenceDateTime.Ticks, str_ClientViewInstruction, str_ClientViewPurchaseInstruction,
                i_JpegQuality, b_TaxUsStyle, str_ClientViewPassword, b_ClientViewSearch });
            // The project file is named after the base folder: base C:\Work\Spring gives
            // C:\Work\Spring\Spring.xml.
            string str_ProjectFile = Path.Combine(str_BaseDirectory, new DirectoryInfo(str_BaseDirectory).Name + ".xml");
            dt_Settings.WriteXml(str_ProjectFile, XmlWriteMode.WriteSchema);
            // The loaded flag is not changed here; a project becomes loaded only through
            // OpenProject.
            str_CurrentProjectFile = str_ProjectFile;
        }

        private static void CopyIfMissing(string Source, string Destination)
        {
            // Neither overwrites an existing file nor fails on a missing source.
            if (!File.Exists(Destination) && File.Exists(Source))
            {
                File.Copy(Source, Destination);
            }
        }
        #endregion

        #region "Dialog"
        /// <summary>
        /// Each time the dialog is shown it starts from the loaded project, or from the defaults of a
        /// new project when none is loaded.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Runs on hide as well; the controls are refilled only when the dialog becomes
            // visible, which discards edits left from a cancelled showing.
            base.OnVisibleChanged(e);
            if (this.Visible) FillControls();
        }

        private void FillControls()
        {
            c_CustomText = new CustomText();
            // Clears the message and both add boxes, and empties both lists, so the items below
            // are not appended to those of an earlier showing.
            lbl_Message.Text = tb_AddPhotographer.Text = tb_FileTypeAdd.Text = "";
            lb_Photographers.Items.Clear();
            lb_FileTypes.Items.Clear();
            if (b_ProjectLoaded)
            {
                tb_BaseDirectory.Text = str_BaseDirectory;
                tb_CopyFrom.Text = str_CopyFromDirectory;
                tb_BackupTo.Text = str_BackupDirectory;
                tb_ProductImageWidth.Text = str_ProductImageWidth;
                tb_ProductImageHeight.Text = str_ProductImageHeight;
                chk_ProductImageRotate.Checked = b_ProductImageRotate;
                tb_ThumbImageWidth.Text = str_ThumbImageWidth;
                tb_ThumbImageHeight.Text = str_ThumbImageHeight;
                chk_ThumbRotateImage.Checked = b_ThumbRotateImage;
                chk_InstantPreview.Checked = b_InstantPreview;
                tb_InstantPreviewInterval.Text = str_InstantPreviewInterval;
                chk_MakeBackup.Checked = b_MakeBackup;
                chk_DeleteAfterCopy.Checked = b_DeleteAfterCopy;
                chk_IsMemoryCard.Checked = b_IsMemoryCard;
                // The fields hold '|'-joined lists; RemoveEmptyEntries turns "" into no items and
                // "a||b" into a and b.
                lb_Photographers.Items.AddRange(str_Photographers.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                lb_FileTypes.Items.AddRange(str_FileTypes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                dtp_ReferenceDateTime.Value = dt_ReferenceDateTime;
                c_CustomText.tb_CustomerInstruction.Text = str_ClientViewInstruction;
                c_CustomText.tb_PurchaseInstruction.Text = str_ClientViewPurchaseInstruction;
                // Clamps the stored quality into the control's range, because setting
                // NumericUpDown.Value outside Minimum..Maximum throws.
                nud_JpegQuality.Value = Math.Max(nud_JpegQuality.Minimum, Math.Min(nud_JpegQuality.Maximum, i_JpegQuality));
                chk_TaxUsStyle.Checked = b_TaxUsStyle;
                tb_ClientViewPassword.Text = str_ClientViewPassword;
                chk_ClientViewSearch.Checked = b_ClientViewSearch;
            }
            else
            {
                // A new project: one photographer and the usual photo file types.
                tb_BaseDirectory.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZALVATIA", "Project");
                tb_CopyFrom.Text = "";
                tb_BackupTo.Text = "";
                tb_ProductImageWidth.Text = "1024";
                tb_ProductImageHeight.Text = "768";
                chk_ProductImageRotate.Checked = true;
                tb_ThumbImageWidth.Text = "160";
                tb_ThumbImageHeight.Text = "160";
                chk_ThumbRotateImage.Checked = true;
                chk_InstantPreview.Checked = false;
                tb_InstantPreviewInterval.Text = "60";
                chk_MakeBackup.Checked = false;
                chk_DeleteAfterCopy.Checked = false;
                chk_IsMemoryCard.Checked = false;
                // A new project starts with the Windows user name as its one photographer.
                lb_Photographers.Items.Add(Environment.UserName);
                lb_FileTypes.Items.AddRange(new object[] { "*.jpg", "*.jpeg", "*.tif", "*.tiff" });
                dtp_ReferenceDateTime.Value = DateTime.Today;
                nud_JpegQuality.Value = 85;
                chk_TaxUsStyle.Checked = false;
                tb_ClientViewPassword.Text = "";
                chk_ClientViewSearch.Checked = true;
            }
            // The backup folder can be edited only while backups are switched on; the
            // CheckedChanged handler keeps this in step afterwards.
            tb_BackupTo.Enabled = btn_BrowseBackupTo.Enabled = chk_MakeBackup.Checked;
        }

        private void btn_AddPhotographer_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only names are ignored; the name is stored trimmed, and
            // duplicates are not checked.
            if (tb_AddPhotographer.Text.Trim().Length > 0)
            {
                lb_Photographers.Items.Add(tb_AddPhotographer.Text.Trim());
                tb_AddPhotographer.Text = "";
            }
        }

        private void btn_RemovePhotographer_Click(object sender, EventArgs e)
        {
            if (lb_Photographers.SelectedIndex >= 0) lb_Photographers.Items.RemoveAt(lb_Photographers.SelectedIndex);
        }

        /// <summary>A file type is a search pattern like *.jpg; anything else is refused with a note.</summary>
        private void btn_FileTypeAdd_Click(object sender, EventArgs e)
        {
            // Trimmed and lowercased before the check, so " *.JPG " is stored as *.jpg. Something
            // like *.tar.gz or *.* fails the pattern, which allows a single extension of letters
            // and digits. A type already in the list is not added twice.
            string str_FileType = tb_FileTypeAdd.Text.Trim().ToLower();
            if (Regex.IsMatch(str_FileType, @"^\*\.[a-z0-9]+$"))
            {
                if (!lb_FileTypes.Items.Contains(str_FileType)) lb_FileTypes.Items.Add(str_FileType);
                tb_FileTypeAdd.Text = "";
                lbl_Message.Text = "";
            }
            else
            {
                lbl_Message.Text = "A file type is written like *.jpg";
            }
        }

        private void btn_FileTypeRemove_Click(object sender, EventArgs e)
        {
            if (lb_FileTypes.SelectedIndex >= 0) lb_FileTypes.Items.RemoveAt(lb_FileTypes.SelectedIndex);
        }

        private void chk_MakeBackup_CheckedChanged(object sender, EventArgs e)
        {
            tb_BackupTo.Enabled = btn_BrowseBackupTo.Enabled = chk_MakeBackup.Checked;
        }

        private void BrowseFolder(TextBox tb_Folder)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Opens the browser at the folder typed in the box; only OK writes the chosen path
            // back.
            fbd.SelectedPath = tb_Folder.Text;
            if (fbd.ShowDialog() == DialogResult.OK) tb_Folder.Text = fbd.SelectedPath;
        }

        private void btn_BrowseBaseDirectory_Click(object sender, EventArgs e)
        {
            BrowseFolder(tb_BaseDirectory);
        }

        private void btn_BrowseCopyFrom_Click(object sender, EventArgs e)
        {
            BrowseFolder(tb_CopyFrom);
        }

        private void btn_BrowseBackupTo_Click(object sender, EventArgs e)
        {
            BrowseFolder(tb_BackupTo);
        }

        private void btn_CustomText_Click(object sender, EventArgs e)
        {
            // Edits the texts in the CustomText made by FillControls; btn_Ok_Click reads them from
            // there.
            c_CustomText.ShowDialog();
        }

        /// <summary>
        /// Checks the entries, takes them as the project's settings, makes the project under the base
        /// folder and writes its file. A wrong entry is named below the dialog, which stays open.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            int i_Number;
            string str_Error = null;
            // Checks run in order and only the first failure is shown. The base folder need only
            // be an absolute path, because CreateProject creates it. i_Number is reused by each
            // parse, and only its value from the latest parse is tested.
            if (!Path.IsPathRooted(tb_BaseDirectory.Text.Trim())) str_Error = "Choose the folder of the project.";
            else if (!int.TryParse(tb_ProductImageWidth.Text, out i_Number) || i_Number <= 0 || !int.TryParse(tb_ProductImageHeight.Text, out i_Number) || i_Number <= 0) str_Error = "The preview size must be two numbers above 0.";
            else if (!int.TryParse(tb_ThumbImageWidth.Text, out i_Number) || i_Number <= 0 || !int.TryParse(tb_ThumbImageHeight.Text, out i_Number) || i_Number <= 0) str_Error = "The thumbnail size must be two numbers above 0.";
            else if (!int.TryParse(tb_InstantPreviewInterval.Text, out i_Number) || i_Number <= 0) str_Error = "The instant preview interval must be a number of minutes above 0.";
            else if (lb_FileTypes.Items.Count == 0) str_Error = "Add at least one file type.";
            if (str_Error != null)
            {
                lbl_Message.Text = str_Error;
                return;
            }

            // Held while the fields change and the project is written, so OpenProject and
            // ValidateAndSetSettings on other threads never see a half-updated set of values.
            lock (this)
            {
                str_BaseDirectory = tb_BaseDirectory.Text.Trim();
                str_CopyFromDirectory = tb_CopyFrom.Text.Trim();
                str_BackupDirectory = tb_BackupTo.Text.Trim();
                str_ProductImageWidth = tb_ProductImageWidth.Text.Trim();
                str_ProductImageHeight = tb_ProductImageHeight.Text.Trim();
                b_ProductImageRotate = chk_ProductImageRotate.Checked;
                str_ThumbImageWidth = tb_ThumbImageWidth.Text.Trim();
                str_ThumbImageHeight = tb_ThumbImageHeight.Text.Trim();
                b_ThumbRotateImage = chk_ThumbRotateImage.Checked;
                b_InstantPreview = chk_InstantPreview.Checked;
                str_InstantPreviewInterval = tb_InstantPreviewInterval.Text.Trim();
                b_MakeBackup = chk_MakeBackup.Checked;
                b_DeleteAfterCopy = chk_DeleteAfterCopy.Checked;
                b_IsMemoryCard = chk_IsMemoryCard.Checked;
                // Stored '|'-joined; a photographer name that itself contains '|' comes back as
                // two names when the dialog is filled again.
                str_Photographers = String.Join("|", ListItems(lb_Photographers));
                str_FileTypes = String.Join("|", ListItems(lb_FileTypes));
                dt_ReferenceDateTime = dtp_ReferenceDateTime.Value;
                str_ClientViewInstruction = c_CustomText.tb_CustomerInstruction.Text;
                str_ClientViewPurchaseInstruction = c_CustomText.tb_PurchaseInstruction.Text;
                i_JpegQuality = (int)nud_JpegQuality.Value;
                b_TaxUsStyle = chk_TaxUsStyle.Checked;
                str_ClientViewPassword = tb_ClientViewPassword.Text;
                b_ClientViewSearch = chk_ClientViewSearch.Checked;
                try
                {
                    // The fields already hold the new entries at this point, so they stay changed
                    // even when creating the project fails and the dialog stays open with the
                    // error.
                    CreateProject();
                }
                catch (Exception ex)
                {
                    lbl_Message.Text = ex.Message;
                    return;
                }
            }
            // Setting DialogResult closes a modal dialog; Done tells the caller that the project
            // was created.
            b_Done = true;
            this.DialogResult = DialogResult.OK;
        }

        private static string[] ListItems(ListBox lb)
        {
            string[] astr_Items = new string[lb.Items.Count];
            // The lists only ever receive strings, so they copy into a string array.
            lb.Items.CopyTo(astr_Items, 0);
            return astr_Items;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>The same dialog is shown again for the next edit, so closing only hides it.</summary>
        private void CommonSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close that is not OK clears Done, including a cancel after an earlier successful
            // OK.
            if (this.DialogResult != DialogResult.OK) b_Done = false;
            // Hiding a form that is not modal keeps its fields and controls for the next showing
            // instead of disposing it; a modal dialog is hidden by the framework itself.
            if (e.CloseReason == CloseReason.UserClosing && !this.Modal)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
        #endregion

        #region "Properties"
        public string CurrentProjectFile { get { return str_CurrentProjectFile; } }
        public bool Done { get { return b_Done; } }

        /// <summary>
        /// These and the folder, file and size properties are null or 0 until
        /// ValidateAndSetSettings has reached the point that sets them. They are read without the
        /// lock.
        /// </summary>
        public string ImagesConnectionstring { get { return str_ImagesConnectionstring; } }
        public string OrdersConnectionstring { get { return str_OrdersConnectionstring; } }
        public string TeamAdminConnectionString { get { return str_TeamAdminConnectionString; } }
        public string CartConnectionString { get { return str_CartConnectionString; } }
        public string CreditCardConnectionString { get { return str_CreditCardConnectionString; } }

        public string BaseDirectory { get { return str_BaseDirectory; } }
        public string OriginalSizeImageDirectory { get { return str_OriginalSizeImageDirectory; } }
        public string PreviewDirectory { get { return str_PreviewDirectory; } }
        public string ThumbnailDirectory { get { return str_ThumbnailDirectory; } }
        public string PrintPrepareDirectory { get { return str_PrintPrepareDirectory; } }
        public string ExportDirectory { get { return str_ExportDirectory; } }
        public string ResourceDirectory { get { return str_ResourceDirectory; } }
        public string ReceiptTemplateDirectory { get { return str_ReceiptTemplateDirectory; } }
        public string SaveShoppingCartDirectory { get { return str_SaveShoppingCartDirectory; } }

        /// <summary>File name only: clients keep the plugin list in their own Documents\ZALVATIA\Plugin.</summary>
        public string PluginManageFile { get { return "Plugins.xml"; } }
        public string ProductXmlFile { get { return str_ProductXmlFile; } }
        public string CategoryRangeFile { get { return str_CategoryRangeFile; } }
        public string ExportItemFile { get { return str_ExportItemFile; } }

        public int PictureMaxWidth { get { return i_PictureMaxWidth; } }
        public int PictureMaxHeight { get { return i_PictureMaxHeight; } }
        public int ThumbMaxWidth { get { return i_ThumbMaxWidth; } }
        public int ThumbMaxHeight { get { return i_ThumbMaxHeight; } }
        /// <summary>
        /// Returned as decimal through the implicit int conversion, matching the NumericUpDown it
        /// came from.
        /// </summary>
        public decimal JpegQuality { get { return i_JpegQuality; } }
        public int InstantPreviewInterval { get { return i_InstantPreviewInterval; } }
        /// <summary>
        /// Holds today's date until a project is opened or OK sets it, since the field starts as
        /// DateTime.Today.
        /// </summary>
        public DateTime ReferenceDateTime { get { return dt_ReferenceDateTime; } }
        /// <summary>'|'-separated search patterns, e.g. *.jpg|*.tif.</summary>
        public string FileTypes { get { return str_FileTypes; } }

        public string ClientViewInstruction { get { return str_ClientViewInstruction; } }
        public string ClientViewPurchaseInstruction { get { return str_ClientViewPurchaseInstruction; } }
        public string ClientViewPassword { get { return str_ClientViewPassword; } }
        public bool ClientViewSearch { get { return b_ClientViewSearch; } }
        #endregion
    }
}
