/*
 * Tests the customer screen and its cart against an in-process TestServer started inside each
 * test. Static helpers seed the project: AddPhoto writes, uploads and registers a JPEG in a
 * category, AddProductOption adds sizes, RequireFirstName rewrites the sales settings, and
 * OpenCartWithPhoto puts one photo in the cart and opens the cart. Modal dialogs are handled by
 * the ModalDriver made in StartDriver, which already answers the save and load cart dialogs; tests
 * add handlers for others and check the message box texts it collects. DisposeForms disposes every
 * ClientView form left open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// The customer screen and its cart as the launcher opens them: frm_ClientView on a project
    /// served in-process, with photos added through the server's own calls as CopyCopy adds them.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class ClientViewTests
    {
        /// <summary>
        /// Adds a category and one photo in it: the file is copied into the category folder and
        /// registered with the category's range start as keyword.
        /// </summary>
        static void AddPhoto(DataBaseClient.DataBaseClient db, string Category, long RangeStart, string ImageName)
        {
            // The category is made only once per RangeStart, so a second photo in the same range
            // reuses it; RangeStop is RangeStart + 100, e.g. 1000 to 1100.
            if (db.Categories.Select("RangeStart = " + RangeStart).Length == 0)
            {
                DataRow c = db.Categories.NewRow();
                c["RangeStart"] = RangeStart;
                c["RangeStop"] = RangeStart + 100;
                c["Description"] = Category;
                db.AddCategory(c);
            }
            // Read back by RangeStart, which works whether the category was just added or already
            // there.
            int CategoryID = (int)db.Categories.Select("RangeStart = " + RangeStart)[0]["CategoryID"];
            string Folder = db.CategoryFolderName(CategoryID);

            // A plain 300 by 200 image in the temp folder under the photo's own name; the tests
            // check names and rows, not pixels.
            string File = Path.Combine(Path.GetTempPath(), ImageName);
            using (Bitmap b = new Bitmap(300, 200))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.SteelBlue);
                b.Save(File, ImageFormat.Jpeg);
            }
            // Uploaded through the server into the original-size folder of the category, under the
            // same name the image row gets.
            db.RemoteCopyTo(new FileInfo(File), ImageName, DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, Folder);

            DataRow dr = db.Images.NewRow();
            dr["ImageName"] = ImageName;
            // The keyword is only the range start, not a number from the file name: in the search
            // test neither keyword, 1000 or 2000, contains 457.
            dr["KeyWords"] = RangeStart.ToString();
            dr["Deleted"] = false;
            dr["ImgCropPosX"] = 0;
            dr["ImgCropPosY"] = 0;
            dr["ImgCropWidth"] = 1;
            dr["ImgCropHeight"] = 1;
            dr["ImgRotate"] = "NONE";
            // The category folder the file was copied into.
            dr["RelativeLocation"] = Folder;
            db.AddImage(dr);
        }

        /// <summary>
        /// A product option as the product editor adds it.
        /// </summary>
        static void AddProductOption(DataBaseClient.DataBaseClient db, string Description, decimal Price, int MaxPhotos, int MinPhotos)
        {
            DataRow r = db.ProductOption.NewRow();
            r["Description"] = Description;
            r["SizeDescription"] = Description;
            r["Price"] = Price;
            // MaxPhotos and MinPhotos bound the photos one item of this option takes: Pair with 2
            // and 2 makes checkout refuse a pair holding one photo.
            r["MaxPhotos"] = MaxPhotos;
            r["MinPhotos"] = MinPhotos;
            db.AddProductOption(r);
        }

        /// <summary>
        /// Makes the first name a required field, as the sales settings dialog stores it.
        /// </summary>
        static void RequireFirstName(DataBaseClient.DataBaseClient db)
        {
            // Row 0 of each table holds the current settings; their values are passed back so that
            // only the flags change.
            DataRow s = db.SalesSettings.Rows[0];
            DataRow c = db.CompanyInfo.Rows[0];
            // The 13 company fields, read as strings in this order and passed back unchanged.
            string[] Company = new[] { "CompanyName", "CompanyStreetAddress", "CompanyCity", "CompanyZipCode", "CompanyRegion", "CompanyPhone",
                "CompanyFax", "CompanyEmail", "CompanyWebSite", "CompanyTaxNumber", "CompanyFreeText1", "CompanyFreeText2", "CompanyFreeText3" }
                .Select(n => c[n].ToString()).ToArray();
            // All twelve flags are written: index 11 true and every other false, so any other flag
            // set before is cleared.
            bool[] Flags = new bool[12];
            Flags[11] = true;
            // The 11 sales values, likewise read back as strings in this order and passed
            // unchanged.
            string[] Values = new[] { "ProductTaxRate", "ShippingTaxRate", "ShippingCost", "PrintShipOptionID", "CurrencyDenomination", "InvoiceStartNo",
                "AutoPrintInvoice", "EmailRegularExpr", "SmallestChange", "AutoReceiptTemplate", "ManualReceiptTemplate" }
                .Select(n => s[n].ToString()).ToArray();
            db.UpdateSalesSettings(Company, Flags, Values);
        }

        /// <summary>
        /// Made anew for each test, so one test's handlers and messages do not reach the next.
        /// </summary>
        private ModalDriver md;

        [SetUp]
        public void StartDriver()
        {
            md = new ModalDriver();
            // The cart name dialogs get the name "anna cart" and their button.
            md.On["SaveShoppingCart"] = f => { Find<TextBox>(f, "tb_ShoppingCartName").Text = "anna cart"; Find<Button>(f, "btn_Save").PerformClick(); };
            // The load dialog gets the same name, so a restore finds the cart the save stored.
            md.On["LoadShoppingCart"] = f => { Find<TextBox>(f, "tb_ShoppingCartName").Text = "anna cart"; Find<Button>(f, "btn_Retreive").PerformClick(); };
        }

        /// <summary>
        /// Disposes the customer screen and the carts a test left open; closing them would reach
        /// the server, which is gone by now.
        /// </summary>
        [TearDown]
        public void DisposeForms()
        {
            md.Dispose();
            // Copied with ToArray before disposing, because disposing a form removes it from
            // Application.OpenForms, which would change the collection during the loop. Only forms
            // of ClientView's assembly are taken.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(ClientView.frm_ClientView).Assembly).ToArray())
                f.Dispose();
        }

        /// <summary>
        /// Searches nested controls by Name and casts the first match; throws if there is none.
        /// </summary>
        static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Opens the customer screen on the project, chooses the first group (its first photo is
        /// shown), adds that photo to the cart and opens the cart from the mini cart.
        /// </summary>
        static ClientView.ClientMainCart OpenCartWithPhoto(DataBaseClient.DataBaseClient db, out ClientView.frm_ClientView cv)
        {
            // One photo only, so the group's first photo is this one.
            AddPhoto(db, "Race 1", 1000, "0001.jpg");
            AddProductOption(db, "Print", 5m, 1, 1);
            AddProductOption(db, "Pair", 25m, 2, 2);
            // First name required, so FillCustomer with an empty first name makes checkout refuse.
            RequireFirstName(db);
            // The first argument is null; the screen works on db.
            cv = new ClientView.frm_ClientView(null, db);
            cv.Show();
            Find<ListBox>(cv, "lb_Categories").SelectedIndex = 0;
            Find<Button>(cv, "btn_AddToCart").PerformClick();
            Find<Button>(cv, "btn_ViewCart").PerformClick();
            // Single throws unless exactly one cart form is open.
            return Application.OpenForms.OfType<ClientView.ClientMainCart>().Single();
        }

        /// <summary>
        /// Every other field gets its own field name as text, e.g. tb_City gets City, so only
        /// FirstName can be left empty to hit a required field.
        /// </summary>
        static void FillCustomer(Form Cart, string FirstName)
        {
            foreach (string Field in new[] { "LastName", "StreetAddress", "Zip", "City", "State", "Phone", "Mobile" })
                Find<TextBox>(Cart, "tb_" + Field).Text = Field;
            Find<TextBox>(Cart, "tb_FirstName").Text = FirstName;
            // The restore test checks that a saved cart brings this address back.
            Find<TextBox>(Cart, "tb_Email").Text = "anna@example.com";
        }

        [Test]
        public void CheckoutStoresCustomerWithOrdersAndEmptiesCart()
        {
            // The using block stops the server at the end of the test, before TearDown disposes
            // the forms.
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                AddPhoto(db, "Race 1", 1000, "0001.jpg");
                AddPhoto(db, "Race 1", 1000, "0002.jpg");
                AddProductOption(db, "Print", 5m, 1, 1);
                AddProductOption(db, "Pair", 25m, 2, 2);
                ClientView.frm_ClientView cv = new ClientView.frm_ClientView(null, db);
                cv.Show();
                ComboBox Option = Find<ComboBox>(cv, "cb_ProductOption");
                Button Add = Find<Button>(cv, "btn_AddToCart");

                // Both photos go into one pair, the second photo also as a print.
                Find<ListBox>(cv, "lb_Categories").SelectedIndex = 0;
                // The tests take index 0 as Print and 1 as Pair, the order they were added; the
                // shown photo 0001 goes in as the pair's first photo.
                Option.SelectedIndex = 1;
                Add.PerformClick();
                // Next shows the group's second photo, 0002, which the following Add puts into the
                // same pair.
                Find<Button>(cv, "btn_Next").PerformClick();
                Add.PerformClick();
                Option.SelectedIndex = 0;
                // Now as a Print: 0002 also becomes a one-photo item.
                Add.PerformClick();
                // One cart row per photo per item: two for the pair, one for the print.
                Assert.AreEqual(3, db.Cart.Rows.Count);

                Find<Button>(cv, "btn_ViewCart").PerformClick();
                ClientView.ClientMainCart Cart = Application.OpenForms.OfType<ClientView.ClientMainCart>().Single();
                // The cart grid shows one row per item, so the pair's two photos make one row.
                Assert.AreEqual(2, Find<DataGridView>(Cart, "dgv_Items").Rows.Count);
                // 25 for the pair plus 5 for the print; EndsWith leaves whatever precedes the
                // amount out of the check.
                StringAssert.EndsWith("30.00", Find<Label>(Cart, "lbl_Total").Text);

                FillCustomer(Cart, "Anna");
                Find<Button>(Cart, "btn_Checkout").PerformClick();
                // Single: the thank-you box is the only message of the checkout.
                StringAssert.StartsWith("Thank you for your order.", md.Messages.Single());

                DataRow[] Customer = db.Customer.Select("FirstName = 'Anna'");
                Assert.AreEqual(1, Customer.Length);
                // No card was given, so the stored CcPurchaseID is 0.
                Assert.AreEqual(0, Convert.ToInt32(Customer[0]["CcPurchaseID"]));
                // Sorted by OrderID, which gives the photos in the order they were added to the
                // cart.
                DataRow[] Orders = db.Orders.Select("CustomerID = " + Customer[0]["CustomerID"], "OrderID");
                Assert.AreEqual(3, Orders.Length);
                Assert.AreEqual(new[] { "0001.jpg", "0002.jpg", "0002.jpg" },
                    Orders.Select(o => db.Images.Select("ImageID = " + o["ImageID"])[0]["ImageName"].ToString()).ToArray());
                // The pair's two photos share one MultiProductID; the print has its own.
                Assert.AreEqual(Orders[0]["MultiProductID"], Orders[1]["MultiProductID"]);
                Assert.AreNotEqual(Orders[0]["MultiProductID"], Orders[2]["MultiProductID"]);
                Assert.AreEqual(0, db.Cart.Rows.Count);
            }
        }

        [Test]
        public void CheckoutWithRequiredFieldEmptyOrShortPairStoresNothing()
        {
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                ClientView.frm_ClientView cv;
                ClientView.ClientMainCart Cart = OpenCartWithPhoto(db, out cv);

                // Empty first name, required since RequireFirstName ran in OpenCartWithPhoto.
                FillCustomer(Cart, "");
                Find<Button>(Cart, "btn_Checkout").PerformClick();
                StringAssert.StartsWith("Please fill in:", md.Messages.Single());
                Assert.AreEqual(0, db.Customer.Rows.Count);
                Assert.AreEqual(0, db.Orders.Rows.Count);
                // The photo stays in the cart, so the checkout can be tried again.
                Assert.AreEqual(1, db.Cart.Rows.Count);

                // A pair with one photo of the two it needs is refused too.
                Cart.Close();
                // Pair is chosen on the customer screen and the still-shown photo added, so the
                // cart holds the first item and a pair with one of its two photos.
                Find<ComboBox>(cv, "cb_ProductOption").SelectedIndex = 1;
                Find<Button>(cv, "btn_AddToCart").PerformClick();
                Find<Button>(cv, "btn_ViewCart").PerformClick();
                Cart = Application.OpenForms.OfType<ClientView.ClientMainCart>().Single();
                FillCustomer(Cart, "Anna");
                Find<Button>(Cart, "btn_Checkout").PerformClick();
                // The refusal names the option and its MinPhotos.
                Assert.AreEqual("Please choose at least 2 photos for Pair.", md.Messages.Last());
                // Two messages in all: the earlier Please fill in and this one.
                Assert.AreEqual(2, md.Messages.Count);
                Assert.AreEqual(0, db.Customer.Rows.Count);
                Assert.AreEqual(0, db.Orders.Rows.Count);
                // Both cart rows remain.
                Assert.AreEqual(2, db.Cart.Rows.Count);
            }
        }

        [Test]
        public void SavedCartIsRestoredWithItemsAndCustomer()
        {
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                ClientView.frm_ClientView cv;
                ClientView.ClientMainCart Cart = OpenCartWithPhoto(db, out cv);
                // The one cart row OpenCartWithPhoto made; its image and option are kept to
                // compare with the restored row.
                DataRow Item = db.Cart.Rows[0];
                int ImageID = (int)Item["ImageID"], OptionID = (int)Item["ProductOptionID"];

                FillCustomer(Cart, "Anna");
                // Save opens SaveShoppingCart, which StartDriver answers with the cart name; its
                // confirmation is the first message.
                Find<Button>(Cart, "btn_SaveCart").PerformClick();
                // Emptying leaves nothing in the cart table, so a restored row can only come from
                // the saved cart.
                Find<Button>(Cart, "btn_EmptyCart").PerformClick();
                Cart.Close();
                Assert.AreEqual(0, db.Cart.Rows.Count);

                Find<Button>(cv, "btn_ViewCart").PerformClick();
                Cart = Application.OpenForms.OfType<ClientView.ClientMainCart>().Single();
                // Restore opens LoadShoppingCart, answered with the same name.
                Find<Button>(Cart, "btn_RestoreCart").PerformClick();
                StringAssert.StartsWith("Your shopping cart has been saved.", md.Messages[0]);
                // Exactly two messages, the save's and the restore's, in that order.
                CollectionAssert.AreEqual(new[] { md.Messages[0], "Your shopping cart has been succesfully retreived." }, md.Messages);

                Assert.AreEqual(1, db.Cart.Rows.Count);
                Assert.AreEqual(ImageID, (int)db.Cart.Rows[0]["ImageID"]);
                Assert.AreEqual(OptionID, (int)db.Cart.Rows[0]["ProductOptionID"]);
                // The customer fields filled before saving come back with the items.
                Assert.AreEqual("Anna", Find<TextBox>(Cart, "tb_FirstName").Text);
                Assert.AreEqual("anna@example.com", Find<TextBox>(Cart, "tb_Email").Text);
            }
        }

        [Test]
        public void SearchShowsPhotosWithTheNumberUnlessTheProjectTurnsItOff()
        {
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                AddPhoto(db, "Race 1", 1000, "0001.jpg");
                AddPhoto(db, "Race 1", 1000, "1457.jpg");
                AddPhoto(db, "Race 2", 2000, "0457.jpg");
                ClientView.frm_ClientView cv = new ClientView.frm_ClientView(null, db);
                cv.Show();

                // A new project has search on; the result spans the groups and leaves none chosen.
                Assert.IsTrue(Find<GroupBox>(cv, "gb_Search").Visible);
                // A group is chosen first so the check below shows the search clears it.
                Find<ListBox>(cv, "lb_Categories").SelectedIndex = 0;
                Find<TextBox>(cv, "tb_Search").Text = "457";
                Find<Button>(cv, "btn_Search").PerformClick();
                // Thumbnails come in group order, Race 1's 1457 before Race 2's 0457, and 0001 is
                // left out; each thumbnail's Tag holds its image row.
                Assert.AreEqual(new[] { "1457.jpg", "0457.jpg" },
                    Find<FlowLayoutPanel>(cv, "flp_Thumbs").Controls.Cast<Control>().Select(p => ((DataRow)p.Tag)["ImageName"].ToString()).ToArray());
                // The first hit is previewed; the preview's Text is its name without the
                // extension.
                Assert.AreEqual("1457", Find<Control>(cv, "pb_Preview").Text);
                Assert.AreEqual(-1, Find<ListBox>(cv, "lb_Categories").SelectedIndex);
                CollectionAssert.IsEmpty(md.Messages);

                // Turned off in the project settings, the next customer screen has no search box.
                md.On["CommonSettings"] = f => { Find<CheckBox>(f, "chk_ClientViewSearch").Checked = false; Find<Button>(f, "btn_Ok").PerformClick(); };
                // The handler above unchecks the option and presses OK; the call must return true.
                Assert.IsTrue(ts.Server.OpenCommonSettings());
                // A new screen is made, and the first is left open for TearDown to dispose.
                cv = new ClientView.frm_ClientView(null, db);
                cv.Show();
                Assert.IsFalse(Find<GroupBox>(cv, "gb_Search").Visible);
            }
        }

        [Test]
        public void BuyShowsPurchaseInstructionAndPhotoNumberThenStartsOver()
        {
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                // The purchase instruction as the project dialog stores it, in its ClientView texts.
                md.On["CustomText"] = f => { Find<TextBox>(f, "tb_PurchaseInstruction").Text = "Pay at the counter."; Find<Button>(f, "btn_Ok").PerformClick(); };
                // CustomText opens from the CommonSettings dialog while it is shown; its handler
                // fills it and presses OK before the outer handler presses its own OK.
                md.On["CommonSettings"] = f => { Find<Button>(f, "btn_CustomText").PerformClick(); Find<Button>(f, "btn_Ok").PerformClick(); };
                Assert.IsTrue(ts.Server.OpenCommonSettings());
                AddPhoto(db, "Race 1", 1000, "0001.jpg");
                ClientView.frm_ClientView cv = new ClientView.frm_ClientView(null, db);
                cv.Show();
                Find<ListBox>(cv, "lb_Categories").SelectedIndex = 0;

                string Instruction = null, Number = null;
                // Captures the dialog's instruction and photo number, then presses Start Over.
                md.On["BuyPhotoDialog"] = f => { Instruction = Find<TextBox>(f, "tb_Instruction").Text; Number = Find<Label>(f, "lbl_PhotoNumber").Text; Find<Button>(f, "btn_StartOver").PerformClick(); };
                Find<Button>(cv, "btn_Buy").PerformClick();
                Assert.AreEqual("Pay at the counter.", Instruction);
                // The number is the photo's name without .jpg.
                Assert.AreEqual("0001", Number);

                // Start Over leaves the screen for the next customer: no group, no photo, nothing stored.
                Assert.AreEqual(-1, Find<ListBox>(cv, "lb_Categories").SelectedIndex);
                Assert.AreEqual(0, Find<FlowLayoutPanel>(cv, "flp_Thumbs").Controls.Count);
                Assert.AreEqual("", Find<Control>(cv, "pb_Preview").Text);
                Assert.IsFalse(Find<Button>(cv, "btn_Buy").Enabled);
                // Buy stores nothing: the cart stays empty.
                Assert.AreEqual(0, db.Cart.Rows.Count);
                CollectionAssert.IsEmpty(md.Messages);
            }
        }

        [Test]
        public void SettingsOpenOnlyWithTheProjectPasswordTypedOnTheKeyboard()
        {
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                // The ClientView settings password is set to K9 through the project's
                // CommonSettings dialog.
                md.On["CommonSettings"] = f => { Find<TextBox>(f, "tb_ClientViewPassword").Text = "K9"; Find<Button>(f, "btn_Ok").PerformClick(); };
                Assert.IsTrue(ts.Server.OpenCommonSettings());
                AddPhoto(db, "Race 1", 1000, "0001.jpg");
                ClientView.frm_ClientView cv = new ClientView.frm_ClientView(null, db);
                cv.Show();

                // The password is typed on the on-screen keyboard's keys. The settings dialog shows
                // the stored choices and toggles them: keyboard on and size 14, then back.
                string Typed = "K8";
                // Types each character of Typed by clicking the key whose text is that character;
                // Single requires exactly one such key. Typed is captured, so setting it to K9
                // later changes what the next keyboard types.
                md.On["VirtualKeyboard"] = f => { foreach (char Key in Typed) Find<Panel>(f, "pnl_MainKeyboard").Controls.OfType<Button>().Single(b => b.Text == Key.ToString()).PerformClick(); Find<Button>(f, "btn_Ok").PerformClick(); };
                // Each settings opening records what it showed before toggling.
                List<string> Shown = new List<string>();
                md.On["ClientViewSettings"] = f =>
                {
                    CheckBox Keyboard = Find<CheckBox>(f, "chk_UseVirtualKeyboard");
                    NumericUpDown Size = Find<NumericUpDown>(f, "nud_CategoryFontSize");
                    // Invariant culture keeps the decimal point a dot, so 8.25 reads the same on
                    // every machine; a decimal 14 prints as 14.
                    Shown.Add(Keyboard.Checked + " " + Size.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    Keyboard.Checked = !Keyboard.Checked;
                    // Set after the toggle: 14 when the keyboard was just switched on, 8.25 when
                    // switched off.
                    Size.Value = Keyboard.Checked ? 14m : 8.25m;
                    Find<Button>(f, "btn_Ok").PerformClick();
                };
                // K8 is wrong: one message, and the settings dialog never opens.
                Find<Button>(cv, "btn_Settings").PerformClick();
                CollectionAssert.AreEqual(new[] { "Wrong password." }, md.Messages);
                CollectionAssert.IsEmpty(Shown);

                Typed = "K9";
                // With K9 the dialog opens, shows False 8.25 and switches to keyboard on and size
                // 14.
                Find<Button>(cv, "btn_Settings").PerformClick();
                // The category list takes the new font size at once.
                Assert.AreEqual(14f, Find<ListBox>(cv, "lb_Categories").Font.Size);
                // The second opening shows True 14 and switches back, leaving the settings as they
                // began.
                Find<Button>(cv, "btn_Settings").PerformClick();
                CollectionAssert.AreEqual(new[] { "False 8.25", "True 14" }, Shown);
                // Still only the one Wrong password message.
                Assert.AreEqual(1, md.Messages.Count);
            }
        }
    }
}
