/*
 * Dialog that writes a DataTable to an XML file the user picks. SaveProducts reuses it through the
 * protected constructor with its own table name, which sets the form's name, its caption and the
 * error title. Browse only fills the path box. Save writes to whatever path the box holds and
 * closes the form. A failed write shows an error instead and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace SoldaRa
{
    /// <summary>
    /// Dialog that saves the categories to an XML file with their schema, so that LoadCategories can read
    /// them back with their column types. SaveProducts does the same for the products.
    /// </summary>
    public class SaveCategories : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.TextBox tb_SaveFile;
        private System.Windows.Forms.SaveFileDialog sfd_Table;

        private DataTable dt_Table;

        private string str_TableName;

        public SaveCategories(DataTable Categories) : this(Categories, "Categories")
        {
        }

        /// <summary>
        /// For SaveProducts, TableName is "Products", which gives the form the Name "SaveProducts"
        /// and the caption "Save Products".
        /// </summary>
        protected SaveCategories(DataTable Table, string TableName)
        {
            dt_Table = Table;
            str_TableName = TableName;
            InitializeComponent();
            this.Name = "Save" + TableName;
            this.Text = "Save " + TableName;
        }

        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.tb_SaveFile = new System.Windows.Forms.TextBox();
            this.sfd_Table = new System.Windows.Forms.SaveFileDialog();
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
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Location = new System.Drawing.Point(175, 83);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(155, 40);
            this.btn_Save.TabIndex = 8;
            this.btn_Save.Text = "Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Browse);
            this.groupBox1.Controls.Add(this.tb_SaveFile);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 65);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Save to XML:";
            // 
            // btn_Browse
            // 
            this.btn_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Browse.Location = new System.Drawing.Point(250, 30);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(60, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // tb_SaveFile
            // 
            this.tb_SaveFile.Location = new System.Drawing.Point(6, 30);
            this.tb_SaveFile.Name = "tb_SaveFile";
            this.tb_SaveFile.Size = new System.Drawing.Size(238, 20);
            this.tb_SaveFile.TabIndex = 1;
            // 
            // sfd_Table
            // 
            this.sfd_Table.DefaultExt = "xml";
            this.sfd_Table.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // SaveCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.ClientSize = new System.Drawing.Size(346, 136);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            // Closes without writing anything.
            this.Close();
        }

        private void btn_Browse_Click(object sender, System.EventArgs e)
        {
            // Cancelling the file dialog leaves the path already in the box unchanged.
            if (sfd_Table.ShowDialog() == DialogResult.OK)
            {
                tb_SaveFile.Text = sfd_Table.FileName;
            }
        }

        /// <summary>
        /// Writes the rows with the table's schema, so column names, order and types come back as
        /// they are now.
        /// </summary>
        private void btn_Save_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty or unusable path makes WriteXml throw, which goes to the catch below.
                dt_Table.WriteXml(tb_SaveFile.Text, XmlWriteMode.WriteSchema);
            }
            catch
            {
                TMessageBox TmNew = new TMessageBox();
                // The table name is lower-cased for the title, so for SaveProducts it reads "Error
                // saving products".
                TmNew.Show("Error writing xml file", "Error saving " + str_TableName.ToLower(), System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                // Returns before Close, so the dialog stays open and the user can pick another
                // path.
                return;
            }
            this.Close();
        }
    }
}//namespace
