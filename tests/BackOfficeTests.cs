/*
 * Drives the BackOffice form against an in-process TestServer. SetUp seeds sales settings, one
 * team member, a print product and a three-photo collage product, one category, three photos and
 * one customer whose orders are a collage holding two photos plus a print. It then passes the
 * license dialog in demo mode and shows the BackOffice. Tests press buttons through
 * ClickWithDialog, which registers a ModalDriver handler under the dialog's class name so the
 * modal dialog is filled and closed while shown. Results are read from the client's tables and the
 * form's labels and grids, and TearDown fails on any message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using SoldaRa;

namespace Tests
{
    /// <summary>
    /// The BackOffice as the launcher opens it, on a project where a customer checked out a print and
    /// a two-photo collage as ClientView's checkout stores them. Its buttons are pressed; the dialogs
    /// they open modally are worked while they are shown.
    /// </summary>
    [TestFixture]
    public class BackOfficeTests
    {
        /// <summary>
        /// Started fresh in every SetUp and disposed in TearDown, so no test sees rows another test
        /// stored.
        /// </summary>
        private TestServer ts;
        /// <summary>
        /// The server's client, also handed to the BackOffice, so the tests read back from its
        /// tables what the forms stored.
        /// </summary>
        private DataBaseClient.DataBaseClient db;
        /// <summary>
        /// The license dialog the BackOffice is constructed with; it stays shown until TearDown
        /// closes it.
        /// </summary>
        private LicensKey lk;
        private BackOffice.BackOffice bo;
        /// <summary>
        /// Runs the handlers in On for dialogs shown modally and collects the message box texts
        /// that TearDown requires to be empty.
        /// </summary>
        private ModalDriver md;
        /// <summary>
        /// ID returned by AddCustomer; AddOrders, OrdersOf and row 0 of the customer grid all refer
        /// to this one customer.
        /// </summary>
        private int i_Customer;

        [SetUp]
        public void SetUp()
        {
            ts = TestServer.Start();
            md = new ModalDriver();
            db = ts.Client;
            // US style tax: 8 % on products, 25 % on shipping, shipping 5, receipts numbered from 1000
            db.UpdateSalesSettings(new string[13], new bool[] { false, false, false, false, false, false, false, false, false, true, false, false },
                new string[] { "8", "25", "5", "0", "$", "1000", "False", "", "0.01", "DefaultReceipt.rpt", "DefaultReceipt.rpt" });
            // The only team member; the edit-customer test types this member's password to enable
            // Save, and its user name is the SoldBy of every order.
            DataRow tm = db.TeamMembers.NewRow();
            tm["TMTeamMemberID"] = 1; tm["TMUserName"] = "anna"; tm["TMPassword"] = "pw";
            db.AddTeamMember(tm);
            // AddProduct returns the new ProductOptionID that AddOrders needs: a one-photo print
            // at 10 and a collage at 30 that takes up to three photos.
            int print = AddProduct("10x15", 10m, 1);
            int collage = AddProduct("Collage 3", 30m, 3);
            // One category whose range 1 to 99 covers every keyword given to the photos below; the
            // receipt test checks that each photo's line names it.
            DataRow cat = db.Categories.NewRow();
            cat["Description"] = "Race 1"; cat["RangeStart"] = 1; cat["RangeStop"] = 99; cat["SortOrder"] = 1;
            db.AddCategory(cat);
            // The tests pass ImageIDs 1 to 3 for these photos, so they rely on AddImage numbering
            // them from 1 in this order.
            for (int i = 1; i <= 3; i++)
            {
                DataRow im = db.Images.NewRow();
                // The second photo carries two numbers, as the Categorizer stores them
                im["ImageName"] = "IMG_000" + i + ".jpg"; im["KeyWords"] = i == 2 ? "12;57" : "1"; im["RelativeLocation"] = "";
                db.AddImage(im);
            }

            // SaleDate is stored as ticks; CcPurchaseID -1 is the no-card case the card test
            // checks first.
            DataRow c = db.Customer.NewRow();
            c["FirstName"] = "Mia"; c["LastName"] = "Berg"; c["City"] = "Lakeside"; c["EmailList"] = false;
            c["SaleDate"] = DateTime.Now.Ticks; c["CcPurchaseID"] = -1;
            i_Customer = db.AddCustomer(c);
            // The collage's two photos come first, so the print is the third order row
            AddOrders(collage, 2, 3);
            // The print as its own product: a new MultiProductID with one row, so the order grid
            // shows two products.
            AddOrders(print, 1);

            // The demo button is clicked while the license dialog is shown, before the BackOffice
            // is constructed with it.
            lk = new LicensKey("3857".ToCharArray(), 7);
            lk.Show();
            ((Button)lk.Controls.Find("btn_Demo", true)[0]).PerformClick();
            bo = new BackOffice.BackOffice(lk, db);
            bo.Show();
            // Lets the shown form handle its pending window messages before a test reads or clicks
            // its controls.
            Application.DoEvents();
        }

        [TearDown]
        public void TearDown()
        {
            bo.Close();
            lk.Close();
            md.Dispose();
            ts.Dispose();
            // Checked only after every form, the driver and the server are released, so a shown
            // message box fails the test without leaving any of them open.
            CollectionAssert.IsEmpty(md.Messages, "message boxes shown");
        }

        /// <summary>
        /// Adds a product option and reads its ID back by SizeDescription, so each size must be
        /// unique: AddProduct("Collage 3", 30m, 3) returns the ID of the one row with that size.
        /// </summary>
        private int AddProduct(string Size, decimal Price, int MaxPhotos)
        {
            DataRow r = db.ProductOption.NewRow();
            r["Description"] = Size; r["SizeDescription"] = Size; r["Price"] = Price; r["LayoutTemplateFile"] = "1";
            r["Cost"] = 0m; r["MaxPhotos"] = MaxPhotos; r["MinPhotos"] = 1; r["ForceNote"] = false;
            db.AddProductOption(r);
            // Select returns the matching rows; [0] takes the first and throws if none matched.
            return (int)db.ProductOption.Select("SizeDescription = '" + Size + "'")[0]["ProductOptionID"];
        }

        /// <summary>One product of the customer: a row per photo, sharing a new MultiProductID.</summary>
        private void AddOrders(int ProductOptionID, params int[] ImageIDs)
        {
            // One new MultiProductID per call ties all of its rows into one product; the collage
            // call makes two rows under one ID.
            int i_MultiProduct = db.CreateUniqueIDOrders(db.Orders, "MultiProductID");
            foreach (int i_Image in ImageIDs)
            {
                DataRow o = db.Orders.NewRow();
                // Quantity 1 on each photo row, yet the tests expect the collage's price to count
                // once per product: 30 + 10 = 40, not 30 + 30 + 10.
                o["CustomerID"] = i_Customer; o["ImageID"] = i_Image; o["ProductOptionID"] = ProductOptionID; o["Quantity"] = 1;
                o["SalesDate"] = DateTime.Now.Ticks; o["MultiProductID"] = i_MultiProduct; o["SoldBy"] = "anna"; o["Collected"] = false;
                db.AddOrder(o);
            }
        }

        /// <summary>
        /// Searches all nested controls by Name and casts the first match; throws
        /// IndexOutOfRangeException if there is none and InvalidCastException if it is not a T.
        /// </summary>
        private T Find<T>(Form f, string Name) where T : Control
        {
            return (T)f.Controls.Find(Name, true)[0];
        }

        /// <summary>Clicks the BackOffice button; the dialog of type T it opens is worked by Work.</summary>
        private void ClickWithDialog<T>(string Button, Action<T> Work) where T : Form
        {
            ClickWithDialog(() => Find<Button>(bo, Button).PerformClick(), Work);
        }

        /// <summary>Does Click; the dialog of type T it opens is worked by Work and then closed, also when Work fails.</summary>
        private void ClickWithDialog<T>(Action Click, Action<T> Work) where T : Form
        {
            // Set only inside the handler, so it proves the dialog was actually shown while Click
            // ran; a click that opens nothing leaves it false.
            bool b_Done = false;
            // Keyed by the form's class name without namespace, replacing any earlier handler for
            // that class. The finally closes the dialog even when an assertion in Work throws, so
            // its ShowDialog returns and Click does not hang.
            md.On[typeof(T).Name] = f => { b_Done = true; try { Work((T)f); } finally { f.Close(); } };
            // Returns only after the modal dialog has closed, so the assertions that follow see
            // what the dialog saved.
            Click();
            Assert.IsTrue(b_Done, "the dialog was shown");
        }

        /// <summary>Clicks the customer's button in the Column of the customer grid, with the mouse messages a click sends.</summary>
        private void ClickCustomerCell(string Column)
        {
            DataGridView dgv = Find<DataGridView>(bo, "dgv_Customers");
            // Row 0 is the only customer; cutOverflow false gives the whole cell rectangle in grid
            // client coordinates.
            System.Drawing.Rectangle r = dgv.GetCellDisplayRectangle(dgv.Columns[Column].Index, 0, false);
            // Packs the cell's centre as lParam, y in the high word and x in the low: a cell at X
            // 100, Y 20, 80 by 22 gives x 140, y 31 and 31 << 16 | 140 = 2031756. Addition binds
            // tighter than << and << tighter than |, so no further brackets are needed.
            IntPtr ip_Point = (IntPtr)((r.Y + r.Height / 2) << 16 | (r.X + r.Width / 2));
            foreach (int i_Message in new[] { 0x201, 0x202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP
            {
                // wParam 1 is MK_LBUTTON, the button held during the down message; 0 on the up
                // message.
                Message m = Message.Create(dgv.Handle, i_Message, (IntPtr)(i_Message == 0x201 ? 1 : 0), ip_Point);
                // Handed straight to the grid's window procedure rather than posted, so the grid
                // handles the click at once and a dialog its button cell opens is shown before
                // this returns.
                dgv.WindowTarget.OnMessage(ref m);
            }
        }

        /// <summary>
        /// All order rows of the test customer for one size: two rows for Collage 3, one per photo,
        /// and one for 10x15 until a test changes them.
        /// </summary>
        private DataRow[] OrdersOf(string Size)
        {
            int i_Option = (int)db.ProductOption.Select("SizeDescription = '" + Size + "'")[0]["ProductOptionID"];
            return db.Orders.Select("CustomerID = " + i_Customer + " AND ProductOptionID = " + i_Option);
        }

        [Test]
        public void Payment_IsStoredAndLeavesTheBalance()
        {
            // 40 less 10 % = 36, 8 % tax 2.88, shipping 5 with 1.25 tax: 45.13; 30 received
            ClickWithDialog<BackOffice.PayProducts>("btn_PaidInFull", delegate(BackOffice.PayProducts f)
            {
                // The discount is a percentage: 10 takes 4 off the 40 product total, and tax is
                // reckoned on the discounted 36.
                Find<TextBox>(f, "tb_Discount").Text = "10";
                Find<TextBox>(f, "tb_Received").Text = "30";
                Find<Button>(f, "btn_Pay").PerformClick();
            });
            // The labels are expected in the current culture's N2 format, so the test does not
            // depend on the decimal separator; 45.13 less the 30 received leaves 15.13.
            Assert.AreEqual(15.13m.ToString("N2"), Find<Label>(bo, "lbl_Balance").Text);
            DataRow[] adr_Payment = db.Payments.Select("CustomerID = " + i_Customer);
            Assert.AreEqual(1, adr_Payment.Length);
            // Discount holds the percentage typed, not the amount taken off.
            Assert.AreEqual(10m, Convert.ToDecimal(adr_Payment[0]["Discount"]));
            Assert.AreEqual(45.13m, Convert.ToDecimal(adr_Payment[0]["GrandTotal"]));
            Assert.AreEqual("anna", adr_Payment[0]["PaymentReceiver"]);
            DataRow[] adr_Log = db.PaymentLog.Select("CustomerID = " + i_Customer);
            Assert.AreEqual(1, adr_Log.Length);
            // Each payment received adds a log row; this first one logs 30.
            Assert.AreEqual(30m, Convert.ToDecimal(adr_Log[0]["ReceivedPayment"]));
            Assert.AreEqual("anna", adr_Log[0]["ReceivedUsername"]);

            // The second payment takes the rest (the balance offered): the payment row is updated, not added
            string str_Offered = null;
            ClickWithDialog<BackOffice.PayProducts>("btn_PaidInFull", delegate(BackOffice.PayProducts f)
            {
                // Read before Pay: the dialog offers the open balance, 15.13, as the amount
                // received.
                str_Offered = Find<TextBox>(f, "tb_Received").Text;
                Find<Button>(f, "btn_Pay").PerformClick();
            });
            Assert.AreEqual(15.13m.ToString("N2"), str_Offered);
            Assert.AreEqual(0m.ToString("N2"), Find<Label>(bo, "lbl_Balance").Text);
            // Both payments together: 30 + 15.13 = 45.13, the whole grand total.
            Assert.AreEqual(45.13m.ToString("N2"), Find<Label>(bo, "lbl_AmountPaid").Text);
            Assert.AreEqual(1, db.Payments.Select("CustomerID = " + i_Customer).Length);
            Assert.AreEqual(2, db.PaymentLog.Select("CustomerID = " + i_Customer).Length);
        }

        [Test]
        public void CollectedProducts_CarryWhoAndWhen()
        {
            DataGridView dgv = Find<DataGridView>(bo, "dgv_OrderDetails");
            // The order grid groups rows by MultiProductID: the collage's two photo rows show as
            // one grid row, the print as the other.
            Assert.AreEqual(2, dgv.Rows.Count, "one row per product");
            // Taken before the click so the stored CollectionDate, in ticks, can be bounded on
            // both sides.
            long l_Before = DateTime.Now.Ticks;
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // Selects only the grid row of the collage's MultiProductID and deselects the
                // print's.
                r.Selected = Convert.ToInt32(r.Cells["MultiProductID"].Value) == (int)OrdersOf("Collage 3")[0]["MultiProductID"];
            }
            ClickWithDialog<BackOffice.CollectingProducts>("btn_MarkAsCollected", f => Find<Button>(f, "btn_OK").PerformClick());

            // Both photos of the collage, not the print
            foreach (DataRow r in OrdersOf("Collage 3"))
            {
                Assert.IsTrue((bool)r["Collected"]);
                Assert.AreEqual("anna", r["MarkedCollectedBy"]);
                long l_When = Convert.ToInt64(r["CollectionDate"]);
                // CollectionDate must fall between the ticks before the click and the ticks now,
                // so it was set by this click.
                Assert.That(l_When, Is.InRange(l_Before, DateTime.Now.Ticks));
            }
            Assert.IsFalse((bool)OrdersOf("10x15")[0]["Collected"]);

            // "All Collected" marks every product, and does not toggle the collected one back
            ClickWithDialog<BackOffice.CollectingProducts>("btn_MarkAllAsCollected", f => Find<Button>(f, "btn_OK").PerformClick());
            // Every order row of the customer, the two collected before included, must end with
            // Collected true and the same user.
            foreach (DataRow r in db.Orders.Select("CustomerID = " + i_Customer))
            {
                Assert.IsTrue((bool)r["Collected"]);
                Assert.AreEqual("anna", r["MarkedCollectedBy"]);
            }
        }

        [Test]
        public void RemovedProduct_IsGoneFromTheOrder()
        {
            // Kept by OrderID to show the print's row survives removing the collage.
            int i_Print = (int)OrdersOf("10x15")[0]["OrderID"];
            ClickWithDialog<BackOffice.EditOrder>("btn_RemoveProduct", delegate(BackOffice.EditOrder f)
            {
                TreeView tv = Find<TreeView>(f, "tv_Products");
                // The collage is a parent node tagged with its MultiProductID: both photos go
                foreach (TreeNode n in tv.Nodes)
                {
                    // Matched by node text, the product's size description.
                    if (n.Text == "Collage 3") tv.SelectedNode = n;
                }
                Find<Button>(f, "btn_Remove").PerformClick();
                // Closed inside Work; the finally in ClickWithDialog closes it once more.
                f.Close();
            });
            Assert.AreEqual(0, OrdersOf("Collage 3").Length);
            Assert.AreEqual(1, db.Orders.Select("OrderID = " + i_Print).Length, "the print stays");
            Assert.AreEqual(1, Find<DataGridView>(bo, "dgv_OrderDetails").Rows.Count);
            // Only the print is left, so its price 10 is the whole sum.
            Assert.AreEqual(10m.ToString("N2"), Find<Label>(bo, "lbl_Sum").Text);

            ClickWithDialog<BackOffice.EditOrder>("btn_RemoveProduct", delegate(BackOffice.EditOrder f)
            {
                TreeView tv = Find<TreeView>(f, "tv_Products");
                // With the collage gone the print is the only node left, so Nodes[0] is the print.
                tv.SelectedNode = tv.Nodes[0];
                Find<Button>(f, "btn_Remove").PerformClick();
                f.Close();
            });
            Assert.AreEqual(0, db.Orders.Select("CustomerID = " + i_Customer).Length);
        }

        [Test]
        public void PreparePrint_PutsTheOrdersPhotosIntoThePrintQueue()
        {
            // The click starts the copying on a background thread kept in the private field
            // th_PreparePrint and returns; reflection fetches that thread so the test can wait.
            // Join waits up to 30 seconds and its result is not checked, so a thread still running
            // by then shows up as missing files below.
            Find<Button>(bo, "btn_PreparePrint").PerformClick();
            ((System.Threading.Thread)typeof(BackOffice.BackOffice).GetField("th_PreparePrint",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(bo)).Join(30000);
            // The print in the queue itself, the collage's photos in a folder of its size and number
            string str_Queue = ts.Server.PrintPrepareDirectory;
            // A one-photo product is copied straight into the queue folder under its image name.
            Assert.IsTrue(System.IO.File.Exists(System.IO.Path.Combine(str_Queue, "IMG_0001.jpg")));
            // A multi-photo product gets a subfolder named by its size description, an underscore
            // and its MultiProductID.
            string str_Collage = System.IO.Path.Combine(str_Queue, "Collage 3_" + OrdersOf("Collage 3")[0]["MultiProductID"]);
            // GetFiles gives full paths, so only file names are compared, in any order; no other
            // file may be in the folder.
            CollectionAssert.AreEquivalent(new[] { "IMG_0002.jpg", "IMG_0003.jpg" },
                System.Array.ConvertAll(System.IO.Directory.GetFiles(str_Collage), System.IO.Path.GetFileName));
        }

        [Test]
        public void Receipt_HoldsTheCustomersLinesAndTotals()
        {
            string str_Receipt = null;
            ClickWithDialog<PrintReceipt.CrystalReceiptForm>("btn_PrintReceipt", delegate(PrintReceipt.CrystalReceiptForm f)
            {
                // tb_Report holds the receipt as field: value lines ending in CRLF and item lines
                // with tab-separated columns.
                str_Receipt = Find<TextBox>(f, "tb_Report").Text;
                f.Close();
            });
            // Receipt number: the customer's ID with receipts numbered from 1000
            StringAssert.Contains("InvoiceNumber: " + (i_Customer + 999) + "\r\n", str_Receipt);
            StringAssert.Contains("Firstname: Mia\r\n", str_Receipt);
            StringAssert.Contains("Lastname: Berg\r\n", str_Receipt);
            // ProductTotal is 30 + 10 per product, with no discount since no payment was made;
            // amounts show without trailing zeros, as 40 rather than 40.00.
            StringAssert.Contains("ProductTotal: 40\r\n", str_Receipt);
            // 8 % tax on 40 is 3.20, shipping 5 carries 25 % tax of 1.25: 40 + 3.20 + 5 + 1.25 =
            // 49.45. Nothing has been paid, so the balance is the same.
            StringAssert.Contains("Total: 49.45\r\n", str_Receipt);
            StringAssert.Contains("Balance: 49.45\r\n", str_Receipt);
            // Splitting on a text gives one piece more than its occurrences, so Length - 1 counts
            // them: two collage lines, one print line.
            Assert.AreEqual(2, str_Receipt.Split(new string[] { "Collage 3\t" }, StringSplitOptions.None).Length - 1, "a line per photo of the collage");
            Assert.AreEqual(1, str_Receipt.Split(new string[] { "10x15\t" }, StringSplitOptions.None).Length - 1);
            // Each photo's line names its category, for the photo with two numbers that of the first
            foreach (string str_Image in new[] { "IMG_0001.jpg", "IMG_0002.jpg", "IMG_0003.jpg" })
                StringAssert.Contains("\tRace 1\t" + str_Image + "\t", str_Receipt);
        }

        [Test]
        public void EditedCustomer_IsStored_OnlyWithTheUsersPassword()
        {
            // Settings > "Require password on updates", switched on for this test and off again after it
            ToolStripItem tsi_Password = ((ToolStripMenuItem)Find<MenuStrip>(bo, "mnu_Categorizer").Items["settingsToolStripMenuItem"])
                .DropDownItems["requirePasswordOToolStripMenuItem"];
            // The finally's second click runs even when an assertion fails, so the setting is
            // turned off again on every path.
            tsi_Password.PerformClick();
            try
            {
                bool b_SaveWithWrongPassword = true;
                // The edit dialog opens from the EditCustomer button column of the customer grid,
                // which PerformClick cannot reach, so ClickCustomerCell sends the mouse messages.
                ClickWithDialog<BackOffice.EditCustomer>(() => ClickCustomerCell("EditCustomer"), delegate(BackOffice.EditCustomer f)
                {
                    Find<TextBox>(f, "tb_City").Text = "Hillside";
                    Find<TextBox>(f, "tb_Password").Text = "wrong";
                    // Read while the wrong password is in the box; the same Save is then pressed
                    // after typing the team member's password from SetUp.
                    b_SaveWithWrongPassword = Find<Button>(f, "btn_Save").Enabled;
                    Find<TextBox>(f, "tb_Password").Text = "pw";
                    Find<Button>(f, "btn_Save").PerformClick();
                });
                Assert.IsFalse(b_SaveWithWrongPassword, "a wrong password does not enable Save");
                Assert.AreEqual("Hillside", db.Customer.Select("CustomerID = " + i_Customer)[0]["City"]);
                // Row 0 of the customer grid must show the new city as well as the table.
                Assert.AreEqual("Hillside", Find<DataGridView>(bo, "dgv_Customers").Rows[0].Cells["City"].Value);
            }
            finally
            {
                tsi_Password.PerformClick();
            }
        }

        [Test]
        public void CardDetails_ShowTheCustomersCard_OrNoCard()
        {
            // Another purchase's card is stored first, so a card shown for this customer is not its first row by chance
            db.AddCcPurchaseData("AMEX", "371449635398431", "Other Buyer", "01/28", "1234", "", "", "", "", "", "", "", 10m, true, true);
            // Returns the new card row's ID, which goes into the customer's CcPurchaseID below.
            int i_CC = db.AddCcPurchaseData("VISA", "4111111111111111", "Mia Berg", "12/29", "123", "", "", "1 Main Street", "Lakeside", "", "12345", "", 45.13m, true, false);
            bool b_NoCard = false;
            string str_Number = null, str_Name = null;
            // Reused for both openings: it copies what the dialog shows into the captured locals
            // and closes the dialog with its own button.
            Action<BackOffice.CCDetails> a_Read = delegate(BackOffice.CCDetails f)
            {
                b_NoCard = Find<Label>(f, "lbl_NoCard").Visible;
                str_Number = Find<Label>(f, "lbl_CCNumber").Text;
                str_Name = Find<Label>(f, "lbl_NameOnCard").Text;
                Find<Button>(f, "btn_Close").PerformClick();
            };
            // The customer has CcPurchaseID -1: no card
            ClickWithDialog(() => ClickCustomerCell("CCData"), a_Read);
            // ClickWithDialog takes T from a_Read's type, CCDetails. With no card lbl_NoCard is
            // visible and the number label stays empty.
            Assert.IsTrue(b_NoCard);
            Assert.AreEqual("", str_Number);

            DataRow dr_Customer = db.Customer.Select("CustomerID = " + i_Customer)[0];
            // Links the customer to the second card; UpdateCustomers writes all of the row's
            // values under the customer's ID.
            dr_Customer["CcPurchaseID"] = i_CC;
            db.UpdateCustomers(i_Customer, dr_Customer.ItemArray);
            ClickWithDialog(() => ClickCustomerCell("CCData"), a_Read);
            Assert.IsFalse(b_NoCard);
            Assert.AreEqual("4111111111111111", str_Number);
            Assert.AreEqual("Mia Berg", str_Name);
        }

        [Test]
        public void PhotoAddedToACollage_JoinsItsMultiProduct()
        {
            // The collage's MultiProductID, under which the print's photo must end up.
            int i_Collage = (int)OrdersOf("Collage 3")[0]["MultiProductID"];
            int i_Offered = 0;
            // Registered directly rather than through ClickWithDialog: this dialog opens from Add
            // inside EditOrder while EditOrder itself is being worked.
            md.On["SelectAddMultiProduct"] = delegate(Form f)
            {
                ListBox lb = Find<ListBox>(f, "lb_ExistingMultiProducts");
                // Counts the multi-products offered before choosing the first; the assertion wants
                // only the collage, which holds two of its three photos.
                i_Offered = lb.Items.Count;
                lb.SelectedIndex = 0;
                Find<Button>(f, "btn_AddToSelected").PerformClick();
            };
            ClickWithDialog<BackOffice.EditOrder>("btn_RemoveProduct", delegate(BackOffice.EditOrder f)
            {
                // SelectedValue picks the size by its ProductOptionID.
                Find<ComboBox>(f, "cb_SizeOption").SelectedValue = (int)db.ProductOption.Select("SizeDescription = 'Collage 3'")[0]["ProductOptionID"];
                // With only the grid's empty new row selected, Add adds nothing
                foreach (DataGridViewRow r in Find<DataGridView>(f, "dgv_Products").Rows)
                {
                    // IsNewRow is true only for the grid's blank entry row.
                    r.Selected = r.IsNewRow;
                }
                Find<Button>(f, "btn_Add").PerformClick();
                foreach (DataGridViewRow r in Find<DataGridView>(f, "dgv_Products").Rows)
                {
                    // The new row's cell value is null, and null compares unequal to the name, so
                    // only IMG_0001's row is selected.
                    r.Selected = (string)r.Cells["ImageName"].Value == "IMG_0001.jpg";
                }
                Find<Button>(f, "btn_Add").PerformClick();
                f.Close();
            });
            Assert.AreEqual(1, i_Offered, "the collage that is not full is offered");
            // The print's photo (ImageID 1) joins the collage's two photos under its MultiProductID
            CollectionAssert.AreEquivalent(new[] { 1, 2, 3 }, db.Orders.Select("MultiProductID = " + i_Collage).Select(r => (int)r["ImageID"]));
            // The print keeps its own MultiProductID, so the grid still shows two products while
            // its photo now also sits in the collage.
            Assert.AreEqual(2, Find<DataGridView>(bo, "dgv_OrderDetails").Rows.Count, "still one row per product");
        }
    }
}
