/*
 * Works on the cart table shared through the database client. BindCart reduces the cart to one row
 * per MultiProductID group, prices each group once and passes the product sum to the payment
 * calculation, which supplies the tax, shipping and total labels. Remove, restore and empty change
 * the cart, then call BindCart and refresh the mini cart so both views agree. Checkout runs its
 * checks in a fixed order: empty cart, required fields, email pattern, minimum photos. Only then
 * does it write the customer row, then orders keyed to the returned customer ID, and last empties
 * the cart.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SoldaRa;
using MultiProduct;
using PaymentCalculations;

namespace ClientView
{
    /// <summary>
    /// The full shopping cart opened from the mini cart: the items with their totals, the customer
    /// details, saving and restoring the cart, and the checkout that turns the cart into a customer
    /// with orders. Payment is taken at the counter.
    /// </summary>
    public partial class ClientMainCart : Form
    {
        /// <summary>
        /// Source of every table read and written here. SalesSettings is read through Rows[0]
        /// without a guard, so an empty settings table throws.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;
        /// <summary>
        /// Kept in step after each cart change; emptying the cart is done through it.
        /// </summary>
        private ClientMiniCart c_MiniCart;
        private MultiProductHelper c_MultiProductHelper = new MultiProductHelper();
        /// <summary>
        /// Built in the constructor after c_DbClient is assigned, because it takes the database
        /// client.
        /// </summary>
        private PaymentCalculation c_PaymentCalculation;
        /// <summary>
        /// Only passed to MultiProductImage for group thumbnails; single-image thumbnails come from
        /// RemoteGetThumbnail at whatever size it returns.
        /// </summary>
        private Size si_ThumbSize = new Size(50, 50);
        private string str_Username = "Customer"; //Username written as seller of the orders

        public ClientMainCart(DataBaseClient.DataBaseClient DbClient, ClientMiniCart MiniCart, bool TopMost)
        {
            c_DbClient = DbClient;
            c_MiniCart = MiniCart;
            InitializeComponent();
            // Set after InitializeComponent, so the caller's value wins over anything the form's
            // layout code sets.
            this.TopMost = TopMost;
            c_PaymentCalculation = new PaymentCalculation(c_DbClient);

            // Required fields are marked with a star; the email list is offered when the sales
            // settings say so.
            DataRow SalesSettings = c_DbClient.SalesSettings.Rows[0];
            // The dictionary is built here only for its labels; checkout rebuilds it from the same
            // settings, so the starred fields are the ones checked.
            foreach (Label lbl in RequiredFields(SalesSettings).Keys)
                lbl.Text = lbl.Text + " *";
            chk_EmailList.Visible = Convert.ToBoolean(SalesSettings["EmailListOption"]);

            // Must come after the payment calculation is created, since BindCart calls
            // SetOrderCosts on it.
            BindCart();
        }

        /// <summary>
        /// Its value is written into SoldBy on every order; it stays "Customer" unless the opener
        /// sets it before checkout.
        /// </summary>
        public string Username
        {
            get { return str_Username; }
            set { str_Username = value; }
        }

        /// <summary>
        /// The label and text box of each customer field the sales settings require.
        /// </summary>
        private System.Collections.Generic.Dictionary<Label, TextBox> RequiredFields(DataRow SalesSettings)
        {
            // Keyed by label, and each label is added at most once, so Add never meets a duplicate
            // key.
            System.Collections.Generic.Dictionary<Label, TextBox> Fields = new System.Collections.Generic.Dictionary<Label, TextBox>();
            if (Convert.ToBoolean(SalesSettings["FirstNameRequired"])) Fields.Add(lbl_FirstName, tb_FirstName);
            if (Convert.ToBoolean(SalesSettings["LastNameRequired"])) Fields.Add(lbl_LastName, tb_LastName);
            if (Convert.ToBoolean(SalesSettings["StreetAddressRequired"])) Fields.Add(lbl_StreetAddress, tb_StreetAddress);
            if (Convert.ToBoolean(SalesSettings["PostCodeRequired"])) Fields.Add(lbl_Zip, tb_Zip);
            if (Convert.ToBoolean(SalesSettings["CityRequired"])) Fields.Add(lbl_City, tb_City);
            if (Convert.ToBoolean(SalesSettings["RegionRequired"])) Fields.Add(lbl_State, tb_State);
            if (Convert.ToBoolean(SalesSettings["EmailRequired"])) Fields.Add(lbl_Email, tb_Email);
            if (Convert.ToBoolean(SalesSettings["PhoneRequired"])) Fields.Add(lbl_Phone, tb_Phone);
            if (Convert.ToBoolean(SalesSettings["MobilePhoneRequired"])) Fields.Add(lbl_Mobile, tb_Mobile);
            return Fields;
        }

        /// <summary>
        /// Lists the cart with one row per product (a multi-photo product is one row for its
        /// group) and shows the totals.
        /// </summary>
        private void BindCart()
        {
            DataTable Cart = c_DbClient.Cart;
            // Copy keeps the shared Cart table out of DistinctDataTable's hands; the original Cart
            // is still used below to count each group's photos.
            DataTable CartView = c_MultiProductHelper.DistinctDataTable(Cart.Copy(), "MultiProductID");
            DataTable Images = c_DbClient.Images;
            DataTable ProductOption = c_DbClient.ProductOption;
            DataRow SalesSettings = c_DbClient.SalesSettings.Rows[0];
            decimal ProductSum = 0;

            dgv_Items.Rows.Clear();
            foreach (DataRow dr in CartView.Rows)
            {
                int MultiProductID = (int)dr["MultiProductID"];
                // Indexing [0] throws when no option matches the cart row's ProductOptionID.
                DataRow Option = ProductOption.Select("ProductOptionID = " + dr["ProductOptionID"])[0];
                int MaxPhotos = Convert.ToInt32(Option["MaxPhotos"]);
                // Counts every cart row sharing the group's ID; for example 3 rows with
                // MultiProductID 7 and MaxPhotos 4 show as "3/4".
                int Photos = Cart.Select("MultiProductID = " + MultiProductID).Length;

                // A multi-photo product is priced once for its group.
                decimal Price = Convert.ToDecimal(Option["Price"]) * (int)dr["Quantity"];
                // Example: option price 12.50 with quantity 2 adds 25.00, whether the group holds
                // one photo or four.
                ProductSum += Price;

                // A 1x1 placeholder, so the row is still listed when no image row matches or
                // building the thumbnail throws.
                Image Thumb = new Bitmap(1, 1);
                try
                {
                    if (MaxPhotos > 1)
                        Thumb = c_MultiProductHelper.MultiProductImage(MaxPhotos, Convert.ToInt32(Option["MinPhotos"]), Photos, Path.Combine(Application.StartupPath, "Resources", "MultiProduct.jpg"), si_ThumbSize);
                    else
                    {
                        DataRow[] ImageRows = Images.Select("ImageID = " + dr["ImageID"]);
                        if (ImageRows.Length > 0)
                            Thumb = c_DbClient.RemoteGetThumbnail(ImageRows[0]["ImageName"].ToString(), ImageRows[0]["RelativeLocation"].ToString());
                    }
                }
                catch (Exception ex)
                {
                    DebugAndLog.Debugging Deb = new DebugAndLog.Debugging();
                    // The failure is only logged; the row is added with the placeholder.
                    Deb.CatchException("ClientMainCart - BindCart - Thumb", ex.Message, ex);
                }

                // Columns are filled in this order: thumbnail, description, size, photos,
                // quantity, price.
                int Row = dgv_Items.Rows.Add(Thumb, Option["Description"].ToString(), Option["SizeDescription"].ToString(),
                    MaxPhotos > 1 ? Photos + "/" + MaxPhotos : "1", dr["Quantity"].ToString(), Price.ToString("0.00"));
                // The group ID stored here is what the remove button reads back to find the cart
                // rows.
                dgv_Items.Rows[Row].Tag = MultiProductID;
            }

            c_PaymentCalculation.SetOrderCosts(Convert.ToBoolean(SalesSettings["UsStyleTax"]), ProductSum, 0, 0, Convert.ToDecimal(SalesSettings["ShippingCost"]));
            string Currency = SalesSettings["CurrencyDenomination"].ToString() + " ";
            lbl_ProductTotal.Text = Currency + c_PaymentCalculation.ProductTotal.ToString("0.00");
            // The tax label shows product tax and shipping tax as one sum.
            lbl_ProductTax.Text = Currency + (c_PaymentCalculation.ProductTax + c_PaymentCalculation.ShippingTax).ToString("0.00");
            lbl_Shipping.Text = Currency + c_PaymentCalculation.Shipping.ToString("0.00");
            lbl_Total.Text = Currency + c_PaymentCalculation.Total.ToString("0.00");
        }

        private void btn_RemoveItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no grid row is selected.
            if (dgv_Items.SelectedRows.Count == 0)
                return;

            // Every photo of the product's group leaves the cart.
            int MultiProductID = (int)dgv_Items.SelectedRows[0].Tag;
            // Select returns an array, so rows leaving Cart during the loop do not disturb the
            // iteration.
            foreach (DataRow dr in c_DbClient.Cart.Select("MultiProductID = " + MultiProductID))
                c_DbClient.DeleteCartItem((int)dr["CurrentCartID"]);

            BindCart();
            c_MiniCart.RefreshCartItems();
        }

        private void btn_EmptyCart_Click(object sender, EventArgs e)
        {
            c_MiniCart.EmptyCart();
            BindCart();
        }

        private void btn_SaveCart_Click(object sender, EventArgs e)
        {
            // Takes the details as typed; no required-field or email check runs before saving.
            SaveShoppingCart SaveCart = new SaveShoppingCart(c_DbClient, c_DbClient.Cart, tb_FirstName.Text, tb_LastName.Text, tb_StreetAddress.Text,
                tb_Zip.Text, tb_City.Text, tb_State.Text, tb_Email.Text, tb_Phone.Text, tb_Mobile.Text, chk_EmailList.Checked);
            SaveCart.ShowDialog();
        }

        private void btn_RestoreCart_Click(object sender, EventArgs e)
        {
            LoadShoppingCart LoadCart = new LoadShoppingCart(c_DbClient);
            // ShowDialog blocks until the load dialog closes, so its properties are read
            // afterwards.
            LoadCart.ShowDialog();

            // The details stay empty when the dialog was cancelled; then the ones typed are kept.
            if ((LoadCart.FirstName + LoadCart.LastName + LoadCart.StreetAddress + LoadCart.Zip + LoadCart.City + LoadCart.State + LoadCart.Email + LoadCart.Phone + LoadCart.Mobile) != string.Empty)
            {
                tb_FirstName.Text = LoadCart.FirstName;
                tb_LastName.Text = LoadCart.LastName;
                tb_StreetAddress.Text = LoadCart.StreetAddress;
                tb_Zip.Text = LoadCart.Zip;
                tb_City.Text = LoadCart.City;
                tb_State.Text = LoadCart.State;
                tb_Email.Text = LoadCart.Email;
                tb_Phone.Text = LoadCart.Phone;
                tb_Mobile.Text = LoadCart.Mobile;
                chk_EmailList.Checked = LoadCart.EmailList;
            }

            // Rebinds even after a cancel, since the load dialog may have changed the cart.
            BindCart();
            c_MiniCart.RefreshCartItems();
        }

        private void btn_ContinueShopping_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stores the customer and one order for each cart row, then empties the cart. Nothing is
        /// stored while the cart is empty, a required field is empty, the email is not valid or a
        /// multi-photo product has fewer photos than its minimum.
        /// </summary>
        private void btn_Checkout_Click(object sender, EventArgs e)
        {
            TMessageBox MsgBox = new TMessageBox();
            DataTable Cart = c_DbClient.Cart;
            DataRow SalesSettings = c_DbClient.SalesSettings.Rows[0];

            // Each failed check shows a message and returns before anything is written.
            if (Cart.Rows.Count == 0)
            {
                MsgBox.Show("Your shopping cart is empty.", "Checkout", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
                return;
            }

            string Missing = "";
            foreach (System.Collections.Generic.KeyValuePair<Label, TextBox> Field in RequiredFields(SalesSettings))
            {
                // Trim makes whitespace-only text count as empty. Each required text box needs a
                // Tag, which supplies its name in the message.
                if (Field.Value.Text.Trim() == string.Empty)
                    Missing = Missing + "\r\n" + Field.Value.Tag.ToString();
            }
            if (Missing != string.Empty)
            {
                MsgBox.Show("Please fill in:" + Missing, "Details missing", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
                return;
            }

            // Only a non-empty email is matched, so an optional empty email passes. Regex.IsMatch
            // finds the pattern anywhere in the text unless the pattern is anchored.
            if (Convert.ToBoolean(SalesSettings["ValidateEmail"]) && tb_Email.Text.Trim() != string.Empty &&
                !Regex.IsMatch(tb_Email.Text.Trim(), SalesSettings["EmailRegularExpr"].ToString()))
            {
                MsgBox.Show("Please enter a valid email address.", "Details missing", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
                return;
            }

            DataTable ProductOption = c_DbClient.ProductOption;
            DataTable CartView = c_MultiProductHelper.DistinctDataTable(Cart.Copy(), "MultiProductID");
            foreach (DataRow dr in CartView.Rows)
            {
                DataRow Option = ProductOption.Select("ProductOptionID = " + dr["ProductOptionID"])[0];
                // Example: MinPhotos 3 with only 2 cart rows in the group stops checkout at the
                // first such group.
                if (Convert.ToInt32(Option["MaxPhotos"]) > 1 && Cart.Select("MultiProductID = " + dr["MultiProductID"]).Length < Convert.ToInt32(Option["MinPhotos"]))
                {
                    MsgBox.Show("Please choose at least " + Option["MinPhotos"] + " photos for " + Option["Description"] + ".", "Photos missing", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
                    return;
                }
            }

            // The customer row is only built once every check above has passed.
            DataRow Customer = c_DbClient.Customer.NewRow();
            Customer["FirstName"] = tb_FirstName.Text.Trim();
            Customer["LastName"] = tb_LastName.Text.Trim();
            Customer["StreetAddress"] = tb_StreetAddress.Text.Trim();
            Customer["Postcode"] = tb_Zip.Text.Trim();
            Customer["City"] = tb_City.Text.Trim();
            Customer["Region"] = tb_State.Text.Trim();
            Customer["Country"] = SalesSettings["CustomerPresetCountry"];
            Customer["Email"] = tb_Email.Text.Trim();
            Customer["Phone"] = tb_Phone.Text.Trim();
            Customer["MobilePhone"] = tb_Mobile.Text.Trim();
            Customer["EmailList"] = chk_EmailList.Checked;
            // Stored as local-time ticks in a number field.
            Customer["SaleDate"] = DateTime.Now.Ticks;
            // No card details are taken here; payment is made at the counter.
            Customer["CcPurchaseID"] = 0;
            int CustomerID = c_DbClient.AddCustomer(Customer);
            // A negative ID ends checkout without orders or a message, and the cart is left as it
            // was.
            if (CustomerID < 0)
                return;

            // Each group gets a MultiProductID of the orders; the cart's own IDs come from the
            // cart table and can clash with orders already stored.
            foreach (DataRow dr in CartView.Rows)
            {
                // One new ID per group, shared by all its rows, so a four-photo group becomes four
                // orders with the same MultiProductID.
                int MultiProductID = c_DbClient.CreateUniqueIDOrders(c_DbClient.Orders, "MultiProductID");
                foreach (DataRow CartRow in Cart.Select("MultiProductID = " + dr["MultiProductID"]))
                {
                    DataRow NewOrder = c_DbClient.Orders.NewRow();
                    NewOrder["CustomerID"] = CustomerID;
                    NewOrder["ImageID"] = CartRow["ImageID"];
                    NewOrder["ProductOptionID"] = CartRow["ProductOptionID"];
                    NewOrder["Quantity"] = CartRow["Quantity"];
                    NewOrder["IndividualLayoutFile"] = CartRow["IndividualLayoutFile"];
                    // Each order reads the clock separately, so SalesDate can differ slightly from
                    // the customer's SaleDate.
                    NewOrder["SalesDate"] = DateTime.Now.Ticks;
                    NewOrder["MultiProductID"] = MultiProductID;
                    NewOrder["SoldBy"] = str_Username;
                    NewOrder["Collected"] = false;
                    c_DbClient.AddOrder(NewOrder);
                }
            }

            // The cart is emptied only after every order has been added.
            c_MiniCart.EmptyCart();
            BindCart();
            // The purchase instruction from the database client is appended to the thank-you text.
            MsgBox.Show("Thank you for your order.\r\n\r\n" + c_DbClient.ClientViewPurchaseInstruction, "Order placed", MessageBoxButtons.OK, TMessageBox.MessageIcon.Information);
            this.Close();
        }

        private void tb_Customer_MouseClick(object sender, MouseEventArgs e)
        {
            // With the on-screen keyboard enabled, it opens seeded with the field's text.
            if (ClientView.Properties.Settings.Default.VirtualKeyboard == true)
            {
                // The cast requires this handler to be wired only to text boxes, and Tag.ToString
                // requires each of them to carry a Tag.
                TextBox tb = (TextBox)sender;
                VirtualKeyboard KeyboardInput = new VirtualKeyboard();
                KeyboardInput.InputName = tb.Tag.ToString();
                KeyboardInput.KeyboardInput = tb.Text;
                KeyboardInput.ShowDialog();
                // The keyboard's text is written back however the dialog was closed.
                tb.Text = KeyboardInput.KeyboardInput;
            }
        }
    }
}
