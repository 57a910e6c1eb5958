/*
 * Keeps a set of text values, one for each public string property declared on the class, in a
 * two-column table that a grid shows for editing. The export choices are read straight from public
 * controls. The constructor reflects over the class's own properties to make one row each with an
 * empty value, then binds the grid. Each property getter looks up its own row by name through
 * PropertyValue, so it returns whatever the table holds at that moment.
 */
using System;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SoldaRa
{
    /// <summary>
    /// The CataLook product properties: the values written into every product record and export
    /// line, edited as name and value rows, and the export choices read by ProductXml.
    /// </summary>
    public class CataLookProperties : System.Windows.Forms.Form
    {
        /// <summary>
        /// The grid is bound to dt_Properties in the constructor, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_Properties;
        private System.Windows.Forms.GroupBox gb_Export;
        private System.Windows.Forms.Label lbl_ImageBaseURL;
        private System.Windows.Forms.Label lbl_DownloadableBaseURL;
        private System.Windows.Forms.Label lbl_CategoryIdAllExport;
        /// <summary>
        /// These export controls are public fields, not properties, so the reflection in the
        /// constructor gives them no row in the table; callers read them directly.
        /// </summary>
        public System.Windows.Forms.TextBox tb_ImageBaseURL;
        public System.Windows.Forms.TextBox tb_DownloadableBaseURL;
        public System.Windows.Forms.TextBox tb_CategoryIdAllExport;
        public System.Windows.Forms.CheckBox chk_ExportAllFiles;
        public System.Windows.Forms.CheckBox chk_ExportFileDownloads;
        private System.Windows.Forms.Button btn_Done;

        /// <summary>
        /// One row per property below: Property (key) and Value, all text
        /// </summary>
        private DataTable dt_Properties = new DataTable("CataLookProperties");

        public CataLookProperties()
        {
            dt_Properties.Columns.Add("Property", typeof(string));
            dt_Properties.Columns.Add("Value", typeof(string));
            // Making Property the key lets Rows.Find in PropertyValue look a row up by name;
            // property names within one class are unique, so adding the rows cannot break the key.
            dt_Properties.PrimaryKey = new DataColumn[] { dt_Properties.Columns["Property"] };
            // DeclaredOnly leaves out the properties inherited from Form, so only the getters in
            // the Properties region match, one row each, in the order reflection returns them.
            foreach (PropertyInfo pi in typeof(CataLookProperties).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                dt_Properties.Rows.Add(pi.Name, "");
            }

            // The rows are made before the grid exists; binding after InitializeComponent gives
            // the grid its Property and Value columns, which the next line looks up by name.
            InitializeComponent();

            dgv_Properties.DataSource = dt_Properties;
            // Keeping the names read-only keeps each row's key equal to a property name, which
            // PropertyValue relies on.
            dgv_Properties.Columns["Property"].ReadOnly = true;
        }

        /// <summary>
        /// The grid forbids adding and deleting rows, so the table keeps exactly the one row per
        /// property made in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv_Properties = new System.Windows.Forms.DataGridView();
            this.gb_Export = new System.Windows.Forms.GroupBox();
            this.lbl_ImageBaseURL = new System.Windows.Forms.Label();
            this.lbl_DownloadableBaseURL = new System.Windows.Forms.Label();
            this.lbl_CategoryIdAllExport = new System.Windows.Forms.Label();
            this.tb_ImageBaseURL = new System.Windows.Forms.TextBox();
            this.tb_DownloadableBaseURL = new System.Windows.Forms.TextBox();
            this.tb_CategoryIdAllExport = new System.Windows.Forms.TextBox();
            this.chk_ExportAllFiles = new System.Windows.Forms.CheckBox();
            this.chk_ExportFileDownloads = new System.Windows.Forms.CheckBox();
            this.btn_Done = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Properties)).BeginInit();
            this.gb_Export.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_Properties
            // 
            this.dgv_Properties.AllowUserToAddRows = false;
            this.dgv_Properties.AllowUserToDeleteRows = false;
            this.dgv_Properties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Properties.BackgroundColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_Properties.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_Properties.Location = new System.Drawing.Point(12, 12);
            this.dgv_Properties.Name = "dgv_Properties";
            this.dgv_Properties.RowHeadersVisible = false;
            this.dgv_Properties.Size = new System.Drawing.Size(420, 330);
            this.dgv_Properties.TabIndex = 0;
            // 
            // gb_Export
            // 
            this.gb_Export.Controls.Add(this.lbl_ImageBaseURL);
            this.gb_Export.Controls.Add(this.tb_ImageBaseURL);
            this.gb_Export.Controls.Add(this.lbl_DownloadableBaseURL);
            this.gb_Export.Controls.Add(this.tb_DownloadableBaseURL);
            this.gb_Export.Controls.Add(this.lbl_CategoryIdAllExport);
            this.gb_Export.Controls.Add(this.tb_CategoryIdAllExport);
            this.gb_Export.Controls.Add(this.chk_ExportAllFiles);
            this.gb_Export.Controls.Add(this.chk_ExportFileDownloads);
            this.gb_Export.ForeColor = System.Drawing.Color.Silver;
            this.gb_Export.Location = new System.Drawing.Point(12, 348);
            this.gb_Export.Name = "gb_Export";
            this.gb_Export.Size = new System.Drawing.Size(420, 125);
            this.gb_Export.TabIndex = 1;
            this.gb_Export.TabStop = false;
            this.gb_Export.Text = "Export";
            // 
            // lbl_ImageBaseURL
            // 
            this.lbl_ImageBaseURL.Location = new System.Drawing.Point(6, 22);
            this.lbl_ImageBaseURL.Name = "lbl_ImageBaseURL";
            this.lbl_ImageBaseURL.Size = new System.Drawing.Size(150, 13);
            this.lbl_ImageBaseURL.Text = "Image base URL";
            // 
            // tb_ImageBaseURL
            // 
            this.tb_ImageBaseURL.Location = new System.Drawing.Point(160, 19);
            this.tb_ImageBaseURL.Name = "tb_ImageBaseURL";
            this.tb_ImageBaseURL.Size = new System.Drawing.Size(250, 20);
            this.tb_ImageBaseURL.TabIndex = 0;
            // 
            // lbl_DownloadableBaseURL
            // 
            this.lbl_DownloadableBaseURL.Location = new System.Drawing.Point(6, 48);
            this.lbl_DownloadableBaseURL.Name = "lbl_DownloadableBaseURL";
            this.lbl_DownloadableBaseURL.Size = new System.Drawing.Size(150, 13);
            this.lbl_DownloadableBaseURL.Text = "Downloadable base URL";
            // 
            // tb_DownloadableBaseURL
            // 
            this.tb_DownloadableBaseURL.Location = new System.Drawing.Point(160, 45);
            this.tb_DownloadableBaseURL.Name = "tb_DownloadableBaseURL";
            this.tb_DownloadableBaseURL.Size = new System.Drawing.Size(250, 20);
            this.tb_DownloadableBaseURL.TabIndex = 1;
            // 
            // lbl_CategoryIdAllExport
            // 
            this.lbl_CategoryIdAllExport.Location = new System.Drawing.Point(6, 74);
            this.lbl_CategoryIdAllExport.Name = "lbl_CategoryIdAllExport";
            this.lbl_CategoryIdAllExport.Size = new System.Drawing.Size(150, 13);
            this.lbl_CategoryIdAllExport.Text = "Category ID for all (optional)";
            // 
            // tb_CategoryIdAllExport
            // 
            this.tb_CategoryIdAllExport.Location = new System.Drawing.Point(160, 71);
            this.tb_CategoryIdAllExport.Name = "tb_CategoryIdAllExport";
            this.tb_CategoryIdAllExport.Size = new System.Drawing.Size(250, 20);
            this.tb_CategoryIdAllExport.TabIndex = 2;
            // 
            // chk_ExportAllFiles
            // 
            this.chk_ExportAllFiles.Location = new System.Drawing.Point(9, 97);
            this.chk_ExportAllFiles.Name = "chk_ExportAllFiles";
            this.chk_ExportAllFiles.Size = new System.Drawing.Size(150, 20);
            this.chk_ExportAllFiles.TabIndex = 3;
            this.chk_ExportAllFiles.Text = "Export all files";
            // 
            // chk_ExportFileDownloads
            // 
            this.chk_ExportFileDownloads.Location = new System.Drawing.Point(160, 97);
            this.chk_ExportFileDownloads.Name = "chk_ExportFileDownloads";
            this.chk_ExportFileDownloads.Size = new System.Drawing.Size(250, 20);
            this.chk_ExportFileDownloads.TabIndex = 4;
            this.chk_ExportFileDownloads.Text = "Export as file downloads";
            // 
            // btn_Done
            // 
            this.btn_Done.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Done.Location = new System.Drawing.Point(357, 481);
            this.btn_Done.Name = "btn_Done";
            this.btn_Done.Size = new System.Drawing.Size(75, 23);
            this.btn_Done.TabIndex = 2;
            this.btn_Done.Text = "Done";
            this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
            // 
            // CataLookProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(444, 516);
            this.Controls.Add(this.btn_Done);
            this.Controls.Add(this.gb_Export);
            this.Controls.Add(this.dgv_Properties);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CataLookProperties";
            this.Text = "CataLook Properties";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Properties)).EndInit();
            this.gb_Export.ResumeLayout(false);
            this.gb_Export.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btn_Done_Click(object sender, EventArgs e)
        {
            // Ends an edit still open in the grid so its value is kept
            dgv_Properties.EndEdit();
            this.Close();
        }

        /// <summary>
        /// Value of the row named after the calling property
        /// </summary>
        private string PropertyValue([CallerMemberName] string PropertyName = null)
        {
            // CallerMemberName makes the compiler pass the calling getter's name, so a call from
            // UnitCost looks up the row keyed UnitCost. Every getter has its row from the
            // constructor, so Find returns a row, and the result is the text typed in the grid or
            // an empty string for a blank cell.
            return dt_Properties.Rows.Find(PropertyName)["Value"].ToString();
        }

        #region Properties
        /// <summary>
        /// The getters only read their rows and there are no setters, so values change only through
        /// the grid.
        /// </summary>
        public string Category1ImportID { get { return PropertyValue(); } }
        public string Category1Name { get { return PropertyValue(); } }
        public string Category1Description { get { return PropertyValue(); } }
        public string Category1Image { get { return PropertyValue(); } }
        public string Category2ImportID { get { return PropertyValue(); } }
        public string Category2Name { get { return PropertyValue(); } }
        public string Category2Description { get { return PropertyValue(); } }
        public string Category2Image { get { return PropertyValue(); } }
        public string Category3 { get { return PropertyValue(); } }
        public string ProdName { get { return PropertyValue(); } }
        public string ProductNumber { get { return PropertyValue(); } }
        public string EAN { get { return PropertyValue(); } }
        public string ISBN { get { return PropertyValue(); } }
        public string Free1 { get { return PropertyValue(); } }
        public string Free2 { get { return PropertyValue(); } }
        public string Free3 { get { return PropertyValue(); } }
        public string KeyWords { get { return PropertyValue(); } }
        public string ProductImage { get { return PropertyValue(); } }
        public string UnitCost { get { return PropertyValue(); } }
        public string UnitCost2 { get { return PropertyValue(); } }
        public string UnitCost3 { get { return PropertyValue(); } }
        public string UnitCost4 { get { return PropertyValue(); } }
        public string UnitCost5 { get { return PropertyValue(); } }
        public string UnitCost6 { get { return PropertyValue(); } }
        public string Description { get { return PropertyValue(); } }
        public string DescriptionHTML { get { return PropertyValue(); } }
        public string URL { get { return PropertyValue(); } }
        public string Stock { get { return PropertyValue(); } }
        public string Weight { get { return PropertyValue(); } }
        public string Volume { get { return PropertyValue(); } }
        public string Length { get { return PropertyValue(); } }
        public string JpgWidth { get { return PropertyValue(); } }
        public string JpgHeight { get { return PropertyValue(); } }
        public string FreightCosts1 { get { return PropertyValue(); } }
        public string FreightCosts2 { get { return PropertyValue(); } }
        public string Featured { get { return PropertyValue(); } }
        public string SalePrice { get { return PropertyValue(); } }
        public string SaleStart { get { return PropertyValue(); } }
        public string SaleEnd { get { return PropertyValue(); } }
        public string Download { get { return PropertyValue(); } }
        public string ZIPPassWord { get { return PropertyValue(); } }
        public string DownLoadFile { get { return PropertyValue(); } }
        public string Archive { get { return PropertyValue(); } }
        public string CreatedByUser { get { return PropertyValue(); } }
        public string BulkPriceLimit1 { get { return PropertyValue(); } }
        public string BulkPriceLimit2 { get { return PropertyValue(); } }
        public string BulkPriceLimit3 { get { return PropertyValue(); } }
        public string BulkPriceLimit4 { get { return PropertyValue(); } }
        public string BulkPriceLimit5 { get { return PropertyValue(); } }
        public string DateCreated { get { return PropertyValue(); } }
        public string RoleID { get { return PropertyValue(); } }
        public string SubscriptionPeriod { get { return PropertyValue(); } }
        public string RecurringBilling { get { return PropertyValue(); } }
        public string TaxExempt { get { return PropertyValue(); } }
        public string ShipExempt { get { return PropertyValue(); } }
        public string InsuredValue { get { return PropertyValue(); } }
        public string PublicationStart { get { return PropertyValue(); } }
        public string PublicationEnd { get { return PropertyValue(); } }
        public string Status { get { return PropertyValue(); } }
        public string DonationItem { get { return PropertyValue(); } }
        public string PayPalSubsrciption { get { return PropertyValue(); } }
        public string UserRoleFees { get { return PropertyValue(); } }
        public string AdvCatsImportIDs { get { return PropertyValue(); } }
        #endregion
    }
}
