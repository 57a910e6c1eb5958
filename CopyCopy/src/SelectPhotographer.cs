using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SoldaRa;
using DataBaseClient;

namespace CopyCopy
{
    public partial class SelectPhotographer : Form
    {
        #region vars

        private CategoryRanges c_CategoryRanges; // The category ranges set by editing them via the "edit categories" button at btn_EditCategories_Click
        private DataBaseClient.DataBaseClient c_DbClient; // The database client context
        private bool b_Cancelled; // Did the user cancel this operation

        #endregion

        #region constructor

        /// <summary>
        /// The constructor
        /// Sets the CategoryRanges for this instance of SelectPhotograpger
        /// Sets the Database client context
        /// </summary>
        /// <param name="CatRanges">The category ranges setting</param>
        /// <param name="DbClient">The database client</param>
        public SelectPhotographer(CategoryRanges CatRanges, DataBaseClient.DataBaseClient DbClient)
        {
            // These are stored before the form loads because the Load and Shown handlers read both
            // of them.
            c_CategoryRanges = CatRanges;
            c_DbClient = DbClient;
            InitializeComponent();
            // A starting state only; the Load handler replaces it with the saved copy mode.
            rb_CategoryNormal.Checked = true;
            rb_CategoryAllInOne.Checked = false;
            rb_CategoryByTime.Checked = false;
        }

        #endregion

        /// <summary>
        /// Set the file rename controls on or off
        /// </summary>
        private void SetFileRenameEnable()
        {
            // Called from Load and on each checkbox change, so the prefix and start number can
            // only be edited while renaming is on.
            if (chk_RenameFiles.Checked)
            {
                tb_FilePrefix.Enabled = true;
                nud_FileSeqNumber.Enabled = true;
            }
            else
            {
                tb_FilePrefix.Enabled = false;
                nud_FileSeqNumber.Enabled = false;
            }
        }
        
        #region events

        #region done-n-cancel

        /// <summary>
        /// When the done button is pressed
        /// Set the selected photographer selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Done_Click(object sender, EventArgs e)
        {
            // Every exception caught here is reported as a missing photographer. The expected one
            // is SelectedItem being null when the list is empty or nothing is selected, which
            // makes ToString throw before any setting is saved.
            try
            {
                if (rb_CategoryAllInOne.Checked)
                {
                    // All-in-one mode needs a row, because AllInOneCategory reads
                    // SelectedItem.Row. The return keeps the dialog open and saves nothing.
                    if (cb_CategoryAllInOne.SelectedItem == null)
                    {
                        SoldaRa.TMessageBox ed = new SoldaRa.TMessageBox();
                        ed.Show("No category selected, please select or create a category first", "Error in categories",
                            MessageBoxButtons.OK, SoldaRa.TMessageBox.MessageIcon.Information);
                        return;
                    }
                }
                // Make the selection
                String Selection = lb_Photographers.SelectedItem.ToString();
                // Update all the settings
                Properties.Settings.Default.CopyFromPath = tb_CopyFrom.Text;
                Properties.Settings.Default.IsMemoryCard = chk_IsMemoryCard.Checked;
                Properties.Settings.Default.DeleteAfterCopy = chk_DeleteAfterCopy.Checked;
                Properties.Settings.Default.ScanForNewFiles = chk_ScanForNewFiles.Checked;
                Properties.Settings.Default.BackupPath = tb_Backup.Text;
                Properties.Settings.Default.MakeBackup = chk_Backup.Checked;
                Properties.Settings.Default.RenameCopiedFiles = chk_RenameFiles.Checked;
                Properties.Settings.Default.FilePrefix = tb_FilePrefix.Text;
                // The control's maximum is 999999, so the value always fits in a long. Load casts
                // it back to decimal.
                Properties.Settings.Default.FileStartSeqNumber = (long)nud_FileSeqNumber.Value;

                // Set the copy mode
                if (rb_CategoryNormal.Checked)
                {
                    // These strings must match the ones Load compares against. Any other stored
                    // value is read back as Normal.
                    Properties.Settings.Default.CopyMode = "Normal";
                }
                else if (rb_CategoryAllInOne.Checked)
                {
                    Properties.Settings.Default.CopyMode = "AllInOne";
                }
                else if (rb_CategoryByTime.Checked)
                {
                    Properties.Settings.Default.CopyMode = "ByTime";
                }
                else
                {
                    // The default is "normal"
                    Properties.Settings.Default.CopyMode = "Normal";
                }
                // Settings are only persisted here, so Cancel leaves the stored values as they
                // were.
                Properties.Settings.Default.Save();

                // Save our work and close up shop
                Cancelled = false;
                // Cancelled is set before closing so the caller sees false once the dialog
                // returns.
                Close();
            }
            catch (Exception Ex)
            {
                String NotUsed = Ex.Message;
                SoldaRa.TMessageBox rb = new SoldaRa.TMessageBox();
                rb.Show("You must select a photographer", "Error selecting photographer",
                    MessageBoxButtons.OK, SoldaRa.TMessageBox.MessageIcon.Information);
            }
        }

