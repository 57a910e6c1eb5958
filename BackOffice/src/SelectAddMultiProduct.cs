/*
 * Lets the user pick an existing multi-product group or request a new one, and exposes the chosen
 * group ID through MultiProductID for the caller to read after the form closes. On load each given
 * ID is matched to its first Orders row, and the list shows that row's size description from
 * ProductOption. Cancel leaves the ID at 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using SoldaRa;

namespace BackOffice
{
    public partial class SelectAddMultiProduct : Form
    {
        private int[] ai_MultiProducts;
        private int i_SelectedMultiProductID;
        DataBaseClient.DataBaseClient c_DbClient;
        
        public SelectAddMultiProduct(DataBaseClient.DataBaseClient DbClient, int[] MultiProducts)
        {
            c_DbClient = DbClient;
            ai_MultiProducts = MultiProducts;
            InitializeComponent();
        }

        private void SelectAddMultiProduct_Load(object sender, EventArgs e)
        {
            foreach (int intMultiProduct in ai_MultiProducts)
            {
                // Only the first Orders row with this MultiProductID is listed; an ID with no rows
                // throws at index 0.
                DataRow[] drOrder = c_DbClient.Orders.Select("MultiProductID = " + intMultiProduct);
                this.lb_ExistingMultiProducts.Items.Add(drOrder[0]);
                this.lb_ExistingMultiProducts.DisplayMember = "MultiProductID";
            }
        }

        private void lb_ExistingMultiProducts_Format(object sender, ListControlConvertEventArgs e)
        {
            // List items are DataRows, so the displayed text is replaced by the SizeDescription of
            // the product option the row refers to.
            DataRow drProduct = (DataRow)e.Value;
            int intProductOptionID = (int)drProduct["ProductOptionID"];
            DataRow[] drProductDetails = c_DbClient.ProductOption.Select("ProductOptionID = " + intProductOptionID);

            e.Value = drProductDetails[0]["SizeDescription"].ToString();
        }

        private void btn_AddToSelected_Click(object sender, EventArgs e)
        {
            DataRow drSelected = (DataRow)this.lb_ExistingMultiProducts.SelectedItem;
            
            // With nothing selected an error box is shown and the form stays open.
            if (drSelected != null)
            {
                MultiProductID = (int)drSelected["MultiProductID"];
                Close();
            }
            else
            {
                TMessageBox testBox = new TMessageBox();
                testBox.Show("No selection made", "Error adding image", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);
            }
            
            
        }

        private void btn_CreateNew_Click(object sender, EventArgs e)
        {
            // The new ID is whatever CreateUniqueIDOrders returns for the MultiProductID column of
            // Orders.
            MultiProductID = c_DbClient.CreateUniqueIDOrders(c_DbClient.Orders, "MultiProductID");
            Close();
        }

        /// <summary>
        /// Result read by the caller once the form closes: the selected ID, a newly created ID, or
        /// 0 after Cancel.
        /// </summary>
        public int MultiProductID
        {
            get 
            {
                return i_SelectedMultiProductID;
            }
            set
            {
                i_SelectedMultiProductID = value;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            MultiProductID = 0;
            Close();
        }
    }
}
