/*
 * Lets the user pick a file and writes a copy of a roster table to it as XML with its schema. The
 * constructor stores the table it is given. Browse fills the file name box from a save dialog.
 * Save checks the box, writes the copy and closes with an OK result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SoldaRa;

namespace FenveDor
{
    /// <summary>
    /// Saves the roster (the TeamMembers table) to an XML file with its schema, so LoadRoster can
    /// read it back with typed columns. The file holds the passwords as they are stored.
    /// </summary>
    public class SaveRoster : Form
    {
        private DataTable dt_TeamMembers;

        private Label lbl_FileName;
        private TextBox tb_FileName;
        private Button btn_Browse;
        private Button btn_Save;
        private Button btn_Cancel;
        private SaveFileDialog sfd_Roster;

        public SaveRoster(DataTable TeamMembers)
        {
            // Only the reference is kept, and the table is read when Save is clicked, so rows
            // changed in between are written too.
            dt_TeamMembers = TeamMembers;
            InitializeComponent();
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            if (sfd_Roster.ShowDialog() == DialogResult.OK)
                tb_FileName.Text = sfd_Roster.FileName;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            TMessageBox tmb_Main = new TMessageBox();
            // A name made only of whitespace counts as no file name, and nothing is written.
            if (tb_FileName.Text.Trim() == string.Empty)
            {
                tmb_Main.Show("Choose a file to save the roster to", "Save roster", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }
            try
            {
                // The table is copied so the table name is fixed whatever the server called it.
                DataTable dt_Roster = dt_TeamMembers.Copy();
                dt_Roster.TableName = "TeamMembers";
                dt_Roster.WriteXml(tb_FileName.Text.Trim(), XmlWriteMode.WriteSchema);
                // OK tells the caller that a file was written; Cancel and closing the window give
                // no OK result.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception from the copy or the write lands here, and the form stays open so
                // another file name can be tried.
                tmb_Main.Show("The roster could not be saved:\r\n" + ex.Message, "Save roster", MessageBoxButtons.OK, TMessageBox.MessageIcon.FORBIDDEN);
            }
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
            this.btn_Save = new Button();
            this.btn_Cancel = new Button();
            this.sfd_Roster = new SaveFileDialog();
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
            // btn_Save
            // 
            this.btn_Save.FlatStyle = FlatStyle.Flat;
            this.btn_Save.Location = new Point(305, 45);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new Size(75, 30);
            this.btn_Save.Text = "Save";
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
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
            // sfd_Roster
            // 
            this.sfd_Roster.DefaultExt = "xml";
            this.sfd_Roster.Filter = "Roster XML (*.xml)|*.xml";
            this.sfd_Roster.Title = "Save roster as XML";
            // 
            // SaveRoster
            // 
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ForeColor = Color.Silver;
            this.ClientSize = new Size(473, 87);
            this.Controls.Add(this.lbl_FileName);
            this.Controls.Add(this.tb_FileName);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SaveRoster";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save roster as XML";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