        /// <summary>
        /// When form is shown
        /// Clear and fill the select list
        /// Select the first item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectPhotographer_Shown(object sender, EventArgs e)
        {
            // The list is cleared first so it is rebuilt from the TMUserName column each time the
            // form is shown.
            lb_Photographers.Items.Clear();
            for (int n = 0; n < c_DbClient.TeamMembers.Rows.Count; n++)
            {
                lb_Photographers.Items.Add(c_DbClient.TeamMembers.Rows[n]["TMUserName"].ToString());
            }
            if (lb_Photographers.Items.Count > 0)
            {
                // The first photographer is preselected so Done works at once. With no rows
                // nothing is selected, and Done shows the error instead.
                lb_Photographers.SetSelected(0, true);
            }
        }

        /// <summary>
        /// When the form is loaded
        /// Set up the copy from direcory
        /// if the copy from directory has not been set up 
        /// in the settings, set it up to default
        /// to the current user's documents directory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectPhotographer_Load(object sender, EventArgs e)
        {
            // Bind the data to the all-in-one combo
            // Visible column will be Description
            // Sort order is by the sort order displayed
            // The value will be the row.  This will be used
            // to create the new category
            // At the Done method, the combo box is checked for null
            // or if things are screwed up.  If it is null, the data
            // can't be passed back, so a message box is shown instead
            DataView dv = new DataView(c_CategoryRanges.CategoryRangeTable);
            dv.Sort = "SortOrder";
            cb_CategoryAllInOne.DataSource = dv;
            // The table must have a Description column. Otherwise the indexer returns null and
            // reading ColumnName throws.
            cb_CategoryAllInOne.DisplayMember = c_CategoryRanges.CategoryRangeTable.Columns["Description"].ColumnName;

            // Restore the last copy from path or set it to the default
            if (Properties.Settings.Default.CopyFromPath == String.Empty)
            {
                // An empty saved path falls back to the user's Documents folder.
                fbd_CopyFrom.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            else
            {
                fbd_CopyFrom.SelectedPath = Properties.Settings.Default.CopyFromPath;
            }
            // Now set the edit box to the correct path
            tb_CopyFrom.Text = fbd_CopyFrom.SelectedPath;
            chk_IsMemoryCard.Checked = Properties.Settings.Default.IsMemoryCard;
            chk_DeleteAfterCopy.Checked = Properties.Settings.Default.DeleteAfterCopy;
            chk_ScanForNewFiles.Checked = Properties.Settings.Default.ScanForNewFiles;
            chk_RenameFiles.Checked = Properties.Settings.Default.RenameCopiedFiles;
            // Setting Checked to the value it already holds raises no CheckedChanged, so the
            // enabled state is applied here directly.
            SetFileRenameEnable();
            tb_FilePrefix.Text = Properties.Settings.Default.FilePrefix;
            // A stored value above 999999 or below zero would make this setter throw
            // ArgumentOutOfRangeException.
            nud_FileSeqNumber.Value = (decimal)Properties.Settings.Default.FileStartSeqNumber;

            // Restore the last backup path or set it to the default
            if (Properties.Settings.Default.BackupPath == String.Empty)
            {
                fbd_Backup.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            else
            {
                fbd_Backup.SelectedPath = Properties.Settings.Default.BackupPath;
            }
            // Now set the edit box to the correct path
            tb_Backup.Text = fbd_Backup.SelectedPath;

            chk_Backup.Checked = Properties.Settings.Default.MakeBackup;
            // Synced by hand for the same reason as the rename controls: an unchanged Checked
            // raises no event.
            tb_Backup.Enabled = chk_Backup.Checked;
            btn_BrowseBackupPath.Enabled = chk_Backup.Checked;

            // Restore the copy mode
            if (Properties.Settings.Default.CopyMode == "Normal")
            {
                // Must match the strings written in btn_Done_Click.
                rb_CategoryNormal.Checked = true;
            }
            else if (Properties.Settings.Default.CopyMode == "AllInOne")
            {
                rb_CategoryAllInOne.Checked = true;
            }
            else if (Properties.Settings.Default.CopyMode == "ByTime")
            {
                rb_CategoryByTime.Checked = true;
            }
            else
            {
                // By default, normal mode
                rb_CategoryNormal.Checked = true;
            }

        }

        /// <summary>
        /// When the cancel button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved on this path.
            Cancelled = true;
            Close();
        }
        #endregion

        private void btn_EditCategories_Click(object sender, EventArgs e)
        {
            // Blocks until the category editor closes.
            c_CategoryRanges.ShowDialog();
            DataView dv = new DataView(c_CategoryRanges.CategoryRangeTable);
            dv.Sort = "SortOrder";
            cb_CategoryAllInOne.DataSource = dv;
        }
        #region upload-mode

        /// <summary>
        /// Return the upload (copy) mode
        /// </summary>
        public COPYMODE GetCopyMode
        {
            get
            {
                if (rb_CategoryNormal.Checked)
                {
                    return COPYMODE.NORMAL;
                }
                else if (rb_CategoryAllInOne.Checked)
                {
                    return COPYMODE.ALL21CATEGORY;
                }
                else if (rb_CategoryByTime.Checked)
                {
                    return COPYMODE.BYTIME;
                }
                // Returned only when none of the three buttons is checked.
                return COPYMODE.UNDEFINED;
            }
        }

        /// <summary>
        /// Return the all-in-one category selected
        /// </summary>
        public DataRow AllInOneCategory
        {
            get
            {
                // Needs the combo's items to be DataRowView, as they are with the DataView bound
                // in Load. With nothing selected, mr is null and reading Row throws.
                DataRowView mr = (DataRowView)cb_CategoryAllInOne.SelectedItem;
                return mr.Row;
            }
        }

        #endregion
        #region properties

        /// <summary>
        /// Set to true by Cancel and to false by Done, so the caller can tell the two apart.
        /// </summary>
        public bool Cancelled
        {
            get { return b_Cancelled; }
            set { b_Cancelled = value; }
        }

        #endregion
        #endregion
        /// <summary>
        /// Launch a folder browser to choose a copy-from path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BrowseCopyFrom_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored. When the user cancels, SelectedPath keeps its earlier
            // value, and that value overwrites any path typed into the box.
            fbd_CopyFrom.ShowDialog();
            tb_CopyFrom.Text = fbd_CopyFrom.SelectedPath;
        }
        #region backup
        /// <summary>
        /// When the make-a-backup checkbox is clicked, enable
        /// or disable related gui components
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_Backup_CheckedChanged(object sender, EventArgs e)
        {
            tb_Backup.Enabled = chk_Backup.Checked;
            btn_BrowseBackupPath.Enabled = chk_Backup.Checked;
        }

        private void btn_BrowseBackupPath_Click(object sender, EventArgs e)
        {
            fbd_Backup.ShowDialog();
            tb_Backup.Text = fbd_Backup.SelectedPath;
        }
        #endregion
        #region properties
        /// <summary>
        /// Returns the text box contents, which may have been typed by hand rather than picked with
        /// the browser.
        /// </summary>
        public String CopyFromPath
        {
            get { return tb_CopyFrom.Text; }
        }

        public bool IsMemoryCard
        {
            get { return chk_IsMemoryCard.Checked; }
        }

        public bool DeleteAfterCopy
        {
            get { return chk_DeleteAfterCopy.Checked; }
        }

        public bool MakeBackup
        {
            get { return chk_Backup.Checked; }
        }

        public String BackupPath
        {
            // Returns the path even when backup is switched off.
            get { return tb_Backup.Text; }
        }
        #endregion
        /// <summary>
        /// Set file rename options as set in the GUI
        /// when the checkbox is checked or unchecked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_RenameFiles_CheckedChanged(object sender, EventArgs e)
        {
            SetFileRenameEnable();
        }
    }
}
