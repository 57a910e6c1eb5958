using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SoldaRa;

namespace FenveDor
{
    /// <summary>
    /// Shows the release notes of the named program (Resources\ReleaseNotes.txt beside it) and its
    /// version. The user can choose to see only the notes of the next release; that choice and
    /// the version seen are stored through RegistryControl, whose ShowReleaseNotes then decides
    /// whether the notes are shown at all.
    /// </summary>
    public class ReleaseNotes : Form
    {
        private string s_ExeName;

        private TextBox tb_Notes;
        private CheckBox chk_ShowOnlyNext;
        private Button btn_Ok;

        public ReleaseNotes(string ExeName)
        {
            s_ExeName = ExeName;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the notes unless the user chose to see only the next release's notes. The
        /// registry is read here, not in the constructor, so values the licence dialog stored
        /// first are kept.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            RegistryControl rc_Registry = new RegistryControl();
            if (!rc_Registry.ShowReleaseNotes)
                return DialogResult.Cancel;

            chk_ShowOnlyNext.Checked = rc_Registry.ShowOnlyNextReleaseNotes;
            string s_NotesFile = Path.Combine(Path.Combine(Application.StartupPath, "Resources"), "ReleaseNotes.txt");
            tb_Notes.Text = s_ExeName + " version " + ExeVersion() + "\r\n\r\n" +
                (File.Exists(s_NotesFile) ? File.ReadAllText(s_NotesFile) : "");
            tb_Notes.Select(0, 0);
            return base.ShowDialog();
        }

        private string ExeVersion()
        {
            string s_Exe = Path.Combine(Application.StartupPath, s_ExeName);
            if (File.Exists(s_Exe))
                return FileVersionInfo.GetVersionInfo(s_Exe).ProductVersion;
            return Application.ProductVersion;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            RegistryControl rc_Registry = new RegistryControl();
            rc_Registry.ShowOnlyNextReleaseNotes = chk_ShowOnlyNext.Checked;
            rc_Registry.Version = ExeVersion();
            rc_Registry.UpdateRegKeys();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tb_Notes = new TextBox();
            this.chk_ShowOnlyNext = new CheckBox();
            this.btn_Ok = new Button();
            this.SuspendLayout();
            // 
            // tb_Notes
            // 
            this.tb_Notes.BackColor = Color.FromArgb(64, 64, 64);
            this.tb_Notes.BorderStyle = BorderStyle.FixedSingle;
            this.tb_Notes.ForeColor = Color.Silver;
            this.tb_Notes.Location = new Point(12, 12);
            this.tb_Notes.Multiline = true;
            this.tb_Notes.Name = "tb_Notes";
            this.tb_Notes.ReadOnly = true;
            this.tb_Notes.ScrollBars = ScrollBars.Vertical;
            this.tb_Notes.Size = new Size(460, 220);
            // 
            // chk_ShowOnlyNext
            // 
            this.chk_ShowOnlyNext.AutoSize = true;
            this.chk_ShowOnlyNext.Location = new Point(12, 245);
            this.chk_ShowOnlyNext.Name = "chk_ShowOnlyNext";
            this.chk_ShowOnlyNext.Text = "Show release notes only for the next release";
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Location = new Point(397, 240);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(75, 30);
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // ReleaseNotes
            // 
            this.AcceptButton = this.btn_Ok;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ForeColor = Color.Silver;
            this.ClientSize = new Size(484, 282);
            this.ControlBox = false;
            this.Controls.Add(this.tb_Notes);
            this.Controls.Add(this.chk_ShowOnlyNext);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ReleaseNotes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Release notes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
