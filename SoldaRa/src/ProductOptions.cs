/*
 * Lets a user view and edit the product-option table held by the shared database client, shown in
 * a grid with edit boxes for the selected row beneath it. Selecting a row copies its cells into
 * the boxes. Add and Update check those boxes with ValidateProductOption, write through the
 * client, and rebind the grid to the client's ProductOption table. Move up, move down and delete
 * also rebind and then resort by the hidden SortOrder column, while load rebinds without
 * resorting. Set as default checks every grid row with ValidateOptionData before passing the bound
 * table to the local order database, and str_ErrorMessage carries ValidateProductOption's message
 * to whichever caller shows it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

// project specific usings
using ValidationControls;
using DataBaseClient;
 
namespace SoldaRa
{
	public partial class ProductOptions : System.Windows.Forms.Form
	{
        /// <summary>
        /// The grid is bound to this client's ProductOption table, and every add, update, move,
        /// delete and ID lookup in this form goes through it.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;
        LocalOrderDataBaseControl db_LocalOrderDataBase = new LocalOrderDataBaseControl();
        ValidationMethods c_ValidationMethods = new ValidationMethods();
        /// <summary>
        /// Set by ValidateProductOption at its first failing check and read by the Add and Update
        /// handlers to build their message; it keeps the last text until another failure overwrites
        /// it.
        /// </summary>
        string str_ErrorMessage = "";

        public ProductOptions(DataBaseClient.DataBaseClient DbClient)
		{
            c_DbClient = DbClient;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Keeps the grid to the designer's columns, which ProductOptions_Load ties to table
            // columns by DataPropertyName; with this on, binding would add a column for each table
            // column not already bound.
            dgv_ProductOptions.AutoGenerateColumns = false;
            // Replaces the designer's silver cell text colour with dark gray so the text stands
            // out against the silver cell background.
            dgv_ProductOptions.DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
        }

        private void ProductOptions_Load(object sender, EventArgs e)
        {
            // Each designer column is tied to the table column of the same name; the cell lookups
            // by name elsewhere, such as "SortOrder" and "ProductOptionID", read through these
            // columns.
            dgv_ProductOptions.Columns["ProductOptionID"].DataPropertyName = "ProductOptionID";
            dgv_ProductOptions.Columns["Description"].DataPropertyName = "Description";
            dgv_ProductOptions.Columns["SizeDescription"].DataPropertyName = "SizeDescription";
            dgv_ProductOptions.Columns["Price"].DataPropertyName = "Price";
            dgv_ProductOptions.Columns["LayoutTemplateFile"].DataPropertyName = "LayoutTemplateFile";
            dgv_ProductOptions.Columns["Cost"].DataPropertyName = "Cost";
            dgv_ProductOptions.Columns["SortOrder"].DataPropertyName = "SortOrder";
            dgv_ProductOptions.Columns["MaxPhotos"].DataPropertyName = "MaxPhotos";
            dgv_ProductOptions.Columns["MinPhotos"].DataPropertyName = "MinPhotos";
            dgv_ProductOptions.Columns["ForceNote"].DataPropertyName = "ForceNote";
            // Bound after the columns name their table columns: a grid bound first (Mono binds at
            // once when the form is opened from a running application) leaves its cells empty.
            dgv_ProductOptions.DataSource = c_DbClient.ProductOption;

            // Sorting on the hidden SortOrder column makes grid index follow SortOrder, which the
            // move handlers rely on when they select the row one index above or below.
            dgv_ProductOptions.Sort(dgv_ProductOptions.Columns["SortOrder"], ListSortDirection.Ascending);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the whole-grid check and closes the form only if every row passes; on failure
        /// ValidateOptionData has already shown its message and the form stays open.
        /// </summary>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            Boolean bRtn = false;

            bRtn = ValidateOptionData();

            if (bRtn)
            {
                Close();
            }
        }

        private bool ValidateOptionData()
        {
            Boolean bRtn = false;
            string strError = "";
            int intStepCount = 0;

            foreach (DataGridViewRow row in dgv_ProductOptions.Rows)
            {
                if (!row.IsNewRow)
                {
                    intStepCount++;
                    // This step assigns bRtn instead of and-ing into it, so each row starts fresh;
                    // each later check and-s onto it and breaks at once, so a row passes only when
                    // all five checks pass.
                    bRtn = AssureOptionHasID(row);
                    if (!bRtn) { strError = "Product Option must have a unique ID"; break; }
                    
                    bRtn &= HasSizeDescription(row);
                    if (!bRtn) { strError = "Product Option must have a size description"; break; }
                    
                    bRtn &= HasPrice(row);
                    if (!bRtn) { strError = "Product Option must have a price"; break; }
                    
                    bRtn &= HasMaxPhotos(row);
                    if (!bRtn) { strError = "Product must have a maximum number of photos"; break; }

                    bRtn &= HasMinPhotos(row);
                    if (!bRtn) { strError = "Product must have a minimum number of photos"; break; }
                }
            }
            if (!bRtn)
            {
                TMessageBox MsgBox = new TMessageBox();
                MsgBox.Show("Line: " + intStepCount + " -" + strError, "Error in Product options", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            }
            return bRtn;
        }

        /// <summary>
        /// When the ID cell's text is not an integer, a fresh value from CreateUniqueIDOrders over
        /// the ProductOptionID column is written into the cell, which changes the bound row. The
        /// method returns true in every case.
        /// </summary>
        private bool AssureOptionHasID(DataGridViewRow dgvr)
        {
            ValidationMethods vm = new ValidationMethods();
            //AssureOptionHasID
            if( !vm.isNumeric(dgvr.Cells["ProductOptionID"].Value.ToString(), NumberStyles.Integer))
            {
                // assure that there is an ID for this new product
                dgvr.Cells["ProductOptionID"].Value = c_DbClient.CreateUniqueIDOrders(c_DbClient.ProductOption, "ProductOptionID");
            }
            // Now there should alwais be an ID
            return true;
        }

        /// <summary>
        /// Passes whenever the cell's text is not empty, so text made only of spaces counts as
        /// present.
        /// </summary>
        private bool HasSizeDescription(DataGridViewRow dgvr)
        {
            // Check for an SizeDescription
            if (dgvr.Cells["SizeDescription"].Value.ToString() == string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes NumberStyles.Number, the style that allows a decimal point, a sign and thousands
        /// separators; the photo checks pass NumberStyles.Integer instead.
        /// </summary>
        private bool HasPrice(DataGridViewRow dgvr)
        {
            // Check for a price & that it is a number
            ValidationMethods vm = new ValidationMethods();
            if (!vm.isNumeric(dgvr.Cells["Price"].Value.ToString(), NumberStyles.Number))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only checks that the value is an integer; unlike ValidateProductOption, it neither
        /// requires at least 1 nor compares the value with MinPhotos.
        /// </summary>
        private bool HasMaxPhotos(DataGridViewRow dgvr)
        {
            //  Is the information inside the MaxPhotos holding a int numeric?
            ValidationMethods vm = new ValidationMethods();
            if (!vm.isNumeric(dgvr.Cells["MaxPhotos"].Value.ToString(), NumberStyles.Integer))
            {
                return false;
            }
            return true;
        }

        private bool HasMinPhotos(DataGridViewRow dgvr)
        {
            //  Is the information inside the MinPhotos holding a int numeric?
            ValidationMethods vm = new ValidationMethods();
            if (!vm.isNumeric(dgvr.Cells["MinPhotos"].Value.ToString(), NumberStyles.Integer))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handling this event stops the grid from showing its own error dialog; the user sees this
        /// single message instead.
        /// </summary>
        private void dgv_ProductOptions_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            TMessageBox MsgBox = new TMessageBox();
            MsgBox.Show("Data was in wrong format", "Format error", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            e.Cancel = true;
        }

        /// <summary>
        /// Runs the full grid check first, which can also write new IDs into rows, then passes the
        /// bound table to the local order database. The cast holds because every rebinding in this
        /// form assigns c_DbClient.ProductOption.
        /// </summary>
        private void btn_SetDefault_Click(object sender, EventArgs e)
        {
            if (ValidateOptionData())
            {
                DataTable ProductOptionDataTable = (DataTable)dgv_ProductOptions.DataSource;
                db_LocalOrderDataBase.UpdateDefaultProductOptions(ProductOptionDataTable);
            }
        }

        /// <summary>
        /// Moves the first selected row by its SortOrder value, not by its grid index. After
        /// rebinding and resorting, the selection goes to the row above when the client reports a
        /// move and otherwise stays on the same index; for example, a successful move of the row at
        /// index 3 selects index 2.
        /// </summary>
        private void btn_MoveUp_Click(object sender, EventArgs e)
        {
            Boolean bRtn;
            DataGridViewSelectedRowCollection SelRows = dgv_ProductOptions.SelectedRows;
            int intIndex = SelRows[0].Index;


            if (!SelRows[0].IsNewRow)
            {
                // The cast needs SortOrder to hold a boxed int; the add path fills it from
                // CreateUniqueIDOrders.
                int intSortOrder = (int)SelRows[0].Cells["SortOrder"].Value;
                bRtn = c_DbClient.MoveProductOptionUp(intSortOrder);
                dgv_ProductOptions.DataSource = c_DbClient.ProductOption;
                dgv_ProductOptions.Sort(dgv_ProductOptions.Columns["SortOrder"], ListSortDirection.Ascending);
                if (bRtn)
                {
                    dgv_ProductOptions.Rows[0].Selected = false;
                    dgv_ProductOptions.Rows[intIndex - 1].Selected = true;
                }
                else
                {
                    dgv_ProductOptions.Rows[0].Selected = false;
                    dgv_ProductOptions.Rows[intIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Mirrors btn_MoveUp_Click: on a reported move the selection goes to intIndex + 1, so a
        /// row at index 3 ends with index 4 selected.
        /// </summary>
        private void btn_MoveDown_Click(object sender, EventArgs e)
        {
            Boolean bRtn;
            DataGridViewSelectedRowCollection SelRows = dgv_ProductOptions.SelectedRows;
            int intIndex = SelRows[0].Index;

            if (!SelRows[0].IsNewRow)
            {
                int intSortOrder = (int)SelRows[0].Cells["SortOrder"].Value;
                bRtn = c_DbClient.MoveProductOptionDown(intSortOrder);
                dgv_ProductOptions.DataSource = c_DbClient.ProductOption;
                dgv_ProductOptions.Sort(dgv_ProductOptions.Columns["SortOrder"], ListSortDirection.Ascending);
                if (bRtn)
                {
                    dgv_ProductOptions.Rows[0].Selected = false;
                    dgv_ProductOptions.Rows[intIndex + 1].Selected = true;
                }
                else
                {
                    dgv_ProductOptions.Rows[0].Selected = false;
                    dgv_ProductOptions.Rows[intIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Reads the ID only when a committed row is selected. A false result from
        /// DeleteProductOption is reported as the option being referenced by a placed order, and
        /// the grid is rebound and resorted either way; Refresh runs even when nothing is selected.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection SelRows = dgv_ProductOptions.SelectedRows;
            // is there any Rows?
            if (SelRows.Count != 0 && !SelRows[0].IsNewRow)
            {
                // get ID of product to be deleted
                int proID = (int)SelRows[0].Cells["ProductOptionID"].Value;
                if (c_DbClient.DeleteProductOption(proID) == false)
                {
                    TMessageBox MsgBox = new TMessageBox();
                    MsgBox.Show("Can't delete selected product, it's referenced in a placed order.", "Can't delete product", MessageBoxButtons.OK, TMessageBox.MessageIcon.FORBIDDEN);
                }
                dgv_ProductOptions.DataSource = c_DbClient.ProductOption;
                dgv_ProductOptions.Sort(dgv_ProductOptions.Columns["SortOrder"], ListSortDirection.Ascending);
            }
            dgv_ProductOptions.Refresh();
        }

        /// <summary>
        /// Builds a row from the edit boxes only after ValidateProductOption passes, so the Convert
        /// calls receive text already checked as numeric. SortOrder takes a fresh value from
        /// CreateUniqueIDOrders over the SortOrder column, the same generator used for IDs. No
        /// ProductOptionID is set here. After the add, the grid is rebound, all selection is
        /// cleared, and the index selected before the add (0 if none) is selected again.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {

            int iRow = 0;

            if (ValidateProductOption())
            {
                DataRow newRow = c_DbClient.ProductOption.NewRow();
                newRow["Description"] = tb_LongDescription.Text;
                newRow["SizeDescription"] = tb_SizeDescription.Text;
                // Price and cost are converted to double here, while btn_Update_Click_1 passes
                // decimals to UpdateProductOptions.
                newRow["Price"] = Convert.ToDouble(tb_Price.Text);
                newRow["LayoutTemplateFile"] = "1";
                newRow["Cost"] = Convert.ToDouble(tb_Cost.Text);
                newRow["SortOrder"] = c_DbClient.CreateUniqueIDOrders(c_DbClient.ProductOption, "SortOrder");
                newRow["MaxPhotos"] = Convert.ToInt32(tb_MaxPhotos.Text);
                newRow["MinPhotos"] = Convert.ToInt32(tb_MinPhotos.Text);
                newRow["ForceNote"] = chk_ForceNote.Checked; 
                

                c_DbClient.AddProductOption(newRow);

                DataGridViewSelectedRowCollection SelRows = dgv_ProductOptions.SelectedRows;

                if (SelRows.Count > 0 )
                {
                    iRow = SelRows[0].Index;
                }

                dgv_ProductOptions.DataSource = c_DbClient.ProductOption;

                // reset the dgv selection
                for (int i = 0; i < dgv_ProductOptions.Rows.Count; i++)
                    dgv_ProductOptions.Rows[i].Selected = false;

                dgv_ProductOptions.Rows[iRow].Selected = true;
            }
            else
            {
                TMessageBox MsgBox = new TMessageBox();
                MsgBox.Show(str_ErrorMessage, "Error in product details", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            }
        }

        /// <summary>
        /// Checks the boxes in a fixed order and returns false at the first failure, leaving that
        /// failure's text in str_ErrorMessage for the caller to show. Photo counts must be integers
        /// with MaxPhotos at least 1 and MinPhotos between 1 and MaxPhotos; for example, max 4 with
        /// min 5 fails with the Min photos message.
        /// </summary>
        private bool ValidateProductOption()
        {
            Boolean bRtn = true;

            // Check that there is a size description
            if (tb_SizeDescription.Text == string.Empty) 
            { 
                bRtn = false; 
                str_ErrorMessage = "Must enter a size description";
                return bRtn; 
            }

            // Check price
            if (!c_ValidationMethods.isNumeric(tb_Price.Text, NumberStyles.Number))
            {
                bRtn = false;
                str_ErrorMessage = "Price must be a number";
                return bRtn;
            }

            // Check cost
            if (!c_ValidationMethods.isNumeric(tb_Cost.Text, NumberStyles.Number))
            {
                bRtn = false;
                str_ErrorMessage = "Cost must be a number, enter 0 if not to be used";
                return bRtn;
            }
            
            //  Max Photos
            if (!c_ValidationMethods.isNumeric(tb_MaxPhotos.Text, NumberStyles.Integer))
            {
                bRtn = false;
                str_ErrorMessage = "Max photos must be a numeric integer of 1 or more";
                return bRtn;
            }

            // Reached only after the Integer check above has accepted the text.
            if (Convert.ToInt32(tb_MaxPhotos.Text) <= 0)
            {
                bRtn = false;
                str_ErrorMessage = "Max photos must be a numeric integer of 1 or more";
                return bRtn;
            }

            //  Min Photos
            if (!c_ValidationMethods.isNumeric(tb_MinPhotos.Text, NumberStyles.Integer))
            {
                bRtn = false;
                str_ErrorMessage = "Min photos must be a numeric integer of 1 or more";
                return bRtn;
            }

            // Only MinPhotos greater than MaxPhotos is rejected, so equal counts such as 3 and 3
            // pass.
            if (Convert.ToInt32(tb_MinPhotos.Text) <= 0 || Convert.ToInt32(tb_MinPhotos.Text) > Convert.ToInt32(tb_MaxPhotos.Text))
            {
                bRtn = false;
                str_ErrorMessage = "Min photos must be a numeric integer of 1 or more but less then Max photos";
                return bRtn;
            }

            if (!bRtn)
            {
                TMessageBox MsgBox = new TMessageBox();
                MsgBox.Show(str_ErrorMessage, "Error in product details", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return bRtn;
            }
            return bRtn;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // The save dialog receives only the table, not the client.
            SaveProducts SaveForm = new SaveProducts(c_DbClient.ProductOption);
            SaveForm.ShowDialog();
        }

        /// <summary>
        /// The load dialog receives the whole client; after it closes, the grid is rebound to
        /// whatever ProductOption table the client then holds.
        /// </summary>
        private void btn_Load_Click(object sender, EventArgs e)
        {
            LoadProducts LoadForm = new LoadProducts(c_DbClient);
            LoadForm.ShowDialog();
            dgv_ProductOptions.DataSource = c_DbClient.ProductOption;
        }

        /// <summary>
        /// Update is enabled by SelectionChanged only when a committed row's cells could be read,
        /// so the first selected row supplies the ID. The edit-box values are written through the
        /// client, and the grid is then rebound with the same index selected again.
        /// </summary>
        private void btn_Update_Click_1(object sender, EventArgs e)
        {
            if (ValidateProductOption())
            {
                DataGridViewSelectedRowCollection SelRows = dgv_ProductOptions.SelectedRows;

                int iProductID = (int)SelRows[0].Cells["ProductOptionID"].Value;

                c_DbClient.UpdateProductOptions(iProductID, tb_LongDescription.Text, tb_SizeDescription.Text, Convert.ToDecimal(tb_Price.Text), Convert.ToDecimal(tb_Cost.Text), Convert.ToInt32(tb_MaxPhotos.Text), Convert.ToInt32(tb_MinPhotos.Text), chk_ForceNote.Checked);

                // Read before rebinding, because the rebind replaces the grid's rows and
                // selection.
                int iRow = SelRows[0].Index;

                dgv_ProductOptions.DataSource = c_DbClient.ProductOption;

                // reset the dgv selection
                for (int i = 0; i < dgv_ProductOptions.Rows.Count; i++)
                    dgv_ProductOptions.Rows[i].Selected = false;

                dgv_ProductOptions.Rows[iRow].Selected = true;
            }
            else
            {
                TMessageBox MsgBox = new TMessageBox();
                MsgBox.Show(str_ErrorMessage, "Error in product details", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            }
        }

        /// <summary>
        /// Copies the first selected row's cells into the edit boxes and enables Update for a
        /// committed row. Any exception, for example from SelRows[0] when nothing is selected or
        /// from a cell that can't be read or cast, goes to the catch, which clears every box and
        /// disables Update.
        /// </summary>
        private void dgv_ProductOptions_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataGridViewSelectedRowCollection SelRows = dgv.SelectedRows;
            try
            {
                int iSelectedRow = SelRows[0].Index;

                tb_LongDescription.Text = dgv_ProductOptions.Rows[iSelectedRow].Cells["Description"].Value.ToString();
                tb_SizeDescription.Text = dgv_ProductOptions.Rows[iSelectedRow].Cells["SizeDescription"].Value.ToString();
                tb_Price.Text = dgv_ProductOptions.Rows[iSelectedRow].Cells["Price"].Value.ToString();
                tb_Cost.Text = dgv_ProductOptions.Rows[iSelectedRow].Cells["Cost"].Value.ToString();
                tb_MaxPhotos.Text = dgv_ProductOptions.Rows[iSelectedRow].Cells["MaxPhotos"].Value.ToString();
                tb_MinPhotos.Text = dgv_ProductOptions.Rows[iSelectedRow].Cells["MinPhotos"].Value.ToString();
                // The cast needs a real bool; a DBNull ForceNote throws here and ends in the
                // catch.
                chk_ForceNote.Checked = (bool)dgv_ProductOptions.Rows[iSelectedRow].Cells["ForceNote"].Value;

                if (SelRows[0].IsNewRow)
                {
                    btn_Update.Enabled = false;
                }
                else
                {
                    btn_Update.Enabled = true;
                }
            }
            catch
            {
                tb_LongDescription.Text = "";
                tb_SizeDescription.Text = "";
                tb_Price.Text = "";
                tb_Cost.Text = "";
                tb_MaxPhotos.Text = "";
                tb_MinPhotos.Text = "";
                chk_ForceNote.Checked = false; 
                btn_Update.Enabled = false;
            }
        }
	}
}
