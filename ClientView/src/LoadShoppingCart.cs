/*
 * Dialog that replaces the current cart with a saved one, found by name. If the name exists, it
 * deletes each row of the client's cart, adds each saved item, copies the saved customer details
 * into its properties and closes. If not, it shows an error and stays open. The caller reads
 * ShoppingCart and the customer properties after the dialog closes.
 */
using System;
using System.Windows.Forms;

using DataBaseClient;
using SoldaRa;
using System.Data;

namespace ClientView
{
    public partial class LoadShoppingCart : Form
    {
        /// <summary>
        /// The empty table is replaced in the constructor by the client's Cart, which ShoppingCart
        /// then returns.
        /// </summary>
        private DataTable dt_ShoppingCart = new DataTable();
        private DataBaseClient.DataBaseClient c_DbClient;


        /// <summary>
        /// Customer fields default to empty strings and false, so after Cancel or a failed lookup
        /// the caller reads these defaults; only LoadCustomerInfo sets them.
        /// </summary>
        private string str_FirstName = "";
        private string str_LastName = "";
        private string str_StreetAddress = "";
        private string str_Zip = "";
        private string str_City = "";
        private string str_State = "";
        private string str_Email = "";
        private string str_Phone = "";
        private string str_Mobile = "";
        private bool b_EmailList = false;


        public LoadShoppingCart(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            
            dt_ShoppingCart = c_DbClient.Cart;
            InitializeComponent();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Retreive_Click(object sender, EventArgs e)
        {
            TMessageBox MsgBox = new TMessageBox();

            // The name is trimmed for every lookup, so " Smith " and "Smith" find the same cart;
            // the error message shows the untrimmed text.
            if (c_DbClient.CheckIfCartExists(tb_ShoppingCartName.Text.Trim()))
            {
                // Empty the current shopping cart

                foreach (DataRow dRow in dt_ShoppingCart.Rows)
                {
                    // The CurrentCartID column is cast to int, so a DBNull or non-int value throws
                    // InvalidCastException.
                    c_DbClient.DeleteCartItem((int)dRow["CurrentCartID"]);
                }

                // Load the selected shopping cart
                DataTable dtSelectedCart = c_DbClient.LoadShoppingCart(tb_ShoppingCartName.Text.Trim());
                foreach (DataRow dRow in dtSelectedCart.Rows)
                {
                    // Every saved item is added with a fixed quantity of 1, keyed by its image,
                    // product option and multi-product IDs.
                    c_DbClient.AddToCart((int)dRow["ImageID"], (int)dRow["ProductOptionID"], 1, "Not implemented", (int)dRow["MultiProductID"]);
                }

                // Load the customer info.
                LoadCustomerInfo();

                // Success is reported only after the cart and customer info have loaded; an
                // exception in any earlier step skips the message and the close.
                MsgBox.Show("Your shopping cart has been succesfully retreived.", "Shopping cart retreived", MessageBoxButtons.OK, TMessageBox.MessageIcon.Information);
                this.Close();
            }
            else
            {
                MsgBox.Show("No shopping cart exists with name: " + tb_ShoppingCartName.Text, "Error retreiving cart", MessageBoxButtons.OK, TMessageBox.MessageIcon.Error);
            }
        }

        /// <summary>
        /// The array must hold at least ten entries in this order: first name, last name, street,
        /// zip, city, state, email, phone, mobile, email-list flag. Fewer entries raise
        /// IndexOutOfRangeException.
        /// </summary>
        private void LoadCustomerInfo()
        {
            string[] CustomerInfo = c_DbClient.LoadShoppingCartCustomerInfo(tb_ShoppingCartName.Text.Trim());


            this.FirstName = CustomerInfo[0];
            this.LastName = CustomerInfo[1];
            this.StreetAddress = CustomerInfo[2];
            this.Zip = CustomerInfo[3];
            this.City = CustomerInfo[4];
            this.State = CustomerInfo[5];
            this.Email = CustomerInfo[6];
            this.Phone = CustomerInfo[7];
            this.Mobile = CustomerInfo[8];
            // Convert.ToBoolean accepts "True" or "False" in any case and returns false for null.
            // Any other text, such as "1", throws FormatException.
            this.EmailList = Convert.ToBoolean(CustomerInfo[9]);
        }

        public DataTable ShoppingCart
        {
            get { return dt_ShoppingCart; }
        }

        public string FirstName
        {
            get { return str_FirstName; }
            set { str_FirstName = value;  }
        }

        public string LastName
        {
            get { return str_LastName; }
            set { str_LastName = value; }
        }

        public string StreetAddress
        {
            get { return str_StreetAddress; }
            set { str_StreetAddress = value; }
        }

        public string Zip
        {
            get { return str_Zip; }
            set { str_Zip = value; }
        }

        public string City
        {
            get { return str_City; }
            set { str_City = value; }
        }

        public string State
        {
            get { return str_State; }
            set { str_State = value; }
        }

        public string Email
        {
            get { return str_Email; }
            set { str_Email = value; }
        }

        public string Phone
        {
            get { return str_Phone; }
            set { str_Phone = value; }
        }

        public string Mobile
        {
            get { return str_Mobile; }
            set { str_Mobile = value; }
        }

        public bool EmailList
        {
            get { return b_EmailList; }
            set { b_EmailList = value; }
        }


        /// <summary>
        /// Focusing the box and selecting its text on load means typing replaces whatever the box
        /// already holds.
        /// </summary>
        private void LoadShoppingCart_Load(object sender, EventArgs e)
        {
            this.tb_ShoppingCartName.Focus();
            tb_ShoppingCartName.SelectAll();
        }

        private void tb_ShoppingCartName_MouseClick(object sender, MouseEventArgs e)
        {
            // When the setting is on, each click opens a modal keyboard seeded with the current
            // text. Whatever it returns after ShowDialog overwrites the box.
            if (ClientView.Properties.Settings.Default.VirtualKeyboard == true)
            {
                SoldaRa.VirtualKeyboard KeyboardInput = new SoldaRa.VirtualKeyboard();
                KeyboardInput.InputName = "Shopping cart name";
                KeyboardInput.KeyboardInput = tb_ShoppingCartName.Text;
                KeyboardInput.ShowDialog();
                tb_ShoppingCartName.Text = KeyboardInput.KeyboardInput;
            }
        }
    }
}
