/*
 * Edits the team-member table held by the database client passed to the constructor. Roster_Load
 * binds the combo box to the team functions and the grid to the team members, then maps every
 * designer column to the data column of the same name. Add builds a row from the text boxes only
 * when username and password are filled, a team function is chosen and the username is not already
 * taken, then clears the inputs. Remove, save and load work through the same client, and the grid
 * is rebound after changes; cell formatting masks passwords and shows function names instead of
 * IDs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataBaseClient;
using ValidationControls;
using Categorizer;
namespace FenveDor {
    public partial class Roster : Form {
        
        #region Constructors and Variables
        /// <summary>
        /// Every handler reads and writes team members and team functions through this client's
        /// tables.
        /// </summary>
        DataBaseClient.DataBaseClient c_DbClient;
        ValidationMethods c_ValidationMethods = new ValidationMethods();
        public Roster(DataBaseClient.DataBaseClient DbClient) {
            c_DbClient = DbClient;
            
            InitializeComponent();

            // Without this, binding the table in Roster_Load would add generated columns beside
            // the thirteen designer columns, which get data only through their DataPropertyName.
            dgv_Roster.AutoGenerateColumns = false;

            // These settings replace the designer cell colours, giving dark grey text on silver,
            // inverted for the selected row.
            dgv_Roster.DefaultCellStyle.BackColor = Color.Silver;
            dgv_Roster.DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);
            dgv_Roster.DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            dgv_Roster.DefaultCellStyle.SelectionForeColor = Color.Silver;
        }
        #endregion
        #region Form Events
        private void Roster_Load(object sender, EventArgs e) {
            // The combo box shows TeamFunctionName, while btn_Add_Click reads TeamFunctionID from
            // the selected item, so the bound rows need both columns.
            cb_TeamFunction.DataSource = c_DbClient.TeamFunctions;
            cb_TeamFunction.DisplayMember = "TeamFunctionName";

            dgv_Roster.DataSource = c_DbClient.TeamMembers;
            // Each column's name equals its DataPropertyName, so the name lookups in the handlers
            // and the row indexing in btn_Add_Click use the same strings.
            dgv_Roster.Columns["TMTeamMemberID"].DataPropertyName = "TMTeamMemberID";
            dgv_Roster.Columns["TMFirstName"].DataPropertyName = "TMFirstName";
            dgv_Roster.Columns["TMLastName"].DataPropertyName = "TMLastName";
            dgv_Roster.Columns["TMAddress"].DataPropertyName = "TMAddress";
            dgv_Roster.Columns["TMCity"].DataPropertyName = "TMCity";
            dgv_Roster.Columns["TMState"].DataPropertyName = "TMState";
            dgv_Roster.Columns["TMPostCode"].DataPropertyName = "TMPostCode";
            dgv_Roster.Columns["TMPhone"].DataPropertyName = "TMPhone";
            dgv_Roster.Columns["TMMobilePhone"].DataPropertyName = "TMMobilePhone";
            dgv_Roster.Columns["TMEmail"].DataPropertyName = "TMEmail";
            dgv_Roster.Columns["TMTeamFunctionID"].DataPropertyName = "TMTeamFunctionID";
            dgv_Roster.Columns["TMUserName"].DataPropertyName = "TMUserName";
            dgv_Roster.Columns["TMPassword"].DataPropertyName = "TMPassword";
        }

        private void btn_Cancel_Click(object sender, EventArgs e) {
            Close();
        }
        
        private void btn_Add_Click(object sender, EventArgs e) {
            // The && chain short-circuits, so UserNameIsUnique runs only after both fields are
            // non-empty and a function is selected; the remaining fields may be empty.
            if (tb_UserName.Text != string.Empty && tb_Paswword.Text != string.Empty && 
                cb_TeamFunction.SelectedIndex >= 0 && UserNameIsUnique()) {
                
                DataRow r = c_DbClient.TeamMembers.NewRow();
                r["TMTeamMemberID"] = c_DbClient.CreateUniqueIDTeamControl(c_DbClient.TeamMembers,"TMTeamMemberID");
                r["TMFirstName"] = tb_FirstName.Text;
                r["TMLastName"] = tb_LastName.Text;
                r["TMAddress"] = tb_Address.Text;
                r["TMCity"] = tb_City.Text;
                r["TMState"] = tb_Region.Text;
                r["TMPostCode"] = tb_Zip.Text;
                r["TMPhone"] = tb_Phone.Text;
                r["TMMobilePhone"] = tb_MobilePhone.Text;
                r["TMEmail"] = tb_Email.Text;
                // The cast requires the selected item to be a DataRowView; the row stores the
                // function's ID, not its name.
                r["TMTeamFunctionID"] = ((DataRowView)cb_TeamFunction.SelectedItem)["TeamFunctionID"];
                r["TMUserName"] = tb_UserName.Text;
                r["TMPassword"] = tb_Paswword.Text;
                c_DbClient.AddTeamMember(r);
                // Rebinding shows the table as the client holds it after AddTeamMember.
                dgv_Roster.DataSource = c_DbClient.TeamMembers;
                tb_FirstName.Text = "";
                tb_LastName.Text = "";
                tb_Address.Text = "";
                tb_City.Text = "";
                tb_Region.Text = "";
                tb_Zip.Text = "";
                tb_Phone.Text = "";
                tb_MobilePhone.Text = "";
                tb_Email.Text = "";
                tb_UserName.Text = "";
                tb_Paswword.Text = "";   
            } else {
                SoldaRa.TMessageBox b_ErrorAdding = new SoldaRa.TMessageBox();
                b_ErrorAdding.Show("Username must be unique and can not be empty, password can not be empty", "Error adding team member", MessageBoxButtons.OK, SoldaRa.TMessageBox.MessageIcon.Warning);
            }
        }
        private bool UserNameIsUnique() {
            bool ReturnValue = true;
            // Exact, case-sensitive comparison, so "Bob" and "bob" count as different names; the
            // scan stops at the first match.
            for(int i = 0; i < c_DbClient.TeamMembers.Rows.Count; i ++) {
                if (tb_UserName.Text == c_DbClient.TeamMembers.Rows[i]["TMUserName"].ToString()) {
                    ReturnValue = false;
                    break;
                }
            }
            return ReturnValue;
        }

        private void dgv_Roster_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Any non-empty password displays as eight asterisks whatever its length, so "abc" and
            // "longpassword1" both show "********"; the return skips the team function branch.
            if (dgv_Roster.Columns[e.ColumnIndex].Name == "TMPassword" && e.Value != null && e.Value != DBNull.Value) {
                if (e.Value.ToString().Length > 0) {
                    e.Value = new string('*', 8);
                    e.FormattingApplied = true;
                }
                return;
            }
            // The DefaultView count check excludes indexes that have no view row, such as the
            // grid's new-row placeholder.
            if (dgv_Roster.Columns[e.ColumnIndex].Name == "TMTeamFunctionID" && e.RowIndex < c_DbClient.TeamMembers.DefaultView.Count && dgv_Roster.Rows[e.RowIndex].Visible && dgv_Roster.Rows[e.RowIndex].IsNewRow == false) {
                try {
                    e.FormattingApplied = true;
                    int TMTeamFunctionID = (int)c_DbClient.TeamMembers.DefaultView[e.RowIndex][e.ColumnIndex];
                    // A stored ID of 3 gives the filter "TeamFunctionID=3", and the first matching
                    // row's name is shown; if the cast fails or nothing matches, the exception is
                    // caught and e.Value stays as it was.
                    DataRow[] DataRow = c_DbClient.TeamFunctions.Select("TeamFunctionID=" + TMTeamFunctionID);
                   
                    string name = DataRow[0]["TeamFunctionName"].ToString();
                    e.Value = name;
                }
                catch {
                }
            }
        }
        #endregion
        #region Deleting team member

        private void btn_Remove_Click(object sender, EventArgs e) {
            DataGridViewSelectedRowCollection SelectedRows = dgv_Roster.SelectedRows;
            // With the grid's new-row placeholder counted, more than 2 rows means at least two
            // real members, so one always remains after removal.
            if(dgv_Roster.Rows.Count > 2) {
            if (SelectedRows.Count > 0) {
                // Only the first selected row is removed, even when several are selected.
                int RowIndex = SelectedRows[0].Index;
                if (dgv_Roster.Rows[RowIndex].IsNewRow == false) {
                    int id = (int)dgv_Roster.Rows[RowIndex].Cells["TMTeamMemberID"].Value;
                    // A false result means the member was not deleted; the grid is still rebound
                    // below.
                    if (c_DbClient.DeleteTeamMember(id) == false) {
                        SoldaRa.TMessageBox b_ErrorRemoving = new SoldaRa.TMessageBox();
                        b_ErrorRemoving.Show("Can not remove user as it's referenced in another database table", "Error removing user", MessageBoxButtons.OK, SoldaRa.TMessageBox.MessageIcon.Error);
                    }
                    dgv_Roster.DataSource = c_DbClient.TeamMembers;
                }
            }
            }
            else {
            SoldaRa.TMessageBox ErrorWarning = new SoldaRa.TMessageBox();
            ErrorWarning.Show("Can't remove last member, must always be one member listed in roster", "Error removing member", MessageBoxButtons.OK, SoldaRa.TMessageBox.MessageIcon.Warning);
        }
        }
        #endregion

        private void btn_SaveRoster_Click(object sender, EventArgs e) {
            // The save dialog receives the team member table itself.
            SaveRoster SaveForm = new SaveRoster(c_DbClient.TeamMembers);
            SaveForm.ShowDialog();
        }

        private void btn_LoadFromXML_Click(object sender, EventArgs e) {
            LoadRoster LoadForm = new LoadRoster(c_DbClient);
            LoadForm.ShowDialog();
            // Rebinding after the dialog closes shows whatever the load left in the client's
            // table.
            dgv_Roster.DataSource = c_DbClient.TeamMembers;
        }
    }
}
