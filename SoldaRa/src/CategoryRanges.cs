/*
 * Edits a table of numeric category ranges, each with a description, start, stop and sort order,
 * held in the Categories DataTable of the database client passed to the constructor. The grid is
 * bound to that table. Add and Update read three text boxes and run the Validate methods, which
 * leave failure text in shared fields; on success they write through the client, rebind and
 * re-sort by SortOrder. Selecting a row copies its values into the text boxes, and the move and
 * delete buttons also go through the client and then restore the selection. The public
 * KeywordWithinRanges and GetAdvImportDescription query the same table with DataTable.Select to
 * test or describe lists of numbers separated by ';'.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using ValidationControls;
using DataBaseClient;

namespace SoldaRa
{
    public partial class CategoryRanges : Form
    {
        /// <summary>
        /// Supplies isNumeric, which is called with a NumberStyles value that sets how strict the
        /// number check is.
        /// </summary>
        ValidationMethods c_ValidationMethods = new ValidationMethods();
        /// <summary>
        /// Each of these holds the last failure message written by the matching Validate method.
        /// Callers read them after validating to build the error dialog, and btn_Add_Click clears
        /// all four before it validates.
        /// </summary>
        private string str_RangeStartValidationTxt = "";
        private string str_RangeStopValidationTxt = "";
        private string str_CategoryIDValidationTxt = "";
        private string str_DescriptionValidationTxt = "";

        /// <summary>
        /// Owns the Categories table. The form binds to it and reads it, and it changes data only
        /// through the client's Add, Update, Delete and Move methods.
        /// </summary>
        DataBaseClient.DataBaseClient c_DbClient;

        public CategoryRanges(DataBaseClient.DataBaseClient DbClient)
        {
            // The client must be set before InitDataGridView runs, because that method binds the
            // grid to c_DbClient.Categories.
            this.c_DbClient = DbClient;
            InitializeComponent();

            // Binding happens here and again in CategoryRanges_Load.
            InitDataGridView();
        }

        private void InitDataGridView()
        {
            // With auto-generation off, only the designer's columns appear. Each DataPropertyName
            // maps a column to the table column of the same name. Filler stays unbound and only
            // takes up the remaining width.
            this.dg_CategoryRanges.AutoGenerateColumns = false;
            this.dg_CategoryRanges.DataSource = this.c_DbClient.Categories;
            this.dg_CategoryRanges.Columns["CategoryID"].DataPropertyName = "CategoryID";
            this.dg_CategoryRanges.Columns["Description"].DataPropertyName = "Description";
            this.dg_CategoryRanges.Columns["RangeStart"].DataPropertyName = "RangeStart";
            this.dg_CategoryRanges.Columns["RangeStop"].DataPropertyName = "RangeStop";
            this.dg_CategoryRanges.Columns["SortOrder"].DataPropertyName = "SortOrder";
            this.dg_CategoryRanges.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dg_CategoryRanges.AllowUserToDeleteRows = true;
        }

        private bool ValidateCategoryID()
        {
            bool b_Ret = true;

            return b_Ret;
        }

        /// <summary>
        /// Checks the start text in order: not empty, numeric under NumberStyles.Number, not above
        /// the stop, and not inside another row's range. It returns false at the first failure and
        /// leaves the reason in str_RangeStartValidationTxt. EditedRow is skipped in the overlap
        /// scan.
        /// </summary>
        private bool ValidateRangeStart(DataGridViewRow EditedRow = null)
        {
            bool b_Ret = true;
            if (tb_RangeStart.Text == string.Empty)
            {
                b_Ret = false;
                str_RangeStartValidationTxt = "RangeStart can't be null";
                return b_Ret;
            }

            if (b_Ret)
            {
                b_Ret = c_ValidationMethods.isNumeric(this.tb_RangeStart.Text, NumberStyles.Number);
                if (!b_Ret)
                {
                    str_RangeStartValidationTxt = "RangeStart must be a number";
                    return b_Ret;
                }
            }

            // The ordering check runs only when the stop text parses as an integer. Example: start
            // 30 with stop 20 is rejected, while equal values such as 20 and 20 pass.
            if (b_Ret && c_ValidationMethods.isNumeric(this.tb_RangeStop.Text, NumberStyles.Integer))
            {
                if (Convert.ToInt64(tb_RangeStart.Text) > Convert.ToInt64(tb_RangeStop.Text))
                {
                    b_Ret = false;
                    str_RangeStartValidationTxt = "RangeStart must be smaller then RangeStop";
                    return b_Ret;
                }
            }

            if (b_Ret)
            {
                // The new start may not fall inside any existing row's range, ends included.
                // Example: with a row of 10–20, a start of 20 is rejected and 21 is accepted. Rows
                // whose cells are not integers are skipped, and so is the row being edited.
                for (int row = 0; row < dg_CategoryRanges.Rows.Count; row++)
                {
                    if (!dg_CategoryRanges.Rows[row].IsNewRow && dg_CategoryRanges.Rows[row] != EditedRow)
                    {
                        if (c_ValidationMethods.isNumeric(dg_CategoryRanges.Rows[row].Cells["RangeStart"].Value.ToString(), NumberStyles.Integer) &&
                            c_ValidationMethods.isNumeric(dg_CategoryRanges.Rows[row].Cells["RangeStop"].Value.ToString(), NumberStyles.Integer))
                        {
                            Int64 i_RangeStart = Convert.ToInt64(dg_CategoryRanges.Rows[row].Cells["RangeStart"].Value.ToString());
                            Int64 i_RangeStop = Convert.ToInt64(dg_CategoryRanges.Rows[row].Cells["RangeStop"].Value.ToString());
                            Int64 i_RangeStartNew = Convert.ToInt64(tb_RangeStart.Text);

                            // Only the new start point is tested here. The stop point, and a new
                            // range around this one, are tested in ValidateRangeStop.
                            if (i_RangeStartNew >= i_RangeStart &&
                                i_RangeStartNew <= i_RangeStop)
                            {
                                b_Ret = false;
                                str_RangeStartValidationTxt = "RangeStart can not overlap another Range's range";
                                return b_Ret;
                            }
                        }
                    }
                }
            }

            return b_Ret;
        }

        /// <summary>
        /// Mirrors ValidateRangeStart for the stop text. It adds a check that rejects a new range
        /// enclosing an existing one, and leaves its reason in str_RangeStopValidationTxt.
        /// </summary>
        private bool ValidateRangeStop(DataGridViewRow EditedRow = null)
        {
            bool b_Ret = true;
            if (tb_RangeStop.Text == null)
            {
                b_Ret = false;
                str_RangeStopValidationTxt = "RangeStop can't be null";
                return b_Ret;
            }

            if (b_Ret)
            {
                b_Ret = c_ValidationMethods.isNumeric(this.tb_RangeStop.Text, NumberStyles.Number);
                if (!b_Ret)
                {
                    str_RangeStopValidationTxt = "RangeStop must be a number";
                    return b_Ret;
                }
            }

            // Only a stop strictly below the start fails here. For example, 10–10 passes this step
            // and goes on to the overlap scan.
            if (b_Ret && c_ValidationMethods.isNumeric(this.tb_RangeStart.Text, NumberStyles.Integer))
            {
                if (Convert.ToInt64(tb_RangeStop.Text) < Convert.ToInt64(tb_RangeStart.Text))
                {
                    b_Ret = false;
                    str_RangeStopValidationTxt = "RangeStop must be larger then RangeStart";
                    return b_Ret;
                }
            }

            if (b_Ret)
            {
                for (int row = 0; row < dg_CategoryRanges.Rows.Count; row++)
                {
                    if (!dg_CategoryRanges.Rows[row].IsNewRow && dg_CategoryRanges.Rows[row] != EditedRow)
                    {
                        if (c_ValidationMethods.isNumeric(tb_RangeStart.Text, NumberStyles.Integer) &&
                            c_ValidationMethods.isNumeric(tb_RangeStop.Text, NumberStyles.Integer))
                        {
                            Int64 i_RangeStart = Convert.ToInt64(dg_CategoryRanges.Rows[row].Cells["RangeStart"].Value.ToString());
                            Int64 i_RangeStop = Convert.ToInt64(dg_CategoryRanges.Rows[row].Cells["RangeStop"].Value.ToString());
                            Int64 i_RangeStopNew = Convert.ToInt64(tb_RangeStop.Text);

                            // Same inclusive test applied to the new stop. Example: a row of 10–20
                            // rejects a stop of 10, and a new range such as 5–30 around it.
                            if ((i_RangeStopNew >= i_RangeStart &&
                                i_RangeStopNew <= i_RangeStop) ||
                                (Convert.ToInt64(tb_RangeStart.Text) <= i_RangeStart &&
                                i_RangeStopNew >= i_RangeStop))
                            {
                                b_Ret = false;
                                str_RangeStopValidationTxt = "RangeStop can not overlap another Range's range";
                                return b_Ret;
                            }
                        }
                    }
                }
            }

            return b_Ret;
        }

        /// <summary>
        /// Only the empty string fails, so a description made of spaces is accepted.
        /// </summary>
        private bool ValidateDescription()
        {
            bool b_Ret = true;
            if (tb_Desription.Text == string.Empty)
            {
                b_Ret = false;
                str_DescriptionValidationTxt = "Description can not be empty";
                return b_Ret;
            }

            return b_Ret;
        }

        private bool ValidateCategories()
        {
            bool b_Ret = false;
            str_RangeStartValidationTxt = "";
            str_RangeStopValidationTxt = "";
            str_CategoryIDValidationTxt = "";
            for (int row = 0; row < this.dg_CategoryRanges.Rows.Count; row++)
            {
                if (!b_Ret)
                {
                    MessageBox.Show(
                        "Error on row: " + (row + 1) + "\r\n" +
                        str_RangeStartValidationTxt + "\r\n" +
                        str_RangeStopValidationTxt + "\r\n" +
                        str_CategoryIDValidationTxt,
                        "Error in Category Ranges");
                    break;
                }
            }

            return b_Ret;
        }

        /// <summary>
        /// Closes the form without saving anything; all changes have already gone through
        /// c_DbClient.
        /// </summary>
        private void btn_Done_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true only when every ';'-separated number lies inside at least one category
        /// range, with both bounds inclusive. An empty string returns true without querying.
        /// Example: "5;12" with only a 1–10 range gives false, because 12 matches nothing. Empty
        /// items, as after a trailing ';', are skipped. Each other item is pasted into a
        /// DataTable.Select filter, so it must be a number literal.
        /// </summary>
        public bool KeywordWithinRanges(string NumberCollection)
        {
            string str_Collection = NumberCollection;
            bool b_WithinRange = true;
            // An empty input skips the loop and keeps the initial true, so an empty list counts as
            // within range.
            if (NumberCollection != string.Empty)
            {
                string[] strarrray_Tamepltes = str_Collection.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string item in strarrray_Tamepltes)
                {
                    // For the item "12" the filter reads "RangeStart <= 12 AND RangeStop >= 12",
                    // which matches any row whose range holds 12.
                    string str_Find = "RangeStart <= " + item + " AND RangeStop >= " + item;
                    DataRow[] rowarray_Find = c_DbClient.Categories.Select(str_Find);
                    if (rowarray_Find.Length == 0)
                    {
                        b_WithinRange =  false;
                        break;
                    }
                }
            }

            return b_WithinRange;
        }

        /// <summary>
        /// Joins with ';' the Description of every range that contains each number, in input order.
        /// A number in no range adds nothing, and a number in several ranges adds each of them.
        /// Empty items are skipped. Example: "5;12" with Low 1–10 and Mid 11–20 gives "Low;Mid".
        /// </summary>
        public string GetAdvImportDescription(string NumberCollection)
        {
            string ret = "";
            string str_Collection = NumberCollection;
            string[] strarrray_Tamepltes = str_Collection.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in strarrray_Tamepltes)
            {
                string str_Find = "RangeStart <= " + item + " AND RangeStop >= " + item;
                DataRow[] rowarray_Find = c_DbClient.Categories.Select(str_Find);
                for (int i = 0; i < rowarray_Find.Length; i++)
                {
                    ret += rowarray_Find[i]["Description"].ToString() + ";";
                }
            }

            // Each match adds a trailing ';', and the last one is cut here. Example: "Low;Mid;"
            // becomes "Low;Mid". With no matches ret stays "".
            if (ret.EndsWith(";"))
            {
                ret = ret.Substring(0, ret.Length - 1);
            }

            return ret;
        }

        /// <summary>
        /// Gives callers outside the form whatever c_DbClient.Categories returns, the same source
        /// the grid is bound to.
        /// </summary>
        public DataTable CategoryRangeTable
        {
            get
            {
                return this.c_DbClient.Categories;
            }
        }

        /// <summary>
        /// Deletes the first selected row by its CategoryID, unless it is the grid's placeholder
        /// new row. The client's false result is reported as the category still having images. On
        /// success the grid is rebound and re-sorted by SortOrder.
        /// </summary>
        private void btn_DeleteRow_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection d_SelectedRows = dg_CategoryRanges.SelectedRows;
            if (d_SelectedRows.Count != 0 && d_SelectedRows[0].IsNewRow == false)
            {
                // The cast needs the CategoryID cell to hold a boxed int.
                int categoryID = (int)d_SelectedRows[0].Cells["CategoryID"].Value;
                if (c_DbClient.DeleteCategory(categoryID) == true)
                {
                    this.dg_CategoryRanges.DataSource = this.c_DbClient.Categories;
                    DataGridViewColumn col = dg_CategoryRanges.Columns["SortOrder"];
                    System.ComponentModel.ListSortDirection dir = System.ComponentModel.ListSortDirection.Ascending;
                    dg_CategoryRanges.Sort(col, dir);
                }
                else
                {
                    TMessageBox t_Message = new TMessageBox();
                    t_Message.Show("Can't delete category as it has images associated with it", "Error deleting category", MessageBoxButtons.OK, TMessageBox.MessageIcon.FORBIDDEN);
                }
            }

            // The refresh runs whether or not anything was deleted.
            dg_CategoryRanges.Refresh();
        }

        /// <summary>
        /// Passes the selected row's SortOrder to MoveCategoryUp, then rebinds and re-sorts
        /// ascending. The selection follows the moved row when the client reports success. Example:
        /// with index 3 selected and a successful move, index 2 is selected; otherwise index 3
        /// stays selected.
        /// </summary>
        private void btn_Up_Click(object sender, EventArgs e)
        {
             DataGridViewSelectedRowCollection d_SelectedRows = dg_CategoryRanges.SelectedRows;
             if (d_SelectedRows.Count == 0)
             {
                 return;
             }
             // The index is captured before the rebind and sort, which can reorder the rows.
             int i_Selected = d_SelectedRows[0].Index;
             if (d_SelectedRows[0].IsNewRow == false)
             {
                 int SortOrder = (int)d_SelectedRows[0].Cells["SortOrder"].Value;
                 bool b_ret = c_DbClient.MoveCategoryUp(SortOrder);
                 this.dg_CategoryRanges.DataSource = this.c_DbClient.Categories;
                 DataGridViewColumn col = dg_CategoryRanges.Columns["SortOrder"];
                 System.ComponentModel.ListSortDirection dir = System.ComponentModel.ListSortDirection.Ascending;
                 dg_CategoryRanges.Sort(col, dir);

                 if (b_ret)
                 {
                     dg_CategoryRanges.Rows[0].Selected = false;
                     dg_CategoryRanges.Rows[i_Selected - 1].Selected = true;
                 }
                 else
                 {
                     dg_CategoryRanges.Rows[0].Selected = false;
                     dg_CategoryRanges.Rows[i_Selected].Selected = true;
                 }
             }
        }

        /// <summary>
        /// Same as btn_Up_Click but uses MoveCategoryDown and moves the selection one row lower on
        /// success. Example: index 3 becomes index 4.
        /// </summary>
        private void btn_Down_Click(object sender, EventArgs e)
        {
             DataGridViewSelectedRowCollection d_SelectedRows = dg_CategoryRanges.SelectedRows;
             if (d_SelectedRows.Count == 0)
             {
                 return;
             }
             int i_Selected = d_SelectedRows[0].Index;
             if (d_SelectedRows[0].IsNewRow == false)
             {
                 int SortOrder = (int)d_SelectedRows[0].Cells["SortOrder"].Value;
                 bool b_ret = c_DbClient.MoveCategoryDown(SortOrder);
                 this.dg_CategoryRanges.DataSource = this.c_DbClient.Categories;
                 DataGridViewColumn col = dg_CategoryRanges.Columns["SortOrder"];
                 System.ComponentModel.ListSortDirection dir = System.ComponentModel.ListSortDirection.Ascending;
                 dg_CategoryRanges.Sort(col, dir);

                 if (b_ret)
                 {
                     dg_CategoryRanges.Rows[0].Selected = false;
                     dg_CategoryRanges.Rows[i_Selected + 1].Selected = true;
                 }
                 else
                 {
                     dg_CategoryRanges.Rows[0].Selected = false;
                     dg_CategoryRanges.Rows[i_Selected].Selected = true;
                 }
             }
        }

        /// <summary>
        /// Adds a new range from the three text boxes. All four validators run, so the dialog can
        /// list several reasons at once. Example: an empty description together with a start of
        /// "abc" shows both messages.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            this.str_RangeStartValidationTxt = "";
            this.str_RangeStopValidationTxt = "";
            this.str_CategoryIDValidationTxt = "";
            this.str_DescriptionValidationTxt = "";

            bool validateRet = ValidateRangeStart();
            // The &= operator on bools evaluates its right side even when the left is already
            // false, unlike &&. That is why every validator writes its own message.
            validateRet &= ValidateRangeStop();
            validateRet &= ValidateCategoryID();
            validateRet &= ValidateDescription();

            if (!validateRet)
            {
                TMessageBox tMsgBox = new TMessageBox();
                tMsgBox.Show(
                    "Error:\r\n" +
                    str_RangeStartValidationTxt + "\r\n" +
                    str_RangeStopValidationTxt + "\r\n" +
                    str_CategoryIDValidationTxt + "\r\n" +
                    str_DescriptionValidationTxt,
                    "Error in Category Ranges",
                    MessageBoxButtons.OK,
                    TMessageBox.MessageIcon.EXCLAMATION);
            }
            else
            {
                // NewRow takes the table's schema, so the column names match. The range values are
                // stored as decimals, and SortOrder comes from CreateUniqueIDImages run over the
                // SortOrder column.
                DataRow Row = this.c_DbClient.Categories.NewRow();
                Row["Description"] = this.tb_Desription.Text;
                Row["RangeStart"] = Convert.ToDecimal(this.tb_RangeStart.Text);
                Row["RangeStop"] = Convert.ToDecimal(this.tb_RangeStop.Text);
                Row["SortOrder"] = this.c_DbClient.CreateUniqueIDImages(c_DbClient.Categories, "SortOrder");

                this.c_DbClient.AddCategory(Row);
                this.dg_CategoryRanges.DataSource = this.c_DbClient.Categories;

                // The text boxes are cleared only after the row has been passed to AddCategory and
                // the grid rebound.
                this.tb_Desription.Text = "";
                this.tb_RangeStart.Text = "";
                this.tb_RangeStop.Text = "";

                DataGridViewColumn col = dg_CategoryRanges.Columns["SortOrder"];
                System.ComponentModel.ListSortDirection dir = System.ComponentModel.ListSortDirection.Ascending;
                dg_CategoryRanges.Sort(col, dir);
            }
        }

        /// <summary>
        /// Binds again and sorts ascending by SortOrder, so rows appear in the order that the move
        /// buttons change.
        /// </summary>
        private void CategoryRanges_Load(object sender, EventArgs e)
        {
            InitDataGridView();

            DataGridViewColumn col = dg_CategoryRanges.Columns["SortOrder"];
            System.ComponentModel.ListSortDirection dir = System.ComponentModel.ListSortDirection.Ascending;
            dg_CategoryRanges.Sort(col, dir);
        }

        /// <summary>
        /// Opens a modal SaveCategories dialog on the Categories table itself.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            SaveCategories f_Save = new SaveCategories(c_DbClient.Categories);
            f_Save.ShowDialog();
        }

        /// <summary>
        /// After the modal LoadCategories dialog closes, the grid is rebound to whatever Categories
        /// returns at that point.
        /// </summary>
        private void btn_Load_Click(object sender, EventArgs e)
        {
            LoadCategories f_Load = new LoadCategories(c_DbClient);
            f_Load.ShowDialog();
            this.dg_CategoryRanges.DataSource = this.c_DbClient.Categories;
        }

        /// <summary>
        /// Copies the selected row's Description, RangeStart and RangeStop into the text boxes.
        /// Update is enabled only for a real row, not the placeholder new row. An empty selection,
        /// or a cell whose Value is null, throws. The catch then clears the boxes and disables
        /// Update.
        /// </summary>
        private void dg_CategoryRanges_SelectionChanged(object sender, EventArgs e)
        {

            DataGridView dg_CenterPanel = (DataGridView)sender;
            DataGridViewSelectedRowCollection d_SelectedRows = dg_CenterPanel.SelectedRows;

            try
            {
                int i_Selected = d_SelectedRows[0].Index;
                this.tb_Desription.Text = dg_CenterPanel.Rows[i_Selected].Cells["Description"].Value.ToString();
                this.tb_RangeStart.Text = dg_CenterPanel.Rows[i_Selected].Cells["RangeStart"].Value.ToString();
                this.tb_RangeStop.Text = dg_CenterPanel.Rows[i_Selected].Cells["RangeStop"].Value.ToString();

                if (d_SelectedRows[0].IsNewRow)
                {
                    this.btn_Update.Enabled = false;
                }
                else
                {
                    this.btn_Update.Enabled = true;
                }
            }
            catch
            {
                this.tb_Desription.Text = "";
                this.tb_RangeStart.Text = "";
                this.tb_RangeStop.Text = "";
                this.btn_Update.Enabled = false;
            }
        }

        /// <summary>
        /// Re-validates the text boxes against the selected row, writes them through UpdateCategory
        /// with Int64 bounds, and rebinds. It then clears every row's selection and reselects the
        /// same index. The error dialog lists only the description, start and stop messages.
        /// </summary>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            // The edited row's own range is not an overlap
            bool validateRet = ValidateRangeStart(dg_CategoryRanges.SelectedRows[0]);
            validateRet &= ValidateRangeStop(dg_CategoryRanges.SelectedRows[0]);
            validateRet &= ValidateCategoryID();
            validateRet &= ValidateDescription();

            if (validateRet)
            {
                DataGridViewSelectedRowCollection d_SelectedRows = dg_CategoryRanges.SelectedRows;
                int CategoryID = (int)d_SelectedRows[0].Cells["CategoryID"].Value;
                this.c_DbClient.UpdateCategory(CategoryID, this.tb_Desription.Text,
                    Convert.ToInt64(this.tb_RangeStart.Text), Convert.ToInt64(this.tb_RangeStop.Text));

                // The index is read before rebinding so the same grid position can be reselected
                // afterwards.
                int i_Selected = d_SelectedRows[0].Index;
                dg_CategoryRanges.DataSource = this.c_DbClient.Categories;
                for (int i = 0; i < dg_CategoryRanges.Rows.Count; i++)
                {
                    dg_CategoryRanges.Rows[i].Selected = false;
                }
                dg_CategoryRanges.Rows[i_Selected].Selected = true;
            }
            else
            {
                string DisplayText = this.str_DescriptionValidationTxt + "\r\n"
                    + this.str_RangeStartValidationTxt + "\r\n"
                    + this.str_RangeStopValidationTxt;

                TMessageBox t_Message = new TMessageBox();
                t_Message.Show(DisplayText, "Error in category details",
                                    MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            }
        }
    }
}
