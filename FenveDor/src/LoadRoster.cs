/*
 * Lets the user pick an XML file and reads it into a schema-less DataTable. Each row that passes
 * the checks is copied into a fresh team-member row from the database client, given a new ID, and
 * handed to AddTeamMember. A missing path or unreadable XML shows a message and returns before
 * anything is added. After the loop the form closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SoldaRa;

namespace FenveDor
{
    /// <summary>
    /// Loads team members from a roster XML file written by SaveRoster and adds them to the
    /// server's roster. Each member gets a new ID; members whose username is already in the roster
    /// (or empty), or whose team function does not exist, are skipped, so usernames stay unique.
    /// </summary>
    public class LoadRoster : Form
    {
        private DataBaseClient.DataBaseClient c_DbClient;

        private Label lbl_FileName;
        private TextBox tb_FileName;
        private Button btn_Browse;
        private Button btn_Load;
        private Button btn_Cancel;
        private OpenFileDialog ofd_Roster;

        public LoadRoster(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            InitializeComponent();
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            if (ofd_Roster.ShowDialog() == DialogResult.OK)
                tb_FileName.Text = ofd_Roster.FileName;
        }

        private void btn_Load_Click(object sender, EventArgs e)
        {
            TMessageBox tmb_Main = new TMessageBox();
            DataTable dt_Roster = new DataTable();
            int i_Added = 0;
            int i_Skipped = 0;

            // The trimmed path is checked here and reused unchanged by ReadXml below.
            if (!File.Exists(tb_FileName.Text.Trim()))
            {
                tmb_Main.Show("Choose an existing roster file", "Load roster", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }
            try
            {
                // A file that cannot be parsed throws here, so nothing is added.
                dt_Roster.ReadXml(tb_FileName.Text.Trim());
            }
            catch (Exception ex)
            {
                tmb_Main.Show("The file is not a roster saved by ZALVATIA:\r\n" + ex.Message, "Load roster", MessageBoxButtons.OK, TMessageBox.MessageIcon.FORBIDDEN);
                return;
            }

            for (int i = 0; i < dt_Roster.Rows.Count; i++)
            {
                // Read again for every row, so members added from this file count too.
                DataTable dt_TeamMembers = c_DbClient.TeamMembers;
                DataRow r_Loaded = dt_Roster.Rows[i];
                string s_UserName = r_Loaded["TMUserName"].ToString();

                // The checks stop at the first one that holds, so an empty name skips both Select
                // calls. Quotes are doubled so that O'Neil becomes TMUserName = 'O''Neil' in the
                // filter.
                if (s_UserName == string.Empty ||
                    dt_TeamMembers.Select("TMUserName = '" + s_UserName.Replace("'", "''") + "'").Length > 0 ||
                    c_DbClient.TeamFunctions.Select("TeamFunctionID = " + Convert.ToInt32(r_Loaded["TMTeamFunctionID"])).Length == 0)
                {
                    i_Skipped++;
                    continue;
                }

                DataRow r = dt_TeamMembers.NewRow();
                // Only columns present in both tables are copied; the other columns keep the new
                // row's defaults.
                foreach (DataColumn dc in dt_TeamMembers.Columns)
                {
                    if (dt_Roster.Columns.Contains(dc.ColumnName))
                        r[dc.ColumnName] = r_Loaded[dc.ColumnName];
                }
                // This comes after the copy loop on purpose, so any TMTeamMemberID read from the
                // file is overwritten with a fresh one.
                r["TMTeamMemberID"] = c_DbClient.CreateUniqueIDTeamControl(dt_TeamMembers, "TMTeamMemberID");
                c_DbClient.AddTeamMember(r);
                i_Added++;
            }

            // With no skips the form closes without a message, even if the file held zero rows.
            if (i_Skipped > 0)
            {
                tmb_Main.Show(i_Added.ToString() + " team members loaded.\r\n" + i_Skipped.ToString() +
                    " skipped: username empty or already in the roster, or unknown team function.",
                    "Load roster", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_FileName = new Label();
            this.tb_FileName = new TextBox();
            this.btn_Browse = new Button();
            this.btn_Load = new Button();
            this.btn_Cancel = new Button();
            this.ofd_Roster = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // lbl_FileName
            // 
            this.lbl_FileName.AutoSize = true;
            this.lbl_FileName.Location = new Point(12, 15);
            this.lbl_FileName.Name = "lbl_FileName";
            this.lbl_FileName.Text = "Roster file";
            // 
            // tb_FileName
            // 
            this.tb_FileName.BackColor = Color.FromArgb(224, 224, 224);
            this.tb_FileName.BorderStyle = BorderStyle.FixedSingle;
            this.tb_FileName.ForeColor = Color.FromArgb(64, 64, 64);
            this.tb_FileName.Location = new Point(80, 12);
            this.tb_FileName.Name = "tb_FileName";
            this.tb_FileName.Size = new Size(300, 20);
            // 
            // btn_Browse
            // 
            this.btn_Browse.FlatStyle = FlatStyle.Flat;
            this.btn_Browse.Location = new Point(386, 10);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new Size(75, 23);
            this.btn_Browse.Text = "Browse...";
            this.btn_Browse.Click += new EventHandler(this.btn_Browse_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.FlatStyle = FlatStyle.Flat;
            this.btn_Load.Location = new Point(305, 45);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new Size(75, 30);
            this.btn_Load.Text = "Load";
            this.btn_Load.Click += new EventHandler(this.btn_Load_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel.Location = new Point(386, 45);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 30);
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // ofd_Roster
            // 
            this.ofd_Roster.Filter = "Roster XML (*.xml)|*.xml";
            this.ofd_Roster.Title = "Load roster from XML";
            // 
            // LoadRoster
            // 
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ForeColor = Color.Silver;
            this.ClientSize = new Size(473, 87);
            this.Controls.Add(this.lbl_FileName);
            this.Controls.Add(this.tb_FileName);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LoadRoster";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Load roster from XML";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
