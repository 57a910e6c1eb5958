/*
 * Shows a fixed-size dialog whose labels are filled from the application's product name, version
 * and company. The Ok button, which is also the accept button, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenveDor
{
    /// <summary>
    /// About box: product, version and company of the launcher.
    /// </summary>
    public class About : Form
    {
        private Label lbl_Product;
        private Label lbl_Version;
        private Label lbl_Company;
        private Button btn_Ok;

        public About()
        {
            // Must run first, because the labels it creates are set just below.
            InitializeComponent();
            lbl_Product.Text = Application.ProductName;
            lbl_Version.Text = "Version " + Application.ProductVersion;
            lbl_Company.Text = Application.CompanyName;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Product = new Label();
            this.lbl_Version = new Label();
            this.lbl_Company = new Label();
            this.btn_Ok = new Button();
            this.SuspendLayout();
            // 
            // lbl_Product
            // 
            this.lbl_Product.AutoSize = true;
            this.lbl_Product.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lbl_Product.Location = new Point(12, 15);
            this.lbl_Product.Name = "lbl_Product";
            // 
            // lbl_Version
            // 
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.Location = new Point(12, 45);
            this.lbl_Version.Name = "lbl_Version";
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new Point(12, 68);
            this.lbl_Company.Name = "lbl_Company";
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Location = new Point(197, 95);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(75, 30);
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // About
            // 
            this.AcceptButton = this.btn_Ok;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ForeColor = Color.Silver;
            this.ClientSize = new Size(284, 137);
            this.Controls.Add(this.lbl_Product);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.lbl_Company);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About ZALVATIA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
