/*
 * A Windows form that shows logged exceptions in a grid and records new ones through the log
 * control. The grid is bound to the same DataTable that LogControl saves, so any row added or
 * deleted here is both shown and persisted by the next UpdateLog call. Each CatchException
 * overload may show a modal message box, then appends one row and saves it at once. Clear Log
 * reloads the table, marks every row deleted and saves. The checkbox turns saving on or off.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace DebugAndLog
{
    /// <summary>
    /// Form that shows and stores exceptions. Opening it reads the log database and trims it to the
    /// kept record count.
    /// </summary>
    public class Debugging : Form
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private CheckBox chk_LogExceptions;
        private Button btn_Close;
        private Button btn_ClearLog;
        private DataGridView dgv_Exceptions;

        private DataTable dt_ExceptionLog;

        /// <summary>
        /// Gates the message box in both overloads and starts true.
        /// </summary>
        private bool b_ShowMessage = true;
        /// <summary>
        /// Gates saving. It starts true to agree with chk_LogExceptions, which the designer also
        /// sets to checked.
        /// </summary>
        private bool b_SaveLog = true;

        private ZALVATIALogDataBaseControl LogControl;


        public Debugging()
        {
            LogControl = new ZALVATIALogDataBaseControl();
            // Must run before DataSource is set below, because it creates dgv_Exceptions.
            InitializeComponent();

            // The grid shows the same table that the log control saves. Rows added here appear in
            // the grid and are written by UpdateLog.
            dt_ExceptionLog = LogControl.Log;
            this.dgv_Exceptions.DataSource = dt_ExceptionLog;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            // Runs whether or not disposing is true, so the base form always gets its own cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The message box is modal, so saving waits until the user dismisses it. e must not be
        /// null, because its full text is stored.
        /// </summary>
        public void CatchException(string FromFunction, string Message, Exception e)
        {
            if (b_ShowMessage)
                MessageBox.Show(Message, FromFunction);

            if (b_SaveLog)
            {
                // NewRow gives a row with the table's columns that is not yet in the table.
                // Rows.Add below attaches it.
                DataRow r = dt_ExceptionLog.NewRow();

                // The enum is stored by name, as the text "EXCEPTION", not as its number.
                r[ZALVATIALogDataBaseControl.LogTableColumns.LogType] = ZALVATIALogDataBaseControl.LogType.EXCEPTION.ToString();
                r[ZALVATIALogDataBaseControl.LogTableColumns.CMethod] = FromFunction;
                r[ZALVATIALogDataBaseControl.LogTableColumns.Message] = Message;
                r[ZALVATIALogDataBaseControl.LogTableColumns.FullException] = e.ToString();
                // An empty string is stored rather than leaving the column unset.
                r[ZALVATIALogDataBaseControl.LogTableColumns.Comment] = "";
                // Local time, not UTC.
                r[ZALVATIALogDataBaseControl.LogTableColumns.DTime] = DateTime.Now;

                dt_ExceptionLog.Rows.Add(r);
                // Each logged exception is saved at once, one save per call.
                LogControl.UpdateLog();
            }
        }

        /// <summary>
        /// The box appears only when both the form flag and ShowMessage are true. The comment
        /// follows the message after a blank line.
        /// </summary>
        public void CatchException(string FromFunction, string Message, Exception e, string Comment, bool ShowMessage)
        {
            // Either flag being false suppresses the box. Saving still follows.
            if (b_ShowMessage)
                if(ShowMessage)
                    MessageBox.Show(Message + "\r\n\r\n" + Comment, FromFunction);

            if (b_SaveLog)
            {
                DataRow r = dt_ExceptionLog.NewRow();

                r[ZALVATIALogDataBaseControl.LogTableColumns.LogType] = ZALVATIALogDataBaseControl.LogType.EXCEPTION.ToString();
                r[ZALVATIALogDataBaseControl.LogTableColumns.CMethod] = FromFunction;
                r[ZALVATIALogDataBaseControl.LogTableColumns.Message] = Message;
                r[ZALVATIALogDataBaseControl.LogTableColumns.FullException] = e.ToString();
                // The caller's Comment is stored as given, unlike the other overload's empty
                // string.
                r[ZALVATIALogDataBaseControl.LogTableColumns.Comment] = Comment;
                r[ZALVATIALogDataBaseControl.LogTableColumns.DTime] = DateTime.Now;

                dt_ExceptionLog.Rows.Add(r);
                LogControl.UpdateLog();
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // A form opened with Show is disposed by Close. One opened with ShowDialog is only
            // hidden.
            this.Close();
        }

        private void btn_ClearLog_Click(object sender, EventArgs e)
        {
            // Reloaded first, so rows this form logged itself carry the IDs they were stored
            // under. Delete only marks stored rows, so Rows.Count stays fixed while the loop runs.
            // UpdateLog then removes them from the database.
            LogControl.RefreshLog();
            for (int i = 0; i < dt_ExceptionLog.Rows.Count; i++)
                dt_ExceptionLog.Rows[i].Delete();

            // This save turns the marked rows into deletions. Until then the rows stay in the
            // table as Deleted.
            LogControl.UpdateLog();
        }

        private void chk_LogExceptions_CheckedChanged(object sender, EventArgs e)
        {
            // This affects saving only; message boxes still appear.
            b_SaveLog = chk_LogExceptions.Checked;
        }

        private void Debugging_Load(object sender, EventArgs e)
        {
            // The designer style draws Silver text on a Silver background. This makes the text
            // dark grey so it can be read.
            this.dgv_Exceptions.DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            this.dgv_Exceptions.DefaultCellStyle.BackColor = Color.Silver;
            // Selection swaps the normal colours: dark grey text on Silver becomes Silver text on
            // dark grey.
            this.dgv_Exceptions.DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);
            this.dgv_Exceptions.DefaultCellStyle.SelectionForeColor = Color.Silver;
        }

        /// <summary>
        /// groupBox1 docks to the top at 495 of the 534 client pixels. That leaves a 39-pixel strip
        /// where the checkbox (y 504) and the buttons (y 501, 23 high) sit.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Debugging));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv_Exceptions = new System.Windows.Forms.DataGridView();
            this.chk_LogExceptions = new System.Windows.Forms.CheckBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_ClearLog = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Exceptions)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv_Exceptions);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 495);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exceptions";
            // 
            // dgv_Exceptions
            // 
            this.dgv_Exceptions.AllowUserToAddRows = false;
            this.dgv_Exceptions.AllowUserToDeleteRows = false;
            this.dgv_Exceptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))); ;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Exceptions.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Exceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Exceptions.Location = new System.Drawing.Point(3, 16);
            this.dgv_Exceptions.Name = "dgv_Exceptions";
            this.dgv_Exceptions.ReadOnly = true;
            this.dgv_Exceptions.Size = new System.Drawing.Size(856, 476);
            this.dgv_Exceptions.TabIndex = 0;
            // 
            // chk_LogExceptions
            // 
            this.chk_LogExceptions.AutoSize = true;
            this.chk_LogExceptions.Checked = true;
            this.chk_LogExceptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_LogExceptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chk_LogExceptions.Location = new System.Drawing.Point(12, 504);
            this.chk_LogExceptions.Name = "chk_LogExceptions";
            this.chk_LogExceptions.Size = new System.Drawing.Size(96, 17);
            this.chk_LogExceptions.TabIndex = 1;
            this.chk_LogExceptions.Text = "Log Exceptions";
            this.chk_LogExceptions.UseVisualStyleBackColor = true;
            this.chk_LogExceptions.CheckedChanged += new System.EventHandler(this.chk_LogExceptions_CheckedChanged);
            // 
            // btn_Close
            // 
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(775, 501);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_ClearLog
            // 
            this.btn_ClearLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ClearLog.Location = new System.Drawing.Point(694, 501);
            this.btn_ClearLog.Name = "btn_ClearLog";
            this.btn_ClearLog.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearLog.TabIndex = 3;
            this.btn_ClearLog.Text = "Clear Log";
            this.btn_ClearLog.UseVisualStyleBackColor = true;
            this.btn_ClearLog.Click += new System.EventHandler(this.btn_ClearLog_Click);
            // 
            // Debugging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(862, 534);
            this.Controls.Add(this.btn_ClearLog);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.chk_LogExceptions);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Debugging";
            this.Text = "Exception Log";
            this.Load += new System.EventHandler(this.Debugging_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Exceptions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
