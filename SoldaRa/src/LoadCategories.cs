/*
 * Replaces the categories held by the given database client with categories read from an XML file
 * the user picks. Load reads the file into a DataTable first and stops with a message if that
 * fails, so nothing is deleted for an unreadable file. Otherwise it deletes every existing
 * category, runs each loaded row through ValidateFields and adds only the rows that pass. The
 * validators share the form's message fields: each writes its field on failure, and Load joins
 * them into one message per rejected row. Overlap checks compare against whatever the client's
 * Categories table holds when each row is reached.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace SoldaRa
{
    public class LoadCategories : System.Windows.Forms.Form
    {
        #region WindowsDesigner
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Load;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.TextBox tb_LoadFile;
        private System.Windows.Forms.OpenFileDialog ofd_Categories;

        #endregion
        /// <summary>
        /// Supplies the Categories table read during validation and performs every delete and add;
        /// it is set once in the constructor.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;
        /// <summary>
        /// Failure texts written by the validators and shown together when a row is rejected. Each
        /// starts empty and is assigned only when its check fails.
        /// </summary>
        private string str_RangeStartValidationTxt = "";
        private string str_RangeStopValidationTxt = "";
        private string str_CategoryIDValidationTxt = "";
        private string str_DescriptionValidationTxt = "";

        #region Windows Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadCategories));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Load = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.tb_LoadFile = new System.Windows.Forms.TextBox();
            this.ofd_Categories = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 83);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(155, 40);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Load.Location = new System.Drawing.Point(175, 83);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(155, 40);
            this.btn_Load.TabIndex = 8;
            this.btn_Load.Text = "Load";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Browse);
            this.groupBox1.Controls.Add(this.tb_LoadFile);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 65);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Load from XML:";
            // 
            // btn_Browse
            // 
            this.btn_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Browse.Location = new System.Drawing.Point(250, 30);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(60, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // tb_LoadFile
            // 
            this.tb_LoadFile.Location = new System.Drawing.Point(6, 30);
            this.tb_LoadFile.Name = "tb_LoadFile";
            this.tb_LoadFile.Size = new System.Drawing.Size(238, 20);
            this.tb_LoadFile.TabIndex = 1;
            // 
            // LoadCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.ClientSize = new System.Drawing.Size(346, 136);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "LoadCategories";
            this.Text = "Load Categories";
            this.Load += new System.EventHandler(this.LoadCategories_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor&Destructor
        public LoadCategories(DataBaseClient.DataBaseClient DbClient)
        {
            // The client must be non-null, because Load dereferences it without a check.
            c_DbClient = DbClient;
            InitializeComponent();
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Cancle button event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// LoadCatagories form load
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void LoadCategories_Load(object sender, System.EventArgs e)
        {
		
        }
        /// <summary>
        /// Browse for xml load file
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void btn_Browse_Click(object sender, System.EventArgs e)
        {
            // The dialog result is ignored, so after a cancel the box gets the dialog's current
            // FileName, which is empty until a file has been chosen once.
            ofd_Categories.ShowDialog();
            tb_LoadFile.Text = ofd_Categories.FileName;
        }
        /// <summary>
        /// load file and validate before loding into DB
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void btn_Load_Click(object sender, System.EventArgs e)
        {
            DataTable dt_Load = new DataTable();

            //load file
            try
            {
                // Any exception here, including one for an empty or unreadable path, ends the
                // handler before existing categories are touched, because the deletes come
                // afterwards.
                dt_Load.ReadXml(tb_LoadFile.Text);
            }
            catch
            {
                TMessageBox TmNew = new TMessageBox();
                TmNew.Show("Error reading xml file", "Error loading categories", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }
            //delete existing categories
            foreach (System.Data.DataRow dr in c_DbClient.Categories.Rows)
            {
                // Every existing category is removed before any loaded row is validated, so a file
                // whose rows all fail leaves the client with no categories.
                c_DbClient.DeleteCategory((int)dr["CategoryID"]);
            }
            //validate and add category
            foreach (System.Data.DataRow dr in dt_Load.Rows)
            {
                // A rejected row is skipped with a message and the loop carries on, so a file can
                // load partly.
                if (ValidateFields(dr, c_DbClient.Categories))
                {
                    c_DbClient.AddCategory(dr);
                }
                else
                {
                    TMessageBox TmNew = new TMessageBox();
                    // The texts are joined in the fixed order start, stop, description, ID, with
                    // CRLF between them. A check that did not fail adds its current text, which is
                    // empty if that check has never failed.
                    TmNew.Show(str_RangeStartValidationTxt + "\r\n" + str_RangeStopValidationTxt + "\r\n" + str_DescriptionValidationTxt + "\r\n" + str_CategoryIDValidationTxt,
                        "Error loading categories", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                }
            }
            // The form closes after the loop whether or not any row was rejected.
            this.Close();
        }
        /// <summary>
        /// Validate that given category row will not damage the DB
        /// </summary>
        /// <param name="dr_Category">new datarow</param>
        /// <param name="dt_Categories">existing datatable</param>
        /// <returns>validation result</returns>
        private bool ValidateFields(System.Data.DataRow dr_Category, System.Data.DataTable dt_Categories)
        {
            // The non-short-circuit & runs every validator even after one fails. Each failing
            // check therefore writes its text, and the message lists all the problems in the row.
            bool b_ReturnValue = ValidateRangeStart(dr_Category, dt_Categories);
            b_ReturnValue &= ValidateRangeStop(dr_Category, dt_Categories);
            b_ReturnValue &= ValidateCategoryID(dr_Category, dt_Categories);
            // A missing Description (DBNull) reads as an empty string.
            b_ReturnValue &= ValidateDescription(dr_Category["Description"].ToString());

            return b_ReturnValue;
        }
        /// <summary>
        /// Make sure rangstart is smaller than rangestop (& not same values)
        /// </summary>
        /// <param name="dr_Category">new datarow</param>
        /// <param name="dt_Category">existing datatable</param>
        /// <returns>validation result</returns>
        private bool ValidateRangeStart(System.Data.DataRow dr_Category, System.Data.DataTable dt_Category)
        {
            // Both columns must be present. An empty or missing value is refused as null, and a
            // given one must be convertible to long. Only a strictly larger start is rejected, so
            // a single-number range such as 500–500 passes.
            bool b_StartGiven = dr_Category["RangeStart"].ToString() != String.Empty;
            bool b_StopGiven = dr_Category["RangeStop"].ToString() != String.Empty;
            // A missing value becomes 0 only to keep the variable assigned. The checks below never
            // compare a 0 that stands for a missing value.
            long l_RangeStart = b_StartGiven ? Convert.ToInt64(dr_Category["RangeStart"]) : 0;
            long l_RangeStop = b_StopGiven ? Convert.ToInt64(dr_Category["RangeStop"]) : 0;
            bool b_ReturnValue = true;

            //rangestart = null
            if (!b_StartGiven)
            {
                b_ReturnValue = false;
                str_RangeStartValidationTxt = "RangeStart can't be null";
            }
            //rangestart bigger than ragestop
            if (b_ReturnValue && b_StopGiven && (l_RangeStart > l_RangeStop))
            {
                b_ReturnValue = false;
                str_RangeStartValidationTxt = "RangeStart must be smaller then RangeStop";
            }
            //rangestart overlap
            if (b_ReturnValue)
            {
                // The start fails if it lies inside any existing range, with both ends included.
                // Against 100–199, starts of 100, 150 and 199 fail and 200 passes. Convert.ToInt64
                // throws on DBNull, so every stored category needs both bounds.
                for (int i = 0; i < dt_Category.Rows.Count; i++)
                {
                    long l_DbRangeStart = Convert.ToInt64(dt_Category.Rows[i]["RangeStart"]);
                    long l_DbRangeStop = Convert.ToInt64(dt_Category.Rows[i]["RangeStop"]);
                    if ((l_RangeStart >= l_DbRangeStart) && (l_RangeStart <= l_DbRangeStop))
                    {
                        b_ReturnValue = false;
                        str_RangeStartValidationTxt = "RangeStart can not overlap another Range's range";
                    }
                }
            }
            return b_ReturnValue;
        }
        /// <summary>
        /// Make sure rangestop is larger than rangestart
        /// </summary>
        /// <param name="dr_Category">new datarow</param>
        /// <param name="dt_Category">existing datatable</param>
        /// <returns>validation result</returns>
        private bool ValidateRangeStop(System.Data.DataRow dr_Category, System.Data.DataTable dt_Category)
        {
            // Parses the same two values as ValidateRangeStart, so both checks see identical
            // numbers for a row.
            bool b_StartGiven = dr_Category["RangeStart"].ToString() != String.Empty;
            bool b_StopGiven = dr_Category["RangeStop"].ToString() != String.Empty;
            long l_RangeStart = b_StartGiven ? Convert.ToInt64(dr_Category["RangeStart"]) : 0;
            long l_RangeStop = b_StopGiven ? Convert.ToInt64(dr_Category["RangeStop"]) : 0;
            bool b_ReturnValue = true;
            //rangestop = null
            if (!b_StopGiven)
            {
                b_ReturnValue = false;
                str_RangeStopValidationTxt = "RangeStop can't be null";
            }
            //rangestop smaller than rangestart
            if (b_ReturnValue && b_StartGiven && (l_RangeStop < l_RangeStart))
            {
                b_ReturnValue = false;
                str_RangeStopValidationTxt = "RangeStop must be larger then RangeStart";
            }
            //rangestop overlap
            if (b_ReturnValue)
            {
                // Skipped when the stop is missing or out of order, so a row never gets an overlap
                // text on top of either of those.
                for (int i = 0; i < dt_Category.Rows.Count; i++)
                {
                    long l_DbRangeStart = Convert.ToInt64(dt_Category.Rows[i]["RangeStart"]);
                    long l_DbRangeStop = Convert.ToInt64(dt_Category.Rows[i]["RangeStop"]);
                    // Bounds are inclusive, as in the start check. Against 100–199, a stop of 100
                    // is rejected and 99 is accepted. A range around it, such as 50–250, is
                    // rejected too.
                    if (((l_RangeStop >= l_DbRangeStart) && (l_RangeStop <= l_DbRangeStop)) ||
                        (b_StartGiven && (l_RangeStart <= l_DbRangeStart) && (l_RangeStop >= l_DbRangeStop)))
                    {
                        b_ReturnValue = false;
                        str_RangeStopValidationTxt = "RangeStop can not overlap another Range's range";
                    }
                }
            }
            return b_ReturnValue;
        }
        /// <summary>
        /// validate CategoryID (always accepted)
        /// </summary>
        /// <param name="dr_Category">new datarow</param>
        /// <param name="dt_Category">existing datatable</param>
        /// <returns>validation result</returns>
        private bool ValidateCategoryID(System.Data.DataRow dr_Category, System.Data.DataTable dt_Category)
        {
            bool b_ReturnValue = true;

            return b_ReturnValue;
        }
        /// <summary>
        /// Make sure Description isn't empty
        /// </summary>
        /// <param name="Description">category description</param>
        /// <returns>validation result</returns>
        private bool ValidateDescription(string Description)
        {
            bool b_ReturnValue = true;
            //description empty
            if (Description == String.Empty)
            {
                b_ReturnValue = false;
                str_DescriptionValidationTxt = "Description can not be empty";
            }
            return b_ReturnValue;
        }
        #endregion
    }
}//namespace
