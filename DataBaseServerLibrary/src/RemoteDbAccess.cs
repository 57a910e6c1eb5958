/*
 * Exposes one server-side object through .NET Remoting that fronts five database-control objects
 * (images, orders, team, cart, credit cards) and a set of image directory trees whose roots come
 * from CommonSettings. A project is opened first, through OpenCommonSettings or
 * OpenProjectFileDialog, which validate the settings and call OpenDataBases; until then the db_
 * fields are null and the table members throw. Table writes follow one pattern: build or find a
 * DataRow in the in-memory table, save it with the matching Update call, and often refresh
 * afterwards. File members map a FILELOCATION to a configured root, check that the requested
 * relative path stays below that root, and pass file contents as byte arrays. Most members lock
 * the instance, and because Monitor locks are re-entrant, locked members can call each other on
 * the same thread.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using ImageControls;
using DataBasesControl;
using DebugAndLog;
using ValidationControls;
using PrintReceipt;

namespace DataBaseServerLibrary
{
	/// <summary>
	/// Lives in the server process and remote callers hold a proxy, so every call below runs on the
	/// server, against the server's file system, printers and desktop; the dialogs and message
	/// boxes raised here appear on the server machine. Calls from different clients can arrive on
	/// different threads, which is what the lock (this) blocks serialize.
	/// </summary>
	public class RemoteDbAccess : MarshalByRefObject
	{
        /// <summary>
        /// The first seven members take the values 0 to 6 and are the only ones the switch
        /// statements test. Every later name is an alias equal to one of them, so IMAGESTORE,
        /// Images and ORIGINAL all select the original-size tree and RoverPrintQueue selects the
        /// print-prepare tree. A new tree needs a new base member plus a case in LocationDirectory
        /// and in each switch that builds paths.
        /// </summary>
        public enum FILELOCATION {BASE_DIR, ORIGINAL_SIZE_DIR, PREVIEW_SIZE_DIR, THUMB_SIZE_DIR, PRINT_PREP_DIR, EXPORT_DIR, RESOURCE_DIR,
            IMAGE = ORIGINAL_SIZE_DIR, DATABASE_INPUT = ORIGINAL_SIZE_DIR, Images = ORIGINAL_SIZE_DIR, ORIGINAL = ORIGINAL_SIZE_DIR, RoverOriginalImages = ORIGINAL_SIZE_DIR, IMAGESTORE = ORIGINAL_SIZE_DIR,
            PREVIEW = PREVIEW_SIZE_DIR, PREVIEWS = PREVIEW_SIZE_DIR, Previews = PREVIEW_SIZE_DIR,
            THUMB = THUMB_SIZE_DIR, THUMB_COLLECTIVE = THUMB_SIZE_DIR, TRANSFER_AREA = THUMB_SIZE_DIR,
            RoverPrintQueue = PRINT_PREP_DIR, RoverResources = RESOURCE_DIR, PICSPECIAL = RESOURCE_DIR}

        /// <summary>
        /// Created together in OpenDataBases and null before that, so any member that reaches one
        /// of these before a project has been opened throws NullReferenceException. Each is built
        /// from one connection string and supplies the DataTables this class hands out.
        /// </summary>
        private ImageDataBaseControl db_Image = null;
        private DataBaseControl db_Control = null;
        private Team_DataBaseControl db_Team = null;
        private CurrentCartDataBaseControl db_Cart = null;
        private CreditCardDbControl db_CC = null;

        /// <summary>
        /// Set from the outcome of OpenCommonSettings and OpenProjectFileDialog and readable or
        /// writable through ProjectIsOpen; OpenProjectFileDialog falls back to it when its dialog
        /// is cancelled.
        /// </summary>
        private bool b_ProjectIsOpened = false;

        /// <summary>
        /// Win32 call used by SetServerDefaultPrinter; it changes the default printer of the
        /// account the server process runs under, not that of any client.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Winspool.drv", EntryPoint="SetDefaultPrinter")]
        private static extern bool SetDefaultPrinter(string printerName);

        /// <summary>
        /// Holds the opened project's settings: directory roots, connection strings, image sizes
        /// and JPEG quality. The file members build every path from the directories held here.
        /// </summary>
        private CommonSettings c_Settings = null;

        /// <summary>
        /// Only creates the settings object; no database is opened here, so table members are
        /// unusable until a project is opened.
        /// </summary>
        public RemoteDbAccess()
		{
			if(c_Settings == null) c_Settings = new CommonSettings();
		}

        /// <summary>
        /// Overrides the remoting lease so the server object stays alive 24 hours from activation,
        /// and each incoming call makes sure at least 2 hours remain. Example: an object left
        /// untouched for 23 hours and then called once has 1 hour left, which the call raises to 2,
        /// so it lives until hour 25 at least.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease = 
                (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();

            // Lease properties may only be changed while the lease is still Initial; changing them
            // on an active lease throws, so the check keeps a later call from trying.
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.FromHours(24);
                lease.RenewOnCallTime  = TimeSpan.FromHours(2);
            }
            return lease;
        }

        public string GetNewClientID()
        {
            Random r = new Random();
            // The upper bound of Random.Next is exclusive, so results run from 1000000 to 9999998
            // and always have seven digits.
            return r.Next(1000000, 9999999).ToString();
        }

        /// <summary>
        /// Replaces all five database-control objects under the lock, so other locked calls do not
        /// see a mix of old and new connections. OpenCommonSettings and OpenProjectFileDialog call
        /// it after settings validation. A constructor failure propagates to the caller, leaving
        /// the fields assigned before it already replaced.
        /// </summary>
        public void OpenDataBases(string ImageDbConnectionString, string DbControlConnectionString, string TeamDbConnectionString, string CartDbConnectionString, string CreditCardConnectionString)
        {
            lock (this)
            {
                this.db_Image = new ImageDataBaseControl(ImageDbConnectionString);
                this.db_Control = new DataBaseControl(DbControlConnectionString);
                this.db_Team = new Team_DataBaseControl(TeamDbConnectionString);
                this.db_Cart = new CurrentCartDataBaseControl(CartDbConnectionString);
                this.db_CC = new CreditCardDbControl(CreditCardConnectionString);

                // Runs after db_Cart is assigned because it works on the new cart table. It clears
                // the rows of every client, so opening or reopening a project discards all carts
                // in progress.
                this.EmptyCart();
            }
        }

        #region Team Member Maintain
        /// <summary>
        /// These return the live db_Team tables. Remote callers receive a serialized copy of the
        /// table, while code in the server process, such as DeleteTeamMember, works on the rows
        /// themselves.
        /// </summary>
        public DataTable TeamMembers
        {
            get { return db_Team.TeamMembers; }
        }

        public DataTable TeamFunctions
        {
            get { return db_Team.TeamFunctions; }
        }

        /// <summary>
        /// Delegates to db_Team under the lock so two clients asking for an ID at the same moment
        /// are handled one after the other; the rule for the ID lives in CreateUniqueID.
        /// </summary>
        public int CreateUniqueIDTeamControl(DataTable TeamTable, string TableColumn)
        {
            lock (this)
            {
                return db_Team.CreateUniqueID(TeamTable, TableColumn);
            }
        }

        /// <summary>
        /// NewMember must list values in the column order of the TeamMembers table, because
        /// ItemArray assigns by position. The row is saved at once and the table refreshed after
        /// the save; if the save throws, the added row stays in memory unsaved.
        /// </summary>
        public void AddTeamMember(object[] NewMember)
        {
            lock (this)
            {
                DataRow newRow;
                newRow = db_Team.TeamMembers.NewRow();
                newRow.ItemArray = NewMember;
                db_Team.TeamMembers.Rows.Add(newRow);
                db_Team.UpdateTeamMembers();
                db_Team.RefreshTeamMembers();
            }
        }

        /// <summary>
        /// Deletes a team member only if the user name is referenced in none of the sales and image
        /// tables checked below. Expects the ID to exist: for an unknown ID rows is empty and
        /// rows[0] throws IndexOutOfRangeException.
        /// </summary>
        public bool DeleteTeamMember(int TeamMemberID)
        {
            lock (this)
            {
                bool b_InSales = false;

                // find team member to be deleted
                DataRow[] rows = db_Team.TeamMembers.Select("TMTeamMemberID=" + TeamMemberID);

                // retrieve user name for that team member
                string s_Username = rows[0]["TMUserName"].ToString();
                // Doubles single quotes so the name can sit inside a quoted filter literal: ab'c
                // becomes ab''c, which Select reads back as ab'c.
                string s_FilterName = s_Username.Replace("'", "''");

                // if user name exists as Sold by, Recieved by, Payment by or Photographer
                // then set bInSales to indicate that no team member should be deleted
                // because each row in here may only occur once, one "if" will be enough
                // but for clarity I make it long.
                DataRow[] Rows1 = Orders.Select("SoldBy = '" + s_FilterName + "'");
                DataRow[] Rows2 = PaymentLog.Select("ReceivedUsername='" + s_FilterName + "'");
                DataRow[] Rows3 = Payments.Select("PaymentReceiver='" + s_FilterName + "'");
                DataRow[] Rows4 = FilesCopied.Select("Photographer='" + s_FilterName + "'");
                // Images returns a fresh copy of the image table, so this search runs on a
                // snapshot taken at this moment.
                DataRow[] Rows5 = Images.Select("Photographer='" + s_FilterName + "'");

                // A single match in any of the five tables blocks the delete, for example one
                // order whose SoldBy holds this user name.
                if (Rows1.Length > 0 || Rows2.Length > 0 || Rows3.Length > 0 || Rows4.Length > 0 || Rows5.Length > 0) b_InSales = true;

                if (!b_InSales)
                {
                    rows[0].Delete();
                    db_Team.UpdateTeamMembers();
                    db_Team.RefreshTeamMembers();
                }

                // Inverts the flag: true means the row was deleted, false means it was kept
                // because it is still referenced.
                return !b_InSales;
            }
        }
        #endregion

        #region Orders Maintain
        /// <summary>
        /// The db_Control tables below are handed out as they are: remote callers get a serialized
        /// copy, while members of this class that read these properties, such as DeleteTeamMember,
        /// UpdatePayment and PrintReceipt, work on the live tables.
        /// </summary>
        public DataTable CompanyInfo
        {
            get { return db_Control.CompanyInfo; }
        }

        public DataTable Customer
        {
            get { return db_Control.Customer; }
        }

        public DataTable Orders
        {
            get { return db_Control.Orders; }
        }

        public DataTable PaymentLog
        {
            get { return db_Control.PaymentLog; }
        }

        public DataTable Payments
        {
            get { return db_Control.Payments; }
        }

        public DataTable PrintShipOption
        {
            get { return db_Control.PrintShipOption; }
        }

        public DataTable ProductOption
        {
            get { return db_Control.ProductOption; }
        }

        public DataTable SalesSettings
        {
            get { return db_Control.SalesSettings; }
        }

        /// <summary>
        /// Shared ID source for all db_Control tables, not only orders: AddPaymentLog, AddPayment
        /// and AddCustomer pass their own table and key column. They call it from inside their own
        /// lock, and the re-entrant lock lets the nested lock (this) proceed on the same thread.
        /// </summary>
        public int CreateUniqueIDOrders(DataTable TeamTable, string TableColumn)
        {
            lock (this)
            {
                return db_Control.CreateUniqueID(TeamTable, TableColumn);
            }
        }

        /// <summary>
        /// NewOrder fills the row by column position; whatever it holds in the OrderID position is
        /// then overwritten with a fresh ID, so the caller's value there is discarded.
        /// </summary>
        public void AddOrder(object[] NewOrder)
        {
            lock (this)
            {
                int n_UniqueOrderID;

                DataRow newRow;
                newRow = db_Control.Orders.NewRow();
                newRow.ItemArray = NewOrder;
                
                // create and set a unique ID 
                n_UniqueOrderID = CreateUniqueIDOrders(db_Control.Orders, "OrderID");
                newRow["OrderID"] = n_UniqueOrderID;
                
                db_Control.Orders.Rows.Add(newRow);
                // The refresh follows the save; if UpdateOrders throws, the added row stays in the
                // in-memory table unsaved and no refresh happens.
                db_Control.UpdateOrders();
                db_Control.RefreshOrders();
            }
        }

        /// <summary>
        /// The parameter named PaymentLog hides the PaymentLog property inside this method, which
        /// is why the table is reached as db_Control.PaymentLog. The key column of this table is
        /// ID.
        /// </summary>
        public void AddPaymentLog(object[] PaymentLog)
        {
            lock (this)
            {
                int n_UniqueOrderID;

                DataRow newRow;
                newRow = db_Control.PaymentLog.NewRow();
                newRow.ItemArray = PaymentLog;

                // create and set a unique ID 
                n_UniqueOrderID = CreateUniqueIDOrders(db_Control.PaymentLog, "ID");
                newRow["ID"] = n_UniqueOrderID;

                db_Control.PaymentLog.Rows.Add(newRow);
                db_Control.UpdatePaymentLog();
                db_Control.RefreshPaymentLog();
            }
        }

        /// <summary>
        /// Same pattern as AddOrder for the Payments table: position-filled row, fresh PaymentID
        /// replacing the caller's value, save, then refresh.
        /// </summary>
        public void AddPayment(object[] Payment)
        {
            lock (this)
            {
                int n_UniqueOrderID;

                DataRow newRow;
                newRow = db_Control.Payments.NewRow();
                newRow.ItemArray = Payment;

                // create and set a unique ID 
                n_UniqueOrderID = CreateUniqueIDOrders(db_Control.Payments, "PaymentID");
                newRow["PaymentID"] = n_UniqueOrderID;

                db_Control.Payments.Rows.Add(newRow);
                db_Control.UpdatePayments();
                db_Control.RefreshPayment();
            }
        }

        /// <summary>
        /// Overwrites the figures of the first Payments row for the customer. The customer must
        /// already have a Payments row, otherwise rows[0] throws. The two date values are stored as
        /// the long numbers passed in, and the save is not followed by a refresh.
        /// </summary>
        public void UpdatePayment(int CustomerID, decimal Discount, decimal Other, long DateTimeUpdate, string PaymentOption, long DateTimePayment, string Username, decimal ProductTotal, decimal ProductTax, decimal ShippingCost, decimal ShippingTax, decimal TotalToPay)
        {
            lock (this)
            {
                // Payments is the live db_Control table, so the edits below go straight into the
                // rows that UpdatePayments then saves.
                DataRow[] rows = Payments.Select("CustomerID = " + CustomerID);
                rows[0]["Discount"] = Discount;
                rows[0]["OtherCost"] = Other;
                rows[0]["UpdateDate"] = DateTimeUpdate;
                rows[0]["PaymentType"] = PaymentOption;
                rows[0]["PaymentDate"] = DateTimePayment;
                rows[0]["PaymentReceiver"] = Username;
                rows[0]["ProductTotal"] = ProductTotal;
                rows[0]["ProductTax"] = ProductTax;
                rows[0]["ShippingCost"] = ShippingCost;
                rows[0]["ShippingTax"] = ShippingTax;
                rows[0]["GrandTotal"] = TotalToPay;
                db_Control.UpdatePayments();
            }
        }

        /// <summary>
        /// The three lookups below forward to db_Control under the lock, so a lookup does not run
        /// while another locked call is changing the product table.
        /// </summary>
        public string GetProductOptionSizeDescription(int OptionID)
        {
            lock (this)
            {
                return db_Control.GetProductOptionSizeDescription(OptionID);
            }
        }

        public string GetProductOptionDescription(int OptionID)
        {
            lock (this)
            {
                return db_Control.GetProductOptionDescription(OptionID);
            }
        }

        public string GetProductOptionPrice(int OptionID)
        {
            lock (this)
            {
                return db_Control.GetProductOptionPrice(OptionID);
            }
        }

        /// <summary>
        /// An unknown OrderID makes rows empty, so rows[0] throws. The table is saved but not
        /// refreshed.
        /// </summary>
        public void DeleteOrder(int OrderID)
        {
            lock (this)
            {
                DataRow[] rows = db_Control.Orders.Select("OrderID = " + OrderID);
                rows[0].Delete();
                db_Control.UpdateOrders();
            }
        }

        /// <summary>
        /// Marks a batch of orders, stamping each touched row with the current time in ticks and
        /// the user name. IDs with no matching order are skipped. All rows are saved with one
        /// UpdateOrders after the loop, so if that save throws every change of the batch stays in
        /// memory unsaved.
        /// </summary>
        public void ToggleCollected(int[] OrderIDs, bool ToggleMode, string Username)
        {
            lock (this)
            {
                foreach (int OrderID in OrderIDs)
                {
                    DataRow[] Rows = db_Control.Orders.Select("OrderID = " + OrderID);
                    if (Rows.Length > 0)
                    {
                        // Collected is unboxed as bool in both modes, so a row whose Collected is
                        // DBNull throws InvalidCastException here even when the call only sets the
                        // flag.
                        bool b_State = (bool)Rows[0]["Collected"];

                        // With ToggleMode true each flag is flipped; with false each is set.
                        // Example: order 5 collected and order 6 not: true leaves 5 not collected
                        // and 6 collected, false leaves both collected.
                        if (ToggleMode)
                        {
                            Rows[0]["Collected"] = !(bool)Rows[0]["Collected"];
                        }
                        else
                        {
                            Rows[0]["Collected"] = true;
                        }

                        // The stamp is written whichever way the flag went, so un-collecting an
                        // order also records a collection date and user.
                        Rows[0]["CollectionDate"] = System.DateTime.Now.Ticks;
                        Rows[0]["MarkedCollectedBy"] = Username;
                    }
                }
                db_Control.UpdateOrders();
            }
        }

        /// <summary>
        /// Positions in the three arrays map to fixed columns: CompanyInfo needs 13 entries,
        /// b_SalesSettings 12 and SalesSettings 11, and a shorter array throws
        /// IndexOutOfRangeException partway through. The first row of CompanyInfo and of
        /// SalesSettings must already exist.
        /// </summary>
        public void UpdateSalesSettings(string[] CompanyInfo, bool[] b_SalesSettings, string[] SalesSettings)
        {
            lock (this)
            {
                db_Control.CompanyInfo.Rows[0]["CompanyName"] = CompanyInfo[0];
                db_Control.CompanyInfo.Rows[0]["CompanyStreetAddress"] = CompanyInfo[1];
                db_Control.CompanyInfo.Rows[0]["CompanyCity"] = CompanyInfo[2];
                db_Control.CompanyInfo.Rows[0]["CompanyZipCode"] = CompanyInfo[3];
                db_Control.CompanyInfo.Rows[0]["CompanyRegion"] = CompanyInfo[4];
                db_Control.CompanyInfo.Rows[0]["CompanyPhone"] = CompanyInfo[5];
                db_Control.CompanyInfo.Rows[0]["CompanyFax"] = CompanyInfo[6];
                db_Control.CompanyInfo.Rows[0]["CompanyEmail"] = CompanyInfo[7];
                db_Control.CompanyInfo.Rows[0]["CompanyWebSite"] = CompanyInfo[8];
                db_Control.CompanyInfo.Rows[0]["CompanyTaxNumber"] = CompanyInfo[9];
                db_Control.CompanyInfo.Rows[0]["CompanyFreeText1"] = CompanyInfo[10];
                db_Control.CompanyInfo.Rows[0]["CompanyFreeText2"] = CompanyInfo[11];
                db_Control.CompanyInfo.Rows[0]["CompanyFreeText3"] = CompanyInfo[12];
                // Company details are saved before the sales settings are written, so an exception
                // in the second half leaves the company data already stored.
                db_Control.UpdateCompanyInfo();

                db_Control.SalesSettings.Rows[0]["LastNameRequired"] = b_SalesSettings[0];
                db_Control.SalesSettings.Rows[0]["StreetAddressRequired"] = b_SalesSettings[1];
                db_Control.SalesSettings.Rows[0]["CityRequired"] = b_SalesSettings[2];
                db_Control.SalesSettings.Rows[0]["PostCodeRequired"] = b_SalesSettings[3];
                db_Control.SalesSettings.Rows[0]["RegionRequired"] = b_SalesSettings[4];
                db_Control.SalesSettings.Rows[0]["PhoneRequired"] = b_SalesSettings[5];
                db_Control.SalesSettings.Rows[0]["MobilePhoneRequired"] = b_SalesSettings[6];
                db_Control.SalesSettings.Rows[0]["EmailRequired"] = b_SalesSettings[7];
                db_Control.SalesSettings.Rows[0]["EmailListOption"] = b_SalesSettings[8];
                db_Control.SalesSettings.Rows[0]["UsStyleTax"] = b_SalesSettings[9];
                db_Control.SalesSettings.Rows[0]["ValidateEmail"] = b_SalesSettings[10];
                db_Control.SalesSettings.Rows[0]["FirstNameRequired"] = b_SalesSettings[11];
                // Rates, costs and numbers arrive as strings and are stored as given; the DataRow
                // converts them to the column type and throws if the text does not fit, for
                // example letters in a numeric column.
                db_Control.SalesSettings.Rows[0]["ProductTaxRate"] = SalesSettings[0];
                db_Control.SalesSettings.Rows[0]["ShippingTaxRate"] = SalesSettings[1];
                db_Control.SalesSettings.Rows[0]["ShippingCost"] = SalesSettings[2];
                db_Control.SalesSettings.Rows[0]["PrintShipOptionID"] = SalesSettings[3];
                db_Control.SalesSettings.Rows[0]["CurrencyDenomination"] = SalesSettings[4];
                db_Control.SalesSettings.Rows[0]["InvoiceStartNo"] = SalesSettings[5];
                // AutoPrintInvoice alone is converted here: Convert.ToBoolean accepts "True" or
                // "False" in any case and throws FormatException for other text such as "1".
                db_Control.SalesSettings.Rows[0]["AutoPrintInvoice"] = Convert.ToBoolean(SalesSettings[6]);
                db_Control.SalesSettings.Rows[0]["EmailRegularExpr"] = SalesSettings[7];
                db_Control.SalesSettings.Rows[0]["SmallestChange"] = SalesSettings[8];
                db_Control.SalesSettings.Rows[0]["AutoReceiptTemplate"] = SalesSettings[9];
                db_Control.SalesSettings.Rows[0]["ManualReceiptTemplate"] = SalesSettings[10];
                db_Control.UpdateSalesSettings();
            }
        }

        public void UpdateSalesSettings(string Copyright, string CopyrightFont, int CopyrightTextColor, decimal CopyrightAlpha, decimal CopyrightCoverage)
        {
            lock (this)
            {
                db_Control.SalesSettings.Rows[0]["CopyrightText"] = Copyright;
                db_Control.SalesSettings.Rows[0]["CopyrightFont"] = CopyrightFont;
                db_Control.SalesSettings.Rows[0]["CopyrightColor"] = CopyrightTextColor;
                db_Control.SalesSettings.Rows[0]["CopyrightOpacity"] = CopyrightAlpha;
                db_Control.SalesSettings.Rows[0]["CopyrightCoverage"] = CopyrightCoverage;
                db_Control.UpdateSalesSettings();
            }
        }

        /// <summary>
        /// Returns the generated CustomerID, which the caller needs because the value in
        /// NewCustomer's CustomerID position is replaced. Same add, save, refresh pattern as
        /// AddOrder.
        /// </summary>
        public int AddCustomer(object[] NewCustomer)
        {
            lock (this)
            {
                DataRow newRow;
                int n_CustomerID;

                newRow = db_Control.Customer.NewRow();
                newRow.ItemArray = NewCustomer;

                // create a new unique CustomerID and set it in the data table
                n_CustomerID = CreateUniqueIDOrders(db_Control.Customer, "CustomerID");
                newRow["CustomerID"] = n_CustomerID;

                db_Control.Customer.Rows.Add(newRow);
                db_Control.UpdateCustomers();
                db_Control.RefreshCustomer();

                return n_CustomerID;
            }
        }

        /// <summary>
        /// Replaces every column of the customer row by position, the CustomerID column included,
        /// so CustomerDataArray must carry the same ID at that position to keep the key. An unknown
        /// ID changes and saves nothing.
        /// </summary>
        public void UpdateCustomers(int CustomerID, object[] CustomerDataArray)
        {
            lock (this)
            {
                DataRow[] rows = this.Customer.Select("CustomerID = " + CustomerID.ToString());
                if (rows.Length > 0)
                {
                    rows[0].ItemArray = CustomerDataArray;
                    db_Control.UpdateCustomers();
                }
            }
        }

        /// <summary>
        /// Saves whatever changes are pending in the live ProductOption table, for callers in the
        /// server process that edit its rows directly.
        /// </summary>
        public void UpdateProductOptions()
        {
            lock (this)
            {
                db_Control.UpdateProductOptions();
            }
        }

        /// <summary>
        /// Edits one product option found by its ProductOptionID (the parameter is named
        /// ProductID); an unknown ID throws on rows[0]. SortOrder is not touched here; the Move
        /// members change it.
        /// </summary>
        public void UpdateProductOptions(int ProductID, string LongDescription, string SizeDescription, decimal Price, decimal Cost, int MaxPhotos, int MinPhotos, bool ForceNote)
        {
            lock (this)
            {
                DataRow[] rows;
                DataRow Row;
                rows = db_Control.ProductOption.Select("ProductOptionID = " + ProductID);
                Row = rows[0];
                Row["Description"] = LongDescription;
                Row["SizeDescription"] = SizeDescription;
                Row["Price"] = Price;
                Row["Cost"] = Cost;
                Row["MaxPhotos"] = MaxPhotos;
                Row["MinPhotos"] = MinPhotos;
                Row["ForceNote"] = ForceNote;
                db_Control.UpdateProductOptions();
            }
        }

        /// <summary>
        /// Swaps SortOrder with the nearest option ranked before CurrentOrder. Example: sort values
        /// 1, 3 and 7; MoveProductOptionUp(7) finds 3, gives the current row 3 and that row 7.
        /// Returns false, changing nothing, when no row ranks lower. A row whose SortOrder equals
        /// CurrentOrder must exist, or Current[0] throws.
        /// </summary>
        public bool MoveProductOptionUp(int CurrentOrder)
        {
            lock (this)
            {
                DataRow Previous = FindPreviousSortNumber(CurrentOrder, db_Control.ProductOption, "SortOrder");

                if (Previous != null)
                {
                    DataRow[] Current;
                    Current = db_Control.ProductOption.Select("SortOrder = " + CurrentOrder);

                    // Values are exchanged rather than decremented, so gaps in the numbering such
                    // as 1, 3, 7 survive and no third row is disturbed.
                    Current[0]["SortOrder"] = Previous["SortOrder"];
                    Previous["SortOrder"] = CurrentOrder;
                    db_Control.UpdateProductOptions();
                    db_Control.RefreshProductOptions();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Mirror of MoveProductOptionUp using the nearest higher SortOrder: with 1, 3 and 7,
        /// moving 1 down swaps it with 3, giving that row 1.
        /// </summary>
        public bool MoveProductOptionDown(int CurrentOrder)
        {
            lock (this)
            {
                DataRow Next = FindNextSortNumber(CurrentOrder, db_Control.ProductOption, "SortOrder");

                if (Next != null)
                {
                    DataRow[] Current;
                    Current = db_Control.ProductOption.Select("SortOrder = " + CurrentOrder);

                    Current[0]["SortOrder"] = Next["SortOrder"];
                    Next["SortOrder"] = CurrentOrder;
                    db_Control.UpdateProductOptions();
                    db_Control.RefreshProductOptions();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Refuses to delete an option that any order still refers to and returns false; returns
        /// true after deleting. The option ID must exist or rows[0] throws.
        /// </summary>
        public bool DeleteProductOption(int ProductOptionID)
        {
            lock (this)
            {
                bool b_InSales = false;
                DataRow[] rows = db_Control.ProductOption.Select("ProductOptionID = " + ProductOptionID);
                DataRow[] SalesRecords = db_Control.Orders.Select("ProductOptionID = " + ProductOptionID);
                if (SalesRecords.Length > 0) b_InSales = true;

                if (!b_InSales)
                {
                    rows[0].Delete();
                    db_Control.UpdateProductOptions();
                    db_Control.RefreshProductOptions();
                }
                return !b_InSales;
            }
        }

        /// <summary>
        /// The SortOrder in NewProductOption is replaced by the value from
        /// CreateNewProductOptionSortOrder, so a new option's place in the list comes from
        /// db_Control, not from the caller.
        /// </summary>
        public void AddProductOption(object[] NewProductOption)
        {
            lock (this)
            {
                DataRow newRow;
                newRow = db_Control.ProductOption.NewRow();
                newRow.ItemArray = NewProductOption;
                newRow["SortOrder"] = db_Control.CreateNewProductOptionSortOrder();
                db_Control.ProductOption.Rows.Add(newRow);
                db_Control.UpdateProductOptions();
                db_Control.RefreshProductOptions();
            }
        }

        /// <summary>
        /// Locked pass-through; the total itself is computed in db_Control.
        /// </summary>
        public decimal GetFullPayment(int CustomerID)
        {
            lock (this)
            {
                return db_Control.GetFullPayment(CustomerID);
            }
        }
        #endregion

        #region Images Maintain
        /// <summary>
        /// Setting DefaultView.Sort orders only the view. DefaultView.Table is the underlying table
        /// itself, so callers receive db_Image.Categories with its rows in stored order.
        /// CategoryFolderName reads categories through this property.
        /// </summary>
        public DataTable Categories
        {
            get
            {
                lock (this)
                {
                    db_Image.Categories.DefaultView.Sort = "RangeStart";
                    return db_Image.Categories.DefaultView.Table;
                }
            }
        }

        /// <summary>
        /// Live table under the lock; remote callers get a serialized copy, while DeleteTeamMember
        /// searches the live rows.
        /// </summary>
        public DataTable FilesCopied
        {
            get
            {
                lock (this)
                {
                    return db_Image.FilesCopied;
                }
            }
        }

        /// <summary>
        /// Unlike the other table properties this returns a copy, made without the lock, so callers
        /// can filter or change it without touching db_Image.Images. The RowIndex parameters of
        /// UpdateImageRecord and DeleteUnDeleteImage index db_Image.Images directly, so a position
        /// read from this copy stays valid only while no rows are added or removed.
        /// </summary>
        public DataTable Images
        {
            get
            {
                return db_Image.Images.Copy();
            }
        }

        /// <summary>
        /// Adds an image row by column position, replacing its ImageID with a fresh one, and saves.
        /// No refresh follows; RefreshImages is a separate call.
        /// </summary>
        public void AddImage(object[] ImageData)
        {
            lock (this)
            {
                DataRow newRow;
                newRow = db_Image.Images.NewRow();
                newRow.ItemArray = ImageData;
                newRow["ImageID"] = CreateUniqueIDImages(db_Image.Images, "ImageID");
                db_Image.Images.Rows.Add(newRow);
                db_Image.UpdateImages();
            }
        }

        /// <summary>
        /// Locked forward to db_Image.RefreshImages.
        /// </summary>
        public void RefreshImages()
        {
            lock (this)
            {
                db_Image.RefreshImages();
            }
        }

        /// <summary>
        /// Locked forward for callers that need an image ID before adding a row; AddImage calls it
        /// inside its own lock.
        /// </summary>
        public int CreateUniqueIDImages(DataTable ImageTable, string TableColumn)
        {
            lock (this)
            {
                return db_Image.CreateUniqueID(ImageTable, TableColumn);
            }
        }

        /// <summary>
        /// Returns a table of the non-deleted images with at least one keyword number inside
        /// Start..Stop, each image at most once and in table order. The image table is copied under
        /// the lock and the scan then runs on the copy with the lock released, so other clients are
        /// not held up during a long scan.
        /// </summary>
        public DataTable ImagesWithinCategoryRange(decimal Start, decimal Stop)
        {
            DataTable Preview;
            DataTable IndexList;
            lock (this)
            {
                // Copy carries schema and rows for the scan; Clone carries the schema only, giving
                // an empty result table with the same columns.
                Preview = db_Image.Images.Copy();
                IndexList = db_Image.Images.Clone();
            }

            long n, n_GlobalMinRange, n_GlobalMaxRange; // min and max category range
            string s_CategoryNumber;
            int n_DataRowIndex = 0;
            int n_TempCounter = 0;
            // One slot per image row is enough because each row is stored at most once;
            // n_TempCounter counts the filled slots.
            int[] TempArray = new int[Preview.Rows.Count];
            string[] SplittedCatNumbers;

            // Convert.ToInt64 on a decimal rounds to the nearest integer with halves going to
            // even: a Stop of 199.5 becomes 200 and a Start of 100.5 becomes 100.
            n_GlobalMinRange = Convert.ToInt64(Start);
            n_GlobalMaxRange = Convert.ToInt64(Stop);

            foreach (DataRow sourceRow in Preview.Rows)
            {
                // Deleted is compared as lower-case text, so a bool true, the string "true"
                // written by DeleteUnDeleteImage and "True" all count as deleted.
                if (sourceRow["Deleted"].ToString().ToLower() != "true")
                {
                    s_CategoryNumber = sourceRow["KeyWords"].ToString();

                    SplittedCatNumbers = s_CategoryNumber.Split(';');

                    foreach (string CatNumber in SplittedCatNumbers)
                    {
                        if (CatNumber.Trim() != string.Empty)
                        {
                            try
                            {
                                // A token that is not a whole number, such as "12a" or "1.5",
                                // throws FormatException; it is logged and the next token is
                                // tried. Example: keywords "abc;150" with range 100 to 199 log
                                // "abc" and still match on 150.
                                n = Convert.ToInt64(CatNumber);

                                if (n >= n_GlobalMinRange && (n <= n_GlobalMaxRange) && (sourceRow["Deleted"].ToString() != "true"))
                                {
                                    TempArray[n_TempCounter] = n_DataRowIndex; n_TempCounter++;
                                    break; // one entry per image: TempArray has one place per row
                                }
                            }
                            catch (Exception ex)
                            {
                                Debugging dbg = new Debugging();
                                dbg.CatchException("PopulatePreviewFromCategory", ex.Message, ex);
                            }
                        }
                    }
                }
                n_DataRowIndex++;
            }

            // Copies the matched rows into the schema-only table by value, so the result shares no
            // rows with the live image table.
            for (int i = 0; i < n_TempCounter; i++)
            {
                DataRow row = IndexList.NewRow();
                row.ItemArray = Preview.Rows[TempArray[i]].ItemArray;
                IndexList.Rows.Add(row);
            }
            return IndexList;
        }

        /// <summary>
        /// Applies an edit to one image row at position RowIndex of the live table: keywords,
        /// deleted flag, crop rectangle and rotation. The keywords then decide which category
        /// folder the image belongs in, and if that differs from where its original file lies, the
        /// files in the original, preview and thumbnail trees are moved there, renaming on clashes.
        /// The row is saved last.
        /// </summary>
        public void UpdateImageRecord(int RowIndex, string StartNumbers, bool Deleted, float X, float Y, float W, float H, string ImgRotation)
        {
            lock (this)
            {
            ValidationMethods v = new ValidationMethods();
            string RelativeLocation="";

            // set new key words in data base
            db_Image.Images.Rows[RowIndex]["KeyWords"] = StartNumbers;

            // split category numbers into an array
            string[] Cat = GetAdvImportIDs(StartNumbers, true).Split(';');

            // use the first categoryID in list to find relative location
            // if numbers are to fall outside all categories, use the base directory
            if (v.isNumeric(Cat[0], System.Globalization.NumberStyles.Integer))
            {
                // GetAdvImportIDs runs with NoMessage true, so no message box appears. Example:
                // keywords "150;950" where category 3 spans 100 to 199 give the list "3", and the
                // folder is category 3's sanitised description; keywords matching no category give
                // "", the integer check fails, and the image goes to the root of each tree.
                RelativeLocation = CategoryFolderName(Convert.ToInt32(Cat[0]));
            }
            else
            {
                RelativeLocation = "";
            }

            // set deleted flag in data base
            if (Deleted) db_Image.Images.Rows[RowIndex]["Deleted"] = true;
            else db_Image.Images.Rows[RowIndex]["Deleted"] = false;

            // Crop values are stored as given; nothing here compares them with the image size.
            db_Image.Images.Rows[RowIndex]["ImgCropPosX"] = X;
            db_Image.Images.Rows[RowIndex]["ImgCropPosY"] = Y;
            db_Image.Images.Rows[RowIndex]["ImgCropWidth"] = W;
            db_Image.Images.Rows[RowIndex]["ImgCropHeight"] = H;

            db_Image.Images.Rows[RowIndex]["ImgRotate"] = ImgRotation;

            // Move image to new location
            string CurrentLocation = db_Image.Images.Rows[RowIndex]["RelativeLocation"].ToString();
            // The row's RelativeLocation takes the new value before the move is attempted and
            // keeps it even when the original file is not found and nothing is moved.
            db_Image.Images.Rows[RowIndex]["RelativeLocation"] = RelativeLocation;
            string OriginalFilename = db_Image.Images.Rows[RowIndex]["ImageName"].ToString();
            string Filename = OriginalFilename;
            // Files move only when the original exists in the old folder and the folder actually
            // changes. The existence test covers the original-size tree alone; a missing preview
            // or thumbnail makes its copy fail, which RemoteCopyTo logs without stopping the move.
            if (RemoteFileExist(FILELOCATION.ORIGINAL_SIZE_DIR, CurrentLocation, OriginalFilename) && CurrentLocation != RelativeLocation)
            {
                // Prefixes "d" until the name is free in the target original-size folder, writing
                // each attempt into ImageName: photo.jpg becomes dphoto.jpg, then ddphoto.jpg if
                // that exists too. The chosen name is used in all three trees.
                while (RemoteFileExist(FILELOCATION.ORIGINAL_SIZE_DIR, RelativeLocation, Filename))
                {
                    Filename = "d" + Filename;
                    db_Image.Images.Rows[RowIndex]["ImageName"] = Filename;
                }

                // Create new directory if it does not exist
                if(!RemoteDirectoryExist(FILELOCATION.THUMB_SIZE_DIR, RelativeLocation)) RemoteCreateDirectory(FILELOCATION.THUMB_SIZE_DIR, RelativeLocation);
                // Target folders are created in all three trees before copying, because the
                // folder-to-folder RemoteCopyTo does not create directories and its copy would
                // fail without them.
                if(!RemoteDirectoryExist(FILELOCATION.PREVIEW_SIZE_DIR, RelativeLocation)) RemoteCreateDirectory(FILELOCATION.PREVIEW_SIZE_DIR, RelativeLocation);
                if(!RemoteDirectoryExist(FILELOCATION.ORIGINAL_SIZE_DIR, RelativeLocation)) RemoteCreateDirectory(FILELOCATION.ORIGINAL_SIZE_DIR, RelativeLocation);

                // copy to new location
                RemoteCopyTo(CurrentLocation, OriginalFilename, RelativeLocation, Filename, FILELOCATION.THUMB_SIZE_DIR);
                // Copies into the new folder under the possibly renamed name; CopyTo does not
                // overwrite, which is why a free name was chosen above.
                RemoteCopyTo(CurrentLocation, OriginalFilename, RelativeLocation, Filename, FILELOCATION.PREVIEW_SIZE_DIR);
                RemoteCopyTo(CurrentLocation, OriginalFilename, RelativeLocation, Filename, FILELOCATION.ORIGINAL_SIZE_DIR);

                // delete in original location
                RemoteDelete(CurrentLocation, OriginalFilename, FILELOCATION.THUMB_SIZE_DIR);
                // Removes the files from the old folder in each tree; a file already absent there
                // is not an error for File.Delete.
                RemoteDelete(CurrentLocation, OriginalFilename, FILELOCATION.PREVIEW_SIZE_DIR);
                RemoteDelete(CurrentLocation, OriginalFilename, FILELOCATION.ORIGINAL_SIZE_DIR);
            }

            // Saved after the files have moved, so the stored ImageName and RelativeLocation
            // describe where the files now lie.
            db_Image.UpdateImages();
            }
        }

        /// <summary>
        /// Saves pending changes to the image table without taking the lock; the Deleted flag set
        /// by DeleteUnDeleteImage reaches the database only through a later call such as this.
        /// </summary>
        public void UpdateImages()
        {
            db_Image.UpdateImages();
        }

        /// <summary>
        /// Unlocked forward; the value returned is computed entirely in db_Image.
        /// </summary>
        public int RandomImage()
        {
            return db_Image.RandomImage();
        }

        /// <summary>
        /// Sets the Deleted flag of the row at position RowIndex as the text "true" or "false"
        /// without saving. The range scans treat these strings and bool values alike because they
        /// compare lower-cased text.
        /// </summary>
        public void DeleteUnDeleteImage(int RowIndex, bool Delete)
        {
            lock (this)
            {
            if (Delete)
                db_Image.Images.Rows[RowIndex]["Deleted"] = "true";
            else
                db_Image.Images.Rows[RowIndex]["Deleted"] = "false";
            }
        }

        /// <summary>
        /// Adds a category at the end of the sort order, saves and refreshes it, then reads back
        /// its CategoryID and creates its folders in the original, preview and thumbnail trees.
        /// </summary>
        public void AddCategory(object[] NewCategory)
        {
            int CategoryID;

            lock (this)
            {
                DataRow newRow;
                newRow = db_Image.Categories.NewRow();
                newRow.ItemArray = NewCategory;
                newRow["SortOrder"] = db_Image.CreateNewCategorySortOrder();
                // RangeStart is captured as text before saving so the new row can be found again
                // after the refresh; this relies on no other category sharing the same RangeStart.
                string s_RangeMinRag = newRow["RangeStart"].ToString();
                db_Image.Categories.Rows.Add(newRow);
                db_Image.UpdateCategories();
                db_Image.RefreshCategories();

                // The cast to int requires CategoryID to be an int column holding a value in the
                // refreshed row.
                DataRow[] returnRow = db_Image.Categories.Select("RangeStart = " + s_RangeMinRag);
                CategoryID = (int)returnRow[0]["CategoryID"];
            }

            // Folder creation runs after the lock is released; CategoryFolderName and
            // RemoteCreateDirectory take the lock again for each step.
            CreateImageSubFolders(CategoryID);
        }

        /// <summary>
        /// Creates the category's folder in the original, preview and thumbnail trees and returns
        /// the folder name; creation failures are logged by RemoteCreateDirectory, not thrown.
        /// </summary>
        private string CreateImageSubFolders(int CategoryID)
        {
            string Path = CategoryFolderName(CategoryID);

            RemoteCreateDirectory(FILELOCATION.ORIGINAL_SIZE_DIR, Path);
            RemoteCreateDirectory(FILELOCATION.PREVIEW_SIZE_DIR, Path);
            RemoteCreateDirectory(FILELOCATION.THUMB_SIZE_DIR, Path);

            return Path;
        }

        /// <summary>
        /// Turns a category's description into a folder name: trimmed, with \ / : ? &lt; &gt; | (
        /// and ) each replaced by an underscore. Example: " Team A (U12) " becomes "Team A _U12_".
        /// The name is derived on every call, so after a category is renamed this returns the new
        /// folder name.
        /// </summary>
        public string CategoryFolderName(int CategoryID)
        {
            lock (this)
            {
                DataRow[] rows;
                string DirectoryPath;

                // An unknown CategoryID leaves rows empty and rows[0] throws
                // IndexOutOfRangeException.
                rows = Categories.Select("CategoryID = " + CategoryID);

                // create directory name from the category description
                DirectoryPath = rows[0]["Description"].ToString().Trim().Replace("\\", "_").Replace("/", "_").Replace(":", "_").Replace("?", "_").Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("(", "_").Replace(")", "_");
                return DirectoryPath;
            }
        }

        /// <summary>
        /// Deletes the category only when ImagesByCategoryRange finds no image with a keyword
        /// number in its range, returning true; otherwise it keeps the row and returns false. Its
        /// folders on disk are left in place.
        /// </summary>
        public bool DeleteCategory(int CategoryID)
        {
            lock (this)
            {
                DataRow[] rows;
                object[,] tempImageArray;
                rows = db_Image.Categories.Select("CategoryID = " + CategoryID);
                // RangeStart and RangeStop are unboxed as decimal, so these columns must be
                // decimal typed; an int or long column would throw InvalidCastException here.
                tempImageArray = ImagesByCategoryRange((decimal)rows[0]["RangeStart"], (decimal)rows[0]["RangeStop"]);

                if (tempImageArray == null)
                {
                    rows[0].Delete();
                    db_Image.UpdateCategories();
                    db_Image.RefreshCategories();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Finds the row whose value in ColumnName is the largest one still below CurrentOrder, or
        /// null if none. Example: values 1, 3 and 7 with CurrentOrder 7 give the row holding 3.
        /// Starting at -1 means only values of 0 or more can be picked, and every value must be a
        /// non-null int for the (int) unboxing.
        /// </summary>
        private DataRow FindPreviousSortNumber(int CurrentOrder, DataTable Table, string ColumnName)
        {
            lock (this)
            {
                DataRow Row = null;
                int SmallestFound = -1;

                foreach (DataRow rows in Table.Rows)
                {
                    if ((int)rows[ColumnName] < CurrentOrder)
                    {
                        if ((int)rows[ColumnName] > SmallestFound)
                        {
                            SmallestFound = (int)rows[ColumnName];
                            Row = rows;
                        }
                    }
                }

                return Row;
            }
        }

        /// <summary>
        /// Finds the row whose value is the smallest one above CurrentOrder, or null. Example:
        /// values 1, 3 and 7 with CurrentOrder 3 give the row holding 7. Starting at Int32.MaxValue
        /// means a row holding exactly Int32.MaxValue is never picked.
        /// </summary>
        private DataRow FindNextSortNumber(int CurrentOrder, DataTable Table, string ColumnName)
        {
            lock (this)
            {
                DataRow Row = null;
                int LargestFound = Int32.MaxValue;

                foreach (DataRow rows in Table.Rows)
                {
                    if ((int)rows[ColumnName] > CurrentOrder)
                    {
                        if ((int)rows[ColumnName] < LargestFound)
                        {
                            LargestFound = (int)rows[ColumnName];
                            Row = rows;
                        }
                    }
                }

                return Row;
            }
        }

        /// <summary>
        /// Overwrites description and range of one category and saves without refreshing. No image
        /// files move here: each image keeps its stored RelativeLocation until UpdateImageRecord is
        /// called for it.
        /// </summary>
        public void UpdateCategory(int CategoryID, string Desription, long RangeStart, long RangeStop)
        {
            lock (this)
            {
                DataRow[] rows;
                DataRow Row;
                rows = db_Image.Categories.Select("CategoryID = " + CategoryID);
                Row = rows[0];
                Row["Description"] = Desription;
                Row["RangeStart"] = RangeStart;
                Row["RangeStop"] = RangeStop;
                db_Image.UpdateCategories();
            }
        }

        /// <summary>
        /// Same swap as MoveProductOptionUp, applied to the Categories table and saved through
        /// db_Image.
        /// </summary>
        public bool MoveCategoryUp(int CurrentOrder)
        {
            lock (this)
            {
                DataRow Previous = FindPreviousSortNumber(CurrentOrder, db_Image.Categories, "SortOrder");

                if (Previous != null)
                {
                    DataRow[] Current;
                    Current = db_Image.Categories.Select("SortOrder = " + CurrentOrder);

                    Current[0]["SortOrder"] = Previous["SortOrder"];
                    Previous["SortOrder"] = CurrentOrder;
                    db_Image.UpdateCategories();
                    db_Image.RefreshCategories();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Mirror of MoveCategoryUp using the next higher SortOrder.
        /// </summary>
        public bool MoveCategoryDown(int CurrentOrder)
        {
            lock (this)
            {
                DataRow Next = FindNextSortNumber(CurrentOrder, db_Image.Categories, "SortOrder");

                if (Next != null)
                {
                    DataRow[] Current;
                    Current = db_Image.Categories.Select("SortOrder = " + CurrentOrder);

                    Current[0]["SortOrder"] = Next["SortOrder"];
                    Next["SortOrder"] = CurrentOrder;
                    db_Image.UpdateCategories();
                    db_Image.RefreshCategories();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Maps a semicolon list of keyword numbers to the IDs of all categories whose range
        /// contains one of them, joined by semicolons. Example: "150;950" with category 3 spanning
        /// 100 to 199 and nothing covering 950 gives "3"; "150;160" gives "3;3", and a number
        /// inside two overlapping ranges adds both IDs.
        /// </summary>
        public string GetAdvImportIDs(string NumberCollection, bool NoMessage)
        {
            lock (this)
            {
                string IDs = "";
                string[] InputValues = NumberCollection.Split(';');

                foreach (string Nc in InputValues)
                {
                    if (Nc.Trim() != string.Empty)
                    {
                        // Each token goes into the filter expression as written, so it must be a
                        // number; text such as "abc" is read as a column name and makes Select
                        // throw.
                        string ColEx = "RangeStart <= " + Nc + " AND RangeStop >= " + Nc;
                        DataRow[] tempRow = db_Image.Categories.Select(ColEx);
                        for (int r = 0; r < tempRow.Length; r++)
                        {
                            IDs = IDs + tempRow[r]["CategoryID"].ToString() + ";";
                        }
                    }
                }
                // Strips the one trailing separator the loop leaves: "3;5;" becomes "3;5".
                if (IDs.EndsWith(";")) IDs = IDs.Substring(0, IDs.Length - 1);
                // Warns only when numbers were given but none hit a category. The message box
                // opens on the server machine and the call waits there, still holding the lock,
                // until it is closed.
                if (IDs == "" && NumberCollection.Trim() != "" && !NoMessage)
                {
                    MessageBox.Show("Keyword input was outside all category ranges.\r\nImage will not be displayed in ClientView", "No category range for input");
                }
                return IDs;
            }
        }

        /// <summary>
        /// Adds a FilesCopied row by position with a fresh FilesCopiedID, calling
        /// db_Image.CreateUniqueID directly inside the lock, and saves without a refresh.
        /// </summary>
        public void AddFilesCopied(object[] CopiedFile)
        {
            lock (this)
            {
                DataRow newRow;
                newRow = db_Image.FilesCopied.NewRow();
                newRow.ItemArray = CopiedFile;
                newRow["FilesCopiedID"] = db_Image.CreateUniqueID(db_Image.FilesCopied, "FilesCopiedID");
                db_Image.FilesCopied.Rows.Add(newRow);
                db_Image.UpdateFilesCopied();
            }
        }

        /// <summary>
        /// Returns the values of the non-deleted image rows that have keyword numbers inside
        /// RangeStart..RangeStop as a rows-by-columns object array, or null when none match, which
        /// DeleteCategory reads as an unused category. There is no break here, so an image with two
        /// keywords in range, such as "105;150" for 100 to 199, appears twice. The live table is
        /// scanned twice under the lock.
        /// </summary>
        public object[,] ImagesByCategoryRange(decimal RangeStart, decimal RangeStop)
        {
            lock (this)
            {
            long n, n_GlobalMinRange, n_GlobalMaxRange; // min and max category range
            string s_CategoryNumber;
            int i_TempCount = 0;

            n_GlobalMinRange = Convert.ToInt64(RangeStart);
            n_GlobalMaxRange = Convert.ToInt64(RangeStop);

            #region calculate size
            // The first pass only counts matches so the DataRow array can be sized exactly; the
            // second pass must apply the same tests in the same order or it would write past the
            // array or leave slots empty.
            foreach (DataRow row in db_Image.Images.Rows)
            {
                if (row["Deleted"].ToString().ToLower() != "true")
                {
                    s_CategoryNumber = row["KeyWords"].ToString();

                    string[] tempArray = s_CategoryNumber.Split(';');

                    foreach (string CatNumber in tempArray)
                    {
                        if (CatNumber.Trim() != string.Empty)
                        {
                            try
                            {
                                n = Convert.ToInt64(CatNumber);

                                if (n >= n_GlobalMinRange && n <= n_GlobalMaxRange && row["Deleted"].ToString() != "true")
                                {
                                    i_TempCount++;
                                }
                            }
                            catch (Exception ex)
                            {
                                Debugging dbg = new Debugging();
                                dbg.CatchException("ImagesByCategoryRange", ex.Message, ex, "Server side 1", false);
                            }
                        }
                    }
                }
            }
            #endregion

            DataRow[] Rows = new DataRow[i_TempCount];

            #region copy rows
            // Reset so the counter becomes the write position for the second pass.
            i_TempCount = 0;
            foreach (DataRow row in db_Image.Images.Rows)
            {
                if (row["Deleted"].ToString().ToLower() != "true")
                {
                    s_CategoryNumber = row["KeyWords"].ToString();

                    string[] tempArray = s_CategoryNumber.Split(';');

                    foreach (string CatNumber in tempArray)
                    {
                        if (CatNumber.Trim() != string.Empty)
                        {
                            try
                            {
                                n = Convert.ToInt64(CatNumber);

                                if (n >= n_GlobalMinRange && n <= n_GlobalMaxRange && row["Deleted"].ToString() != "true")
                                {
                                    Rows[i_TempCount] = row;
                                    i_TempCount++;
                                }
                            }
                            catch (Exception ex)
                            {
                                Debugging dbg = new Debugging();
                                dbg.CatchException("ImagesByCategoryRange", ex.Message, ex, "Server side 2", false);
                            }
                        }
                    }
                }
            }
            #endregion

            // An empty result returns null rather than an empty array, which is the value
            // DeleteCategory checks for.
            if (Rows.Length == 0) return null;

            // turn Row[] into Object[,]
            object[,] Objects = new object[Rows.Length, Rows[0].ItemArray.Length];

            // Flattens each row into one line of the array: two matching rows of 12 columns give
            // object[2, 12], where [1, 0] is the first column of the second row. The column count
            // comes from the first row, which all rows share since they come from one table.
            for (int i = 0; i < Rows.Length; i++)
            {
                for (int n_ElementNumber = 0; n_ElementNumber < Rows[i].ItemArray.Length; n_ElementNumber++)
                {
                    Objects[i, n_ElementNumber] = Rows[i][n_ElementNumber];
                }
            }
            
            return Objects;
            }
        }
        #endregion

        #region Shopping Cart Maintain
        /// <summary>
        /// Return all items in the client's cart
        /// </summary>
        /// <param name="ClientID">ClientID</param>
        /// <returns>Copy of the cart table holding the client's items</returns>
        public DataTable GetCartItems(string ClientID)
        {
            // Copy followed by Clear keeps the cart schema with no rows. Matching rows are then
            // copied column by column, so edits to the result never reach the cart table. This
            // member takes no lock.
            DataTable dt_Copy = db_Cart.Cart.Copy();
            dt_Copy.Clear();
            // Quotes in the ClientID are doubled for the filter literal, as in DeleteTeamMember.
            DataRow[] CurrentItems = db_Cart.Cart.Select("ClientID = '" + ClientID.Replace("'", "''") + "'");
            for (int i = 0; i < CurrentItems.Length; i++)
            {
                DataRow newRow = dt_Copy.NewRow();
                for (int k = 0; k < newRow.ItemArray.Length; k++)
                {
                    newRow[k] = CurrentItems[i][k];
                }
                dt_Copy.Rows.Add(newRow);
            }

            return dt_Copy;
        }

        /// <summary>
        /// Add one or more items to shopping cart
        /// </summary>
        /// <param name="ClientID">ClientID</param>
        /// <param name="ImageID">ImageID</param>
        /// <param name="OptionID">OptionID</param>
        /// <param name="Quantity">Quantity</param>
        /// <param name="IndividualLayoutFile">IndividualLayoutFile</param>
        public void AddToCart(string ClientID, int ImageID, int OptionID, int Quantity, string IndividualLayoutFile)
        {
            lock (this)
            {
                // Draws a fresh MultiProductID for a single item and delegates; the nested lock is
                // re-entered on the same thread, so the ID and the row are created in one locked
                // step.
                int MultiProductID = db_Cart.CreateUniqueID(db_Cart.Cart, "MultiProductID");
                AddToCart(ClientID, ImageID, OptionID, Quantity, IndividualLayoutFile, MultiProductID);
            }
        }

        /// <summary>
        /// Takes MultiProductId from the caller, so several cart rows can share one value. The row
        /// is saved and the cart refreshed straight away; CurrentCartID, the key DeleteCartItem
        /// uses, is not set here.
        /// </summary>
        public void AddToCart(string ClientID, int ImageID, int OptionID, int Quantity, string IndividualLayoutFile, int MultiProductId)
        {
            lock (this)
            {
                DataRow newRow;
                newRow = db_Cart.Cart.NewRow();
                newRow["ClientID"] = ClientID;
                newRow["ImageID"] = ImageID;
                newRow["ProductOptionID"] = OptionID;
                newRow["Quantity"] = Quantity;
                newRow["IndividualLayoutFile"] = IndividualLayoutFile;
                newRow["MultiProductID"] = MultiProductId;
                db_Cart.Cart.Rows.Add(newRow);
                db_Cart.UpdateCurrentCart();
                db_Cart.RefreshCurrentCart();
            }
        }

        /// <summary>
        /// Clears the carts of all clients and is called by OpenDataBases. Deletion runs from the
        /// last row to the first because deleting a row that was added but never saved removes it
        /// from Rows at once, which would shift later indices in a forward loop.
        /// </summary>
        private void EmptyCart()
        {
            lock (this)
            {
            // remove all rows by marking them for delete 
            for (int i = db_Cart.Cart.Rows.Count; i > 0; i--)
                db_Cart.Cart.Rows[i - 1].Delete();

            // A failed save is logged and swallowed, so OpenDataBases still completes.
            try
            {
                db_Cart.UpdateCurrentCart();
                db_Cart.RefreshCurrentCart();
            }
            catch (Exception ex)
            {
                Debugging dbg = new Debugging();
                dbg.CatchException("Server - EmptyCart()", ex.Message, ex);
            }
            }
        }

        /// <summary>
        /// Clears one client's cart. Select returns an array, so deleting rows inside the foreach
        /// does not disturb the loop; a client with no rows still triggers a save and refresh.
        /// </summary>
        public void EmptyCart(string ClientID)
        {
            lock (this)
            {
                // remove all rows by marking them for delete 
                DataRow[] Rows = db_Cart.Cart.Select("ClientID = '" + ClientID.Replace("'", "''") + "'");
                foreach (DataRow Row in Rows) Row.Delete();

                db_Cart.UpdateCurrentCart();
                db_Cart.RefreshCurrentCart();
            }
        }

        /// <summary>
        /// Removes one cart row by its CurrentCartID; an unknown ID changes and saves nothing.
        /// </summary>
        public void DeleteCartItem(int CartItemID)
        {
            lock (this)
            {
                DataRow[] rows = db_Cart.Cart.Select("CurrentCartID = " + CartItemID);
                if (rows.Length > 0)
                {
                    rows[0].Delete();
                    db_Cart.UpdateCurrentCart();
                    db_Cart.RefreshCurrentCart();
                }
            }
        }
        #endregion

        #region Credit card maintain
        /// <summary>
        /// Credit card tables handed out live; remote callers receive a serialized copy.
        /// </summary>
        public DataTable CC
        {
            get { return db_CC.CC; }
        }
        public DataTable CCSettings
        {
            get { return db_CC.CCSettings; }
        }

        /// <summary>
        /// Writes each argument to one column of the first CCSettings row, which must exist, then
        /// saves and refreshes. Argument order is the only mapping, so callers must pass values in
        /// exactly this sequence; several column names differ from their parameters, such as
        /// MaestroIssueOrStartDate stored in MaestroIssueNumber.
        /// </summary>
        public void UpdateCCSettings(string PaymentselectionText, string HeaderText, string MainText, bool Visa, bool Mastercard, bool Maestro, bool Amex, bool JCB, bool Discover, bool Diners, bool enRoute, bool Solo, bool Switch, bool VisaElectron, bool VISAStartDate, bool VISACV2, bool MastercardStartDate, bool MastercardCV2, bool AMEXCV2, bool MaestroCV2, bool MaestroIssueOrStartDate, bool SoloCV2, bool SoloIssueOrStartDate, bool VisaElectronCV2, bool DinersCv2, bool DiscoverCv2, bool EnRouteCv2, bool JcbCv2, bool SwitchCv2, bool SwitchIssueNumber, bool FullAddress, bool PhoneNumber, bool AgreeAuthorization, string AuthorizationText, bool MarkAsPaid)
        {
            lock (this)
            {
                db_CC.CCSettings.Rows[0]["PaymentDescription"] = PaymentselectionText;
                db_CC.CCSettings.Rows[0]["HeaderInstruction"] = HeaderText;
                db_CC.CCSettings.Rows[0]["Instruction"] = MainText;
                db_CC.CCSettings.Rows[0]["AcceptVisa"] = Visa;
                db_CC.CCSettings.Rows[0]["AcceptMastercard"] = Mastercard;
                db_CC.CCSettings.Rows[0]["AcceptMaestro"] = Maestro;
                db_CC.CCSettings.Rows[0]["AcceptAmex"] = Amex;
                db_CC.CCSettings.Rows[0]["AcceptJcb"] = JCB;
                db_CC.CCSettings.Rows[0]["AcceptDiscover"] = Discover;
                db_CC.CCSettings.Rows[0]["AcceptDiners"] = Diners;
                db_CC.CCSettings.Rows[0]["AcceptEnRoute"] = enRoute;
                db_CC.CCSettings.Rows[0]["AcceptSolo"] = Solo;
                db_CC.CCSettings.Rows[0]["AcceptSwitch"] = Switch;
                db_CC.CCSettings.Rows[0]["AcceptVisaElectron"] = VisaElectron;
                db_CC.CCSettings.Rows[0]["VisaStartDate"] = VISAStartDate;
                db_CC.CCSettings.Rows[0]["VisaCv2"] = VISACV2;
                db_CC.CCSettings.Rows[0]["MastercardStartDate"] = MastercardStartDate;
                db_CC.CCSettings.Rows[0]["MastercardCv2"] = MastercardCV2;
                db_CC.CCSettings.Rows[0]["AmexCv2"] = AMEXCV2;
                db_CC.CCSettings.Rows[0]["MaestroCv2"] = MaestroCV2;
                db_CC.CCSettings.Rows[0]["MaestroIssueNumber"] = MaestroIssueOrStartDate;
                db_CC.CCSettings.Rows[0]["SoloCv2"] = SoloCV2;
                db_CC.CCSettings.Rows[0]["SoloIssueNumber"] = SoloIssueOrStartDate;
                db_CC.CCSettings.Rows[0]["VisaElectronCv2"] = VisaElectronCV2;
                db_CC.CCSettings.Rows[0]["DinersCv2"] = DinersCv2;
                db_CC.CCSettings.Rows[0]["DiscoverCv2"] = DiscoverCv2;
                db_CC.CCSettings.Rows[0]["EnRouteCv2"] = EnRouteCv2;
                db_CC.CCSettings.Rows[0]["JcbCv2"] = JcbCv2;
                db_CC.CCSettings.Rows[0]["SwitchCv2"] = SwitchCv2;
                db_CC.CCSettings.Rows[0]["SwitchIssueNumber"] = SwitchIssueNumber;
                db_CC.CCSettings.Rows[0]["GeneralFullAddress"] = FullAddress;
                db_CC.CCSettings.Rows[0]["GeneralPhone"] = PhoneNumber;
                db_CC.CCSettings.Rows[0]["GeneralRequireAuthorization"] = AgreeAuthorization;
                db_CC.CCSettings.Rows[0]["AuthorizationText"] = AuthorizationText;
                db_CC.CCSettings.Rows[0]["AutoMarkAsPaid"] = MarkAsPaid;

                db_CC.UpdateCCSettings();
                db_CC.RefreshCCSettings();
            }
        }

        /// <summary>
        /// Allow client to enter credit card information and request charge
        /// </summary>
        /// <param name="CreditCardType">Credit card type</param>
        /// <param name="CardNumber">Credit card number</param>
        /// <param name="NameOnCard">Name on card as it appears on card</param>
        /// <param name="ExpireDate">Expiry date, short format</param>
        /// <param name="Cv2">Security code</param>
        /// <param name="StartDate">Start date on card, short format</param>
        /// <param name="IssueNumber">Issue number on card</param>
        /// <param name="Address">Address of card holder as billing address</param>
        /// <param name="City">City</param>
        /// <param name="State">State or region</param>
        /// <param name="Zip">Zip</param>
        /// <param name="Country">Country</param>
        /// <param name="PurchaseTotal">Purchase total</param>
        /// <param name="CustomerAuthorizedCharge">Whether or not customer plans to authorize credit card charge</param>
        /// <param name="CardCharged">Whether or not the card has been charged</param>
        /// <returns>Unique ID of the stored credit card record</returns>
        public int AddCcPurchaseData(string CreditCardType, string CardNumber, string NameOnCard, string ExpireDate,
            string Cv2, string StartDate, string IssueNumber, string Address, string City, string State, string Zip, string Country, decimal PurchaseTotal, bool CustomerAuthorizedCharge, bool CardCharged)
        {
            lock (this)
            {
                // The ID is generated first and written into the row so it can be returned;
                // CcCharged takes the same value to find the record again.
                int i_UniqueCCID = db_CC.CreateUniqueID(db_CC.CC, "CCID");
                DataRow newRow = db_CC.CC.NewRow();
                newRow["CCID"] = i_UniqueCCID;
                newRow["CCType"] = CreditCardType;
                newRow["CCNumber"] = CardNumber;
                newRow["NameOnCard"] = NameOnCard;
                newRow["ExpireDate"] = ExpireDate;
                newRow["CV2"] = Cv2;
                newRow["StartDate"] = StartDate;
                newRow["IssueNumber"] = IssueNumber;
                newRow["StreetAddress"] = Address;
                newRow["City"] = City;
                newRow["State"] = State;
                newRow["Zip"] = Zip;
                newRow["Country"] = Country;
                newRow["AmountAuthorized"] = PurchaseTotal;
                newRow["Agreed"] = CustomerAuthorizedCharge;
                newRow["CardCharged"] = CardCharged;
                db_CC.CC.Rows.Add(newRow);
                db_CC.UpdateCC();
                db_CC.RefreshCC();

                return i_UniqueCCID;
            }
        }

        /// <summary>
        /// Sets the CardCharged flag of a stored record found by CCID; an unknown ID throws on
        /// rows[0]. CC returns the live table, so the change is what UpdateCC saves.
        /// </summary>
        public void CcCharged(int CCID, bool Charged)
        {
            lock (this)
            {
                DataRow[] rows = CC.Select("CCID = " + CCID);
                rows[0]["CardCharged"] = Charged;
                db_CC.UpdateCC();
                db_CC.RefreshCC();
            }
        }
        #endregion

        /// <summary>
        /// Shows the settings dialog on the server, then opens the project file the dialog left in
        /// CurrentProjectFile. Only when both opening and ValidateAndSetSettings succeed are the
        /// databases opened and the file stored as LastUsedProjectFile; the true or false result
        /// also becomes the project-open flag.
        /// </summary>
        public bool OpenCommonSettings()
        {
            lock (this)
            {
            bool OpenCommonSettings = false;

            // Modal: the remote call waits here, holding the lock, until the dialog is closed on
            // the server machine.
            c_Settings.ShowDialog();

            OpenCommonSettings = c_Settings.OpenProject(c_Settings.CurrentProjectFile);

            if (OpenCommonSettings)
            {
                if (c_Settings.ValidateAndSetSettings())
                {
                    OpenDataBases(c_Settings.ImagesConnectionstring, c_Settings.OrdersConnectionstring, c_Settings.TeamAdminConnectionString, c_Settings.CartConnectionString, c_Settings.CreditCardConnectionString);
                    DataBaseServerLibrary.Properties.Settings.Default.LastUsedProjectFile = c_Settings.CurrentProjectFile;
                    DataBaseServerLibrary.Properties.Settings.Default.Save();
                }
                else
                {
                    OpenCommonSettings = false;
                }
            }

            b_ProjectIsOpened = OpenCommonSettings;
            return OpenCommonSettings;
            }
        }

        /// <summary>
        /// Lets the operator at the server pick a project file; a chosen file is opened and
        /// validated, and then the databases are opened and the file remembered.
        /// </summary>
        public bool OpenProjectFileDialog()
        {
            lock (this)
            {
            bool OpenProject = false;

            OpenFileDialog OF = new OpenFileDialog();
            // Starts the dialog at the last project used if that file still exists, otherwise at
            // the user's documents folder (SpecialFolder.Personal).
            if (File.Exists(DataBaseServerLibrary.Properties.Settings.Default.LastUsedProjectFile))
            {
                OF.FileName = DataBaseServerLibrary.Properties.Settings.Default.LastUsedProjectFile;
            }
            else
            {
                OF.FileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            DialogResult r = OF.ShowDialog();

            if (r == DialogResult.OK)
            {
                OpenProject = c_Settings.OpenProject(OF.FileName); 
            }
            else
            {
                // With the dialog cancelled the previous state carries on; if a project was open,
                // the block below validates its current settings again and reopens the databases,
                // which also empties all carts.
                OpenProject = b_ProjectIsOpened;
            }


            if (OpenProject)
            {
                if (c_Settings.ValidateAndSetSettings())
                {
                    OpenDataBases(c_Settings.ImagesConnectionstring, c_Settings.OrdersConnectionstring, c_Settings.TeamAdminConnectionString, c_Settings.CartConnectionString, c_Settings.CreditCardConnectionString);

                    DataBaseServerLibrary.Properties.Settings.Default.LastUsedProjectFile = OF.FileName;
                    DataBaseServerLibrary.Properties.Settings.Default.Save();
                }
            }

            b_ProjectIsOpened = OpenProject;
            return b_ProjectIsOpened;
            }
        }

        /// <summary>
        /// The properties below read straight through to c_Settings and reflect the project last
        /// opened; before any project is open they return whatever a fresh CommonSettings holds.
        /// </summary>
        public string PreviewDirectory
        {
            get { return c_Settings.PreviewDirectory; }
        }

        public string ThumbnailDirectory
        {
            get { return c_Settings.ThumbnailDirectory; }
        }

        public string PluginManageFile
        {
            get { return c_Settings.PluginManageFile; }
        }

        public string BaseDirectory
        {
            get { return c_Settings.BaseDirectory; }
        }

        public string OriginalSizeImageDirectory
        {
            get { return c_Settings.OriginalSizeImageDirectory; }
        }

        public int PictureMaxWidth
        {
            get { return c_Settings.PictureMaxWidth; }
        }

        public int PictureMaxHeight
        {
            get { return c_Settings.PictureMaxHeight; }
        }

        public decimal JpegQuality
        {
            get { return c_Settings.JpegQuality; }
        }

        public string ResourceDirectory
        {
            get { return c_Settings.ResourceDirectory; }
        }

        public string ProductXmlFile
        {
            get { return c_Settings.ProductXmlFile; }
        }

        public string PrintPrepareDirectory
        {
            get { return c_Settings.PrintPrepareDirectory; }
        }

        public string CategoryRangeFile
        {
            get { return c_Settings.CategoryRangeFile; }
        }

        public int ThumbMaxWidth
        {
            get { return c_Settings.ThumbMaxWidth; }
        }

        public int ThumbMaxHeight
        {
            get { return c_Settings.ThumbMaxHeight; }
        }

        public int InstantPreviewInterval
        {
            get { return c_Settings.InstantPreviewInterval; }
        }

        public DateTime ReferenceDateTime
        {
            get { return c_Settings.ReferenceDateTime; }
        }

        public string FileTypes
        {
            get { return c_Settings.FileTypes; }
        }

        public string ExportDirectory
        {
            get { return c_Settings.ExportDirectory; }
        }

        public string ExportItemFile
        {
            get { return c_Settings.ExportItemFile; }
        }

        public string ClientViewInstruction
        {
            get { return c_Settings.ClientViewInstruction; }
        }

        public bool ClientViewSearch
        {
            get { return c_Settings.ClientViewSearch; }
        }

        public string ClientViewPassword
        {
            get { return c_Settings.ClientViewPassword; }
        }

        public string ClientViewPurchaseInstruction
        {
            get { return c_Settings.ClientViewPurchaseInstruction; }
        }

        /// <summary>
        /// These two pass through to c_Settings and only load or validate settings; unlike
        /// OpenCommonSettings they neither open the databases nor change the project-open flag.
        /// </summary>
        public bool OpenProject(string FileName)
        {
            return c_Settings.OpenProject(FileName);
        }

        public bool ValidateAndSetSettings()
        {
            return c_Settings.ValidateAndSetSettings();
        }

        /// <summary>
        /// Connection strings of the five databases, the same values the open members hand to
        /// OpenDataBases.
        /// </summary>
        public string ImagesConnectionstring
        {
            get { return c_Settings.ImagesConnectionstring; }
        }

        public string OrdersConnectionstring
        {
            get { return c_Settings.OrdersConnectionstring; }
        }

        public string TeamAdminConnectionString
        {
            get { return c_Settings.TeamAdminConnectionString; }
        }

        public string CartConnectionString
        {
            get { return c_Settings.CartConnectionString; }
        }

        public string CreditCardConnectionString
        {
            get { return c_Settings.CreditCardConnectionString; }
        }

        public bool Done
        {
            get { return c_Settings.Done; }
        }

        /// <summary>
        /// Exposes the live settings object, so callers in the server process share the instance
        /// every file member reads its directories from.
        /// </summary>
        public CommonSettings CSettings
        {
            get { return this.c_Settings; }
        }

        #region File system operations
        /// <summary>
        /// Maps a location to its configured root and returns null for any value outside the seven
        /// base members. The path checks use it; the switches in the file members repeat the same
        /// mapping.
        /// </summary>
        private string LocationDirectory(FILELOCATION Location)
        {
            switch (Location)
            {
                case FILELOCATION.BASE_DIR: return c_Settings.BaseDirectory;
                case FILELOCATION.ORIGINAL_SIZE_DIR: return c_Settings.OriginalSizeImageDirectory;
                case FILELOCATION.PREVIEW_SIZE_DIR: return c_Settings.PreviewDirectory;
                case FILELOCATION.THUMB_SIZE_DIR: return c_Settings.ThumbnailDirectory;
                case FILELOCATION.PRINT_PREP_DIR: return c_Settings.PrintPrepareDirectory;
                case FILELOCATION.EXPORT_DIR: return c_Settings.ExportDirectory;
                case FILELOCATION.RESOURCE_DIR: return c_Settings.ResourceDirectory;
                default: return null;
            }
        }

        /// <summary>
        /// Throws UnauthorizedAccessException when RelativePath, once resolved by GetFullPath,
        /// lands outside BaseDirectory. Example: base C:\img with a\b.jpg resolves to
        /// C:\img\a\b.jpg and passes; ..\x.jpg resolves to C:\x.jpg and throws. An empty
        /// RelativePath resolves to the base itself and passes.
        /// </summary>
        private static void CheckInsideDirectory(string BaseDirectory, string RelativePath)
        {
            // The trailing separator on the base matters: without it C:\img2\x.jpg would pass a
            // StartsWith test against C:\img. The comparison ignores case, as Windows paths do.
            string BaseFull = System.IO.Path.GetFullPath(BaseDirectory + "\\");
            string CombinedFull = System.IO.Path.GetFullPath(BaseDirectory + "\\" + RelativePath);
            if (!CombinedFull.StartsWith(BaseFull, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("Access to the path '" + RelativePath + "' is denied.");
        }

        /// <summary>
        /// The path check runs first, so a name escaping the root throws instead of returning
        /// false; a missing file or an unmatched location returns false.
        /// </summary>
        public bool RemoteFileExist(FILELOCATION Location, string Filename)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), Filename);
                bool b;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        b = File.Exists(c_Settings.BaseDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        b = File.Exists(c_Settings.OriginalSizeImageDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        b = File.Exists(c_Settings.PreviewDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        b = File.Exists(c_Settings.ThumbnailDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        b = File.Exists(c_Settings.PrintPrepareDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        b = File.Exists(c_Settings.ExportDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.RESOURCE_DIR:
                        b = File.Exists(c_Settings.ResourceDirectory + "\\" + Filename);
                        break;
                    default:
                        b = false;
                        break;
                }
                return b;
            }
        }

        /// <summary>
        /// Same test with a subfolder between root and file name; UpdateImageRecord and
        /// RemoteGetThumbnail use it to test one file in a category folder.
        /// </summary>
        public bool RemoteFileExist(FILELOCATION Location, string SubDir, string Filename)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubDir + "\\" + Filename);
                bool b;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        b = File.Exists(c_Settings.BaseDirectory + "\\" + SubDir + "\\" + Filename);
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        b = File.Exists(c_Settings.OriginalSizeImageDirectory + "\\" + SubDir + "\\" + Filename);
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        b = File.Exists(c_Settings.PreviewDirectory + "\\" + SubDir + "\\" + Filename);
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        b = File.Exists(c_Settings.ThumbnailDirectory + "\\" + SubDir + "\\" + Filename);
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        b = File.Exists(c_Settings.PrintPrepareDirectory + "\\" + SubDir + "\\" + Filename);
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        b = File.Exists(c_Settings.ExportDirectory + "\\" + SubDir + "\\" + Filename);
                        break;
                    case FILELOCATION.RESOURCE_DIR:
                        b = File.Exists(c_Settings.ResourceDirectory + "\\" + SubDir + "\\" + Filename);
                        break;
                    default:
                        b = false;
                        break;
                }
                return b;
            }
        }

        /// <summary>
        /// Lists files matching SearchPattern under a root, optionally recursively, as pairs: [i,
        /// 0] is the name of the file's immediate folder, or "" for files directly in the root, and
        /// [i, 1] is the file name. Example: D:\orig\Team_A\x.jpg and D:\orig\y.jpg under root
        /// D:\orig give ("Team_A", "x.jpg") and ("", "y.jpg"); a deeper file reports only its last
        /// folder name.
        /// </summary>
        public string[,] RemoteGetFiles(FILELOCATION Location, string SearchPattern, SearchOption FileSearchOption)
        {
            lock (this)
            {
                string BaseLocation; // holds the base directory
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        BaseLocation = c_Settings.BaseDirectory;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        BaseLocation = c_Settings.OriginalSizeImageDirectory;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        BaseLocation = c_Settings.PreviewDirectory;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        BaseLocation = c_Settings.ThumbnailDirectory;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        BaseLocation = c_Settings.PrintPrepareDirectory;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        BaseLocation = c_Settings.ExportDirectory;
                        break;
                    default:
                        BaseLocation = null;
                        break;
                }

                // RESOURCE_DIR has no case above, so BaseLocation is null for it and the
                // DirectoryInfo constructor throws ArgumentNullException.
                DirectoryInfo Dir = new DirectoryInfo(BaseLocation);
                FileInfo[] rFis = Dir.GetFiles(SearchPattern, FileSearchOption);

                string[,] Files = new string[rFis.Length, 2];
                for (int i = 0; i < rFis.Length; i++)
                {
                    // Compares full path strings exactly, so a root configured with a trailing
                    // backslash would not equal the FullName DirectoryInfo reports, and root files
                    // would then get the root's own folder name instead of "".
                    if (rFis[i].Directory.FullName == BaseLocation)
                    {
                        Files[i, 0] = "";
                    }
                    else
                    {
                        Files[i, 0] = rFis[i].Directory.Name;
                    }
                    Files[i, 1] = rFis[i].Name;
                }

                return Files;
            }
        }

        /// <summary>
        /// Returns the file's creation time in ticks, or 0 for an unmatched location. For a missing
        /// file FileInfo reports a fixed placeholder time instead of throwing, so the result is
        /// then not 0.
        /// </summary>
        public long RemoteFileCreationTimeTicks(FILELOCATION Location, string Filename)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), Filename);
                FileInfo f;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        f = new FileInfo(c_Settings.BaseDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        f = new FileInfo(c_Settings.OriginalSizeImageDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        f = new FileInfo(c_Settings.PreviewDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        f = new FileInfo(c_Settings.ThumbnailDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        f = new FileInfo(c_Settings.PrintPrepareDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        f = new FileInfo(c_Settings.ExportDirectory + "\\" + Filename);
                        break;
                    case FILELOCATION.RESOURCE_DIR:
                        f = new FileInfo(c_Settings.ResourceDirectory + "\\" + Filename);
                        break;
                    default:
                        f = null;
                        break;
                }

                if (f == null) return 0;
                return f.CreationTime.Ticks;
            }
        }

        /// <summary>
        /// Same with a subfolder; RemoteImageFileExists compares values of this kind at microsecond
        /// precision.
        /// </summary>
        public long RemoteFileCreationTimeTicks(FILELOCATION Location, string SubFolder, string Filename)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubFolder + "\\" + Filename);
                FileInfo f;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        f = new FileInfo(c_Settings.BaseDirectory + "\\" + SubFolder + "\\" + Filename);
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        f = new FileInfo(c_Settings.OriginalSizeImageDirectory + "\\" + SubFolder + "\\" + Filename);
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        f = new FileInfo(c_Settings.PreviewDirectory + "\\" + SubFolder + "\\" + Filename);
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        f = new FileInfo(c_Settings.ThumbnailDirectory + "\\" + SubFolder + "\\" + Filename);
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        f = new FileInfo(c_Settings.PrintPrepareDirectory + "\\" + SubFolder + "\\" + Filename);
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        f = new FileInfo(c_Settings.ExportDirectory + "\\" + SubFolder + "\\" + Filename);
                        break;
                    case FILELOCATION.RESOURCE_DIR:
                        f = new FileInfo(c_Settings.ResourceDirectory + "\\" + SubFolder + "\\" + Filename);
                        break;
                    default:
                        f = null;
                        break;
                }

                if (f == null) return 0;

                return f.CreationTime.Ticks;
            }
        }

        /// <summary>
        /// Tells whether a file whose name ends in Filename inside SubFolder carries the given
        /// creation time, so a copy can be recognised even after a rename. The byte-array
        /// RemoteCopyTo overloads set that time on the files they write.
        /// </summary>
        public bool RemoteImageFileExists(FILELOCATION Location, string SubFolder, string Filename, long CreationTime)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubFolder);
                FileInfo f;
                string FilePath;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        FilePath = c_Settings.BaseDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        FilePath = c_Settings.OriginalSizeImageDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        FilePath = c_Settings.PreviewDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        FilePath = c_Settings.ThumbnailDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        FilePath = c_Settings.PrintPrepareDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        FilePath = c_Settings.ExportDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.RESOURCE_DIR:
                        FilePath = c_Settings.ResourceDirectory + "\\" + SubFolder;
                        break;
                    default:
                        FilePath = "";
                        break;
                }

                DirectoryInfo d = new DirectoryInfo(FilePath);
                // The "*" prefix also matches renamed copies: for photo.jpg it finds dphoto.jpg
                // and ddphoto.jpg, the names UpdateImageRecord produces on clashes.
                FileInfo[] F = d.GetFiles("*" + Filename); // get all files with image name in name

                foreach (FileInfo fi in F)
                {
                    switch (Location)
                    {
                        case FILELOCATION.BASE_DIR:
                            f = new FileInfo(c_Settings.BaseDirectory + "\\" + SubFolder + "\\" + fi.Name);
                            break;
                        case FILELOCATION.ORIGINAL_SIZE_DIR:
                            f = new FileInfo(c_Settings.OriginalSizeImageDirectory + "\\" + SubFolder + "\\" + fi.Name);
                            break;
                        case FILELOCATION.PREVIEW_SIZE_DIR:
                            f = new FileInfo(c_Settings.PreviewDirectory + "\\" + SubFolder + "\\" + fi.Name);
                            break;
                        case FILELOCATION.THUMB_SIZE_DIR:
                            f = new FileInfo(c_Settings.ThumbnailDirectory + "\\" + SubFolder + "\\" + fi.Name);
                            break;
                        case FILELOCATION.PRINT_PREP_DIR:
                            f = new FileInfo(c_Settings.PrintPrepareDirectory + "\\" + SubFolder + "\\" + fi.Name);
                            break;
                        case FILELOCATION.EXPORT_DIR:
                            f = new FileInfo(c_Settings.ExportDirectory + "\\" + SubFolder + "\\" + fi.Name);
                            break;
                        case FILELOCATION.RESOURCE_DIR:
                            f = new FileInfo(c_Settings.ResourceDirectory + "\\" + SubFolder + "\\" + fi.Name);
                            break;
                        default:
                            f = null;
                            break;
                    }

                    // Example: 637000000000001234 and 637000000000001239 both divide to
                    // 63700000000000123 and match, while 637000000000001239 and 637000000000001240
                    // fall into different microseconds and do not.
                    if (f != null)
                    {
                        // RemoteCopyTo stamps the copy with the source's time, which the file system keeps to
                        // the microsecond (10 ticks): compare at that precision.
                        if (f.CreationTime.Ticks / 10 == CreationTime / 10) return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Builds a FileInfo for a path under a root without reading the disk; whether the file
        /// exists is read later from the returned object. Null for an unmatched location.
        /// </summary>
        public FileInfo RemoteFileInfo(FILELOCATION Location, string Filename)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), Filename);
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        return new FileInfo(c_Settings.BaseDirectory + "\\" + Filename);
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        return new FileInfo(c_Settings.OriginalSizeImageDirectory + "\\" + Filename);
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        return new FileInfo(c_Settings.PreviewDirectory + "\\" + Filename);
                    case FILELOCATION.THUMB_SIZE_DIR:
                        return new FileInfo(c_Settings.ThumbnailDirectory + "\\" + Filename);
                    case FILELOCATION.PRINT_PREP_DIR:
                        return new FileInfo(c_Settings.PrintPrepareDirectory + "\\" + Filename);
                    case FILELOCATION.EXPORT_DIR:
                        return new FileInfo(c_Settings.ExportDirectory + "\\" + Filename);
                    case FILELOCATION.RESOURCE_DIR:
                        return new FileInfo(c_Settings.ResourceDirectory + "\\" + Filename);
                    default:
                        return null;
                }
            }
        }

        public FileInfo RemoteFileInfo(FILELOCATION Location, string SubFolder, string Filename)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubFolder + "\\" + Filename);
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        return new FileInfo(c_Settings.BaseDirectory + "\\" + SubFolder + "\\" + Filename);
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        return new FileInfo(c_Settings.OriginalSizeImageDirectory + "\\" + SubFolder + "\\" + Filename);
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        return new FileInfo(c_Settings.PreviewDirectory + "\\" + SubFolder + "\\" + Filename);
                    case FILELOCATION.THUMB_SIZE_DIR:
                        return new FileInfo(c_Settings.ThumbnailDirectory + "\\" + SubFolder + "\\" + Filename);
                    case FILELOCATION.PRINT_PREP_DIR:
                        return new FileInfo(c_Settings.PrintPrepareDirectory + "\\" + SubFolder + "\\" + Filename);
                    case FILELOCATION.EXPORT_DIR:
                        return new FileInfo(c_Settings.ExportDirectory + "\\" + SubFolder + "\\" + Filename);
                    case FILELOCATION.RESOURCE_DIR:
                        return new FileInfo(c_Settings.ResourceDirectory + "\\" + SubFolder + "\\" + Filename);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// No path check here because no relative path is taken; RESOURCE_DIR has no case and
        /// reports false.
        /// </summary>
        public bool RemoteDirectoryExist(FILELOCATION Location)
        {
            lock (this)
            {
                bool b;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        b = Directory.Exists(c_Settings.BaseDirectory);
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        b = Directory.Exists(c_Settings.OriginalSizeImageDirectory);
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        b = Directory.Exists(c_Settings.PreviewDirectory);
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        b = Directory.Exists(c_Settings.ThumbnailDirectory);
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        b = Directory.Exists(c_Settings.PrintPrepareDirectory);
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        b = Directory.Exists(c_Settings.ExportDirectory);
                        break;
                    default:
                        b = false;
                        break;
                }
                return b;
            }
        }

        /// <summary>
        /// Tests a folder under a root; the path check throws for a folder outside it.
        /// UpdateImageRecord uses it before creating target folders.
        /// </summary>
        public bool RemoteDirectoryExist(FILELOCATION Location, string SubDirectory)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubDirectory);
                bool b;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        b = Directory.Exists(c_Settings.BaseDirectory + "\\" + SubDirectory);
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        b = Directory.Exists(c_Settings.OriginalSizeImageDirectory + "\\" + SubDirectory);
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        b = Directory.Exists(c_Settings.PreviewDirectory + "\\" + SubDirectory);
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        b = Directory.Exists(c_Settings.ThumbnailDirectory + "\\" + SubDirectory);
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        b = Directory.Exists(c_Settings.PrintPrepareDirectory + "\\" + SubDirectory);
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        b = Directory.Exists(c_Settings.ExportDirectory + "\\" + SubDirectory);
                        break;
                    default:
                        b = false;
                        break;
                }
                return b;
            }
        }

        /// <summary>
        /// Returns a DirectoryInfo for a root, or null for RESOURCE_DIR and unmatched values;
        /// nothing is read from disk until the caller uses it.
        /// </summary>
        public DirectoryInfo RemoteDirectoryInfo(FILELOCATION Location)
        {
            lock (this)
            {
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        return new DirectoryInfo(c_Settings.BaseDirectory);
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        return new DirectoryInfo(c_Settings.OriginalSizeImageDirectory);
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        return new DirectoryInfo(c_Settings.PreviewDirectory);
                    case FILELOCATION.THUMB_SIZE_DIR:
                        return new DirectoryInfo(c_Settings.ThumbnailDirectory);
                    case FILELOCATION.PRINT_PREP_DIR:
                        return new DirectoryInfo(c_Settings.PrintPrepareDirectory);
                    case FILELOCATION.EXPORT_DIR:
                        return new DirectoryInfo(c_Settings.ExportDirectory);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Creates a whole root directory including missing parents; an existing directory is not
        /// an error. Failures, including the null path of RESOURCE_DIR, are logged rather than
        /// thrown.
        /// </summary>
        public void RemoteCreateDirectory(FILELOCATION Location)
        {
            lock (this)
            {
                string sPath;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        sPath = c_Settings.BaseDirectory;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        sPath = c_Settings.OriginalSizeImageDirectory;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        sPath = c_Settings.PreviewDirectory;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        sPath = c_Settings.ThumbnailDirectory;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        sPath = c_Settings.PrintPrepareDirectory;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        sPath = c_Settings.ExportDirectory;
                        break;
                    default:
                        sPath = null;
                        break;
                }

                try
                {
                    Directory.CreateDirectory(sPath);
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("RemoteCreateDirectory()", ex.Message, ex, "Server side 1" + sPath, false);
                }
            }
        }

        /// <summary>
        /// Creates a folder under a root, such as a category folder. The path check runs outside
        /// the try, so an escaping folder throws to the caller while a failed creation is only
        /// logged.
        /// </summary>
        public void RemoteCreateDirectory(FILELOCATION Location, string SubDirectory)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubDirectory);
                string sPath;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        sPath = c_Settings.BaseDirectory + "\\" + SubDirectory;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        sPath = c_Settings.OriginalSizeImageDirectory + "\\" + SubDirectory;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        sPath = c_Settings.PreviewDirectory + "\\" + SubDirectory;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        sPath = c_Settings.ThumbnailDirectory + "\\" + SubDirectory;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        sPath = c_Settings.PrintPrepareDirectory + "\\" + SubDirectory;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        sPath = c_Settings.ExportDirectory + "\\" + SubDirectory;
                        break;
                    default:
                        sPath = null;
                        break;
                }

                try
                {
                    Directory.CreateDirectory(sPath);
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("RemoteCreateDirectory()", ex.Message, ex, "Server side 2" + sPath, false);
                }
            }
        }

        /// <summary>
        /// Loads an image file and returns it as a byte array that a caller rebuilds with new
        /// Bitmap(new MemoryStream(bytes)), as OrderImages does. A file that cannot be loaded
        /// yields the bytes of a 1×1 bitmap instead of an error.
        /// </summary>
        public byte[] RemoteBitmap(FILELOCATION Location, string Filename)
        {
            lock (this)
            {
                // Outside the try: a path escaping the root throws to the caller instead of
                // turning into the 1×1 bitmap.
                CheckInsideDirectory(LocationDirectory(Location), Filename);
                Bitmap b;
                try
                {
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        b = new Bitmap(Path.Combine(c_Settings.BaseDirectory, Filename));
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        b = new Bitmap(Path.Combine(c_Settings.OriginalSizeImageDirectory, Filename));
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        b = new Bitmap(Path.Combine(c_Settings.PreviewDirectory, Filename));
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        b = new Bitmap(Path.Combine(c_Settings.ThumbnailDirectory, Filename));
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        b = new Bitmap(Path.Combine(c_Settings.PrintPrepareDirectory, Filename));
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        b = new Bitmap(Path.Combine(c_Settings.ExportDirectory, Filename));
                        break;
                    case FILELOCATION.RESOURCE_DIR:
                        b = new Bitmap(Path.Combine(c_Settings.ResourceDirectory, Filename));
                        break;
                    default:
                        b = null;
                        break;
                }
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("RemoteBitmap()", ex.Message, ex, "Possibly missing image file", false);
                    b = new Bitmap(1, 1);
                }

                ImageManipulation im = new ImageManipulation();
                // The Bitmap's TypeConverter serializes the image to bytes; disposing afterwards
                // also releases the file the Bitmap constructor kept open.
                TypeConverter bConverter = TypeDescriptor.GetConverter(b.GetType());
                byte[] Buffer = (byte[])bConverter.ConvertTo(b, typeof(byte[]));
                b.Dispose();
                return Buffer;
            }
        }

        /// <summary>
        /// Like the overload above with a subfolder; with Rotate set, the bitmap is turned
        /// according to its EXIF orientation before conversion. Any failure, including a missing
        /// file, gives the 1×1 bitmap.
        /// </summary>
        public byte[] RemoteBitmap(FILELOCATION Location, string Filename, string SubFolder, bool Rotate)
        {
            lock (this)
            {
            CheckInsideDirectory(LocationDirectory(Location), SubFolder + "\\" + Filename);
            Bitmap b;
            try
            {
                string CompleteFileName;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        CompleteFileName = Path.Combine(c_Settings.BaseDirectory, SubFolder, Filename);
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        CompleteFileName = Path.Combine(c_Settings.OriginalSizeImageDirectory, SubFolder, Filename);
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        CompleteFileName = Path.Combine(c_Settings.PreviewDirectory, SubFolder, Filename);
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        CompleteFileName = Path.Combine(c_Settings.ThumbnailDirectory, SubFolder, Filename);
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        CompleteFileName = Path.Combine(c_Settings.PrintPrepareDirectory, SubFolder, Filename);
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        CompleteFileName = Path.Combine(c_Settings.ExportDirectory, SubFolder, Filename);
                        break;
                    case FILELOCATION.RESOURCE_DIR:
                        CompleteFileName = Path.Combine(c_Settings.ResourceDirectory, SubFolder, Filename);
                        break;
                    default:
                        CompleteFileName = null;
                        break;
                }

                // load image
                b = new Bitmap(CompleteFileName);
                // Only the two orientations matched below change the image, RotatedCCW by 90
                // degrees and RotatedCW by 270; any other value leaves it as stored. The file on
                // disk is not changed.
                if (Rotate)
                {
                    #region Rotiation of image
                    ExifReader reader = new ExifReader(CompleteFileName);
                    ExifReader.Orientation o = reader.GetOrientation();
                    switch (o)
                    {
                        case ExifReader.Orientation.RotatedCCW:
                            {
                                b.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            }
                        case ExifReader.Orientation.RotatedCW:
                            {
                                b.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                            }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Debugging dbg = new Debugging();
                dbg.CatchException("RemoteBitmap()", ex.Message, ex, "Possibly missing image file", false);
                b = new Bitmap(1, 1);
            }

            ImageManipulation im = new ImageManipulation();
            TypeConverter bConverter = TypeDescriptor.GetConverter(b.GetType());
            byte[] Buffer = (byte[])bConverter.ConvertTo(b, typeof(byte[]));
            b.Dispose();
            return Buffer;
            }
        }

        /// <summary>
        /// Looks the image up by ImageID in the live table and loads it from its stored
        /// RelativeLocation and ImageName. An unknown ID throws on rows[0], which the catch turns
        /// into the 1×1 bitmap, the same result the inner call gives for a missing file.
        /// </summary>
        public byte[] RemoteBitmap(FILELOCATION Location, int ImageID, bool Rotate)
        {
            lock (this)
            {
                try
                {
                    DataRow[] rows = db_Image.Images.Select("ImageID = " + ImageID.ToString());
                    string RelativePath = rows[0]["RelativeLocation"].ToString();
                    string ImageName = rows[0]["ImageName"].ToString();
                    return RemoteBitmap(Location, ImageName, RelativePath, Rotate);
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("RemoteBitmap()", ex.Message, ex, "Possibly missing image file", false);
                    Bitmap b = new Bitmap(1, 1);
                    TypeConverter bConverter = TypeDescriptor.GetConverter(b.GetType());
                    byte[] Buffer = (byte[])bConverter.ConvertTo(b, typeof(byte[]));
                    return Buffer;
                }
            }
        }

		/// <summary>
		/// Rebuilds a bitmap from bytes sent by a caller and saves it as JPEG at JpgQuality
		/// directly in a root, creating the root if missing. Decoding happens before the try, so
		/// bytes that are not an image throw to the caller; save errors are logged.
		/// </summary>
		public void RemoteSaveJpeg(FILELOCATION Location, string Filename, byte[] img_Serialized, int JpgQuality) 
		{
            lock (this)
            {
            ImageManipulation im = new ImageManipulation();

			MemoryStream ms_Binary = new MemoryStream(img_Serialized);
            Bitmap  b = new Bitmap(ms_Binary);

			System.Drawing.Image pic = b;	
            
            string Path;
			switch(Location)
			{
				case FILELOCATION.BASE_DIR:
					Path = c_Settings.BaseDirectory;
					break;
				case FILELOCATION.ORIGINAL_SIZE_DIR:
					Path = c_Settings.OriginalSizeImageDirectory;
					break;
				case FILELOCATION.PREVIEW_SIZE_DIR:
					Path = c_Settings.PreviewDirectory;
					break;
				case FILELOCATION.THUMB_SIZE_DIR:
					Path = c_Settings.ThumbnailDirectory;
					break;
                case FILELOCATION.PRINT_PREP_DIR:
                    Path = c_Settings.PrintPrepareDirectory;
                    break;
                case FILELOCATION.EXPORT_DIR:
                    Path = c_Settings.ExportDirectory;
                    break;
				default:
					Path = null;
					break;
			}

            // For RESOURCE_DIR Path stays null and the attempt ends in the logged catch below; the
            // path check itself throws for an escaping name before anything is written.
            CheckInsideDirectory(LocationDirectory(Location), Filename);

            try
            {
				if (!Directory.Exists(Path)) Directory.CreateDirectory(Path);
				im.SaveJpeg(System.IO.Path.Combine(Path, Filename), pic, JpgQuality);
			}
			catch (Exception ex)
			{
                Debugging dbg = new Debugging();
                dbg.CatchException("RemoteSaveJpeg()", ex.Message, ex, "Server side 1" + Path + Filename, false);
			}
            }
		}

        /// <summary>
        /// Same, into a subfolder that is created if missing. Both the folder and the file path are
        /// checked against the root before anything is written.
        /// </summary>
        public void RemoteSaveJpeg(FILELOCATION Location, string SubFolder, string Filename, byte[] img_Serialized, int JpgQuality)
        {
            lock (this)
            {
            ImageManipulation im = new ImageManipulation();

            MemoryStream ms_Binary = new MemoryStream(img_Serialized);
            Bitmap b = new Bitmap(ms_Binary);

            System.Drawing.Image pic = b;

            string Path;
            switch (Location)
            {
                case FILELOCATION.BASE_DIR:
                    Path = System.IO.Path.Combine(c_Settings.BaseDirectory, SubFolder);
                    break;
                case FILELOCATION.ORIGINAL_SIZE_DIR:
                    Path = System.IO.Path.Combine(c_Settings.OriginalSizeImageDirectory, SubFolder);
                    break;
                case FILELOCATION.PREVIEW_SIZE_DIR:
                    Path = System.IO.Path.Combine(c_Settings.PreviewDirectory, SubFolder);
                    break;
                case FILELOCATION.THUMB_SIZE_DIR:
                    Path = System.IO.Path.Combine(c_Settings.ThumbnailDirectory, SubFolder);
                    break;
                case FILELOCATION.PRINT_PREP_DIR:
                    Path = System.IO.Path.Combine(c_Settings.PrintPrepareDirectory, SubFolder);
                    break;
                case FILELOCATION.EXPORT_DIR:
                    Path = System.IO.Path.Combine(c_Settings.ExportDirectory, SubFolder);
                    break;
                default:
                    Path = null;
                    break;
            }

            CheckInsideDirectory(LocationDirectory(Location), SubFolder);
            CheckInsideDirectory(LocationDirectory(Location), SubFolder + "\\" + Filename);

            try
            {
                if (!Directory.Exists(Path)) Directory.CreateDirectory(Path);
                im.SaveJpeg(System.IO.Path.Combine(Path, Filename), pic, JpgQuality);
            }
            catch (Exception ex)
            {
                Debugging dbg = new Debugging();
                dbg.CatchException("RemoteSaveJpeg()", ex.Message, ex, "Server side 2 " + Path + "\\" + Filename, false);
            }
            }
        }

        /// <summary>
        /// Writes bytes to a file directly in a root, overwriting any file of that name, then sets
        /// its creation and last-write times to CreationTimeTicks so RemoteImageFileExists can
        /// recognise it later. File.Create is outside the try, so a missing directory or a locked
        /// file throws to the caller; write and time errors are only logged. RESOURCE_DIR has no
        /// case and nothing is written.
        /// </summary>
        public void RemoteCopyTo(byte[] data, string Filename, long CreationTimeTicks, FILELOCATION Location)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), Filename);
                // create complete path
                string CompleteFileName;

                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        CompleteFileName = c_Settings.BaseDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        CompleteFileName = c_Settings.OriginalSizeImageDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        CompleteFileName = c_Settings.PreviewDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        CompleteFileName = c_Settings.ThumbnailDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        CompleteFileName = c_Settings.PrintPrepareDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        CompleteFileName = c_Settings.ExportDirectory + "\\" + Filename;
                        break;
                    default:
                        CompleteFileName = null;
                        break;
                }

                if (CompleteFileName != null)
                {
                    FileStream f = File.Create(CompleteFileName);
                    try
                    {
                        f.Write(data, 0, data.Length);
                    }
                    catch (Exception ex)
                    {
                        Debugging dbg = new Debugging();
                        dbg.CatchException("RemoteCopyTo()", ex.Message, ex, "Server side, FileStream writer 1" + CompleteFileName, false);
                    }
                    finally
                    {
                        f.Close();
                        f.Dispose();
                    }

                    try
                    {
                        // new DateTime(ticks) has no time zone kind and is taken as local time,
                        // the same basis on which RemoteFileCreationTimeTicks reports
                        // CreationTime.Ticks.
                        FileInfo fi = new FileInfo(CompleteFileName);
                        fi.CreationTime = new DateTime(CreationTimeTicks);
                        // Mono reads a file's creation time from its modification time and cannot set it.
                        fi.LastWriteTime = new DateTime(CreationTimeTicks);
                    }
                    catch (Exception ex)
                    {
                        Debugging dbg = new Debugging();
                        dbg.CatchException("RemoteCopyTo()", ex.Message, ex, "Server side, File time 1" + CompleteFileName, false);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a file with the same name from one root to another, for example from the
        /// original-size tree to the print-prepare tree. CopyTo does not overwrite, so an existing
        /// target raises an IOException that is logged, not thrown.
        /// </summary>
        public void RemoteCopyTo(string Filename, FILELOCATION FromLocation, FILELOCATION ToLocation)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(FromLocation), Filename);
                CheckInsideDirectory(LocationDirectory(ToLocation), Filename);
                string FromPath;
                string ToPath;
                switch (FromLocation)
                {
                    case FILELOCATION.BASE_DIR:
                        FromPath = c_Settings.BaseDirectory;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        FromPath = c_Settings.OriginalSizeImageDirectory;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        FromPath = c_Settings.PreviewDirectory;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        FromPath = c_Settings.ThumbnailDirectory;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        FromPath = c_Settings.PrintPrepareDirectory;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        FromPath = c_Settings.ExportDirectory;
                        break;
                    default:
                        FromPath = null;
                        break;
                }

                switch (ToLocation)
                {
                    case FILELOCATION.BASE_DIR:
                        ToPath = c_Settings.BaseDirectory;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        ToPath = c_Settings.OriginalSizeImageDirectory;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        ToPath = c_Settings.PreviewDirectory;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        ToPath = c_Settings.ThumbnailDirectory;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        ToPath = c_Settings.PrintPrepareDirectory;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        ToPath = c_Settings.ExportDirectory;
                        break;
                    default:
                        ToPath = null;
                        break;
                }

                FileInfo fi = new FileInfo(FromPath + "\\" + Filename);
                try
                {
                    fi.CopyTo(ToPath + "\\" + Filename);
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("RemoteCopyTo()", ex.Message, ex, "Server side, Copyto 1 " + FromPath + "\\" + Filename, false);
                }
            }
        }

        /// <summary>
        /// Copies one file between two folders of the same root, possibly under a new name;
        /// UpdateImageRecord uses it to move images, creating the target folder first and deleting
        /// the source afterwards. Both source and target paths are checked against the root.
        /// </summary>
        public void RemoteCopyTo(string CurrentLocation, string OriginalFilename, string SubFolder, string Filename, FILELOCATION Location)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), CurrentLocation + "\\" + OriginalFilename);
                CheckInsideDirectory(LocationDirectory(Location), SubFolder + "\\" + Filename);
                string FromPath;
                string ToPath;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        FromPath = c_Settings.BaseDirectory + "\\" + CurrentLocation;
                        ToPath = c_Settings.BaseDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        FromPath = c_Settings.OriginalSizeImageDirectory + "\\" + CurrentLocation;
                        ToPath = c_Settings.OriginalSizeImageDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        FromPath = c_Settings.PreviewDirectory + "\\" + CurrentLocation;
                        ToPath = c_Settings.PreviewDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        FromPath = c_Settings.ThumbnailDirectory + "\\" + CurrentLocation;
                        ToPath = c_Settings.ThumbnailDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        FromPath = c_Settings.PrintPrepareDirectory + "\\" + CurrentLocation;
                        ToPath = c_Settings.PrintPrepareDirectory + "\\" + SubFolder;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        FromPath = c_Settings.ExportDirectory + "\\" + CurrentLocation;
                        ToPath = c_Settings.ExportDirectory + "\\" + SubFolder;
                        break;
                    default:
                        FromPath = null;
                        ToPath = null;
                        break;
                }

                FileInfo fi = new FileInfo(FromPath + "\\" + OriginalFilename);
                try
                {
                    // No overwrite: an existing target raises an IOException, which is logged.
                    fi.CopyTo(ToPath + "\\" + Filename);
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("RemoteCopyTo()", ex.Message, ex, "Server side, Copyto 2 " + ToPath + "\\" + Filename, false);
                }
            }
        }
        
        /// <summary>
        /// Like the byte overload above but into a category subfolder, which must already exist:
        /// File.Create does not create folders and would throw DirectoryNotFoundException to the
        /// caller.
        /// </summary>
        public void RemoteCopyTo(byte[] data, string Filename, long CreationTimeTicks, FILELOCATION Location, string SubCategoryFolder)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubCategoryFolder + "\\" + Filename);
                // create complete path
                string CompleteFileName;

                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        CompleteFileName = c_Settings.BaseDirectory + "\\" + SubCategoryFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        CompleteFileName = c_Settings.OriginalSizeImageDirectory + "\\" + SubCategoryFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        CompleteFileName = c_Settings.PreviewDirectory + "\\" + SubCategoryFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        CompleteFileName = c_Settings.ThumbnailDirectory + "\\" + SubCategoryFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        CompleteFileName = c_Settings.PrintPrepareDirectory + "\\" + SubCategoryFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        CompleteFileName = c_Settings.ExportDirectory + "\\" + SubCategoryFolder + "\\" + Filename;
                        break;
                    default:
                        CompleteFileName = null;
                        break;
                }

                if (CompleteFileName != null)
                {
                    FileStream f = File.Create(CompleteFileName);
                    try
                    {
                        f.Write(data, 0, data.Length);
                    }
                    catch (Exception ex)
                    {
                        Debugging dbg = new Debugging();
                        dbg.CatchException("RemoteCopyTo()", ex.Message, ex, "Server side, FileStream writer" + CompleteFileName, false);
                    }
                    finally
                    {
                        f.Close();
                        f.Dispose();
                    }

                    try
                    {
                        FileInfo fi = new FileInfo(CompleteFileName);
                        fi.CreationTime = new DateTime(CreationTimeTicks);
                        // Mono reads a file's creation time from its modification time and cannot set it.
                        fi.LastWriteTime = new DateTime(CreationTimeTicks);
                    }
                    catch (Exception ex)
                    {
                        Debugging dbg = new Debugging();
                        dbg.CatchException("RemoteCopyTo()", ex.Message, ex, "Server side, File time" + CompleteFileName, false);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one file from a folder of a root. File.Delete does not complain about a file
        /// that is already gone; a missing folder or a locked file is logged, not thrown.
        /// </summary>
        public void RemoteDelete(string SubFolder, string Filename, FILELOCATION Location)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), SubFolder + "\\" + Filename);
                // create complete path
                string CompleteFileName;

                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        CompleteFileName = c_Settings.BaseDirectory + "\\" + SubFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        CompleteFileName = c_Settings.OriginalSizeImageDirectory + "\\" + SubFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        CompleteFileName = c_Settings.PreviewDirectory + "\\" + SubFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        CompleteFileName = c_Settings.ThumbnailDirectory + "\\" + SubFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        CompleteFileName = c_Settings.PrintPrepareDirectory + "\\" + SubFolder + "\\" + Filename;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        CompleteFileName = c_Settings.ExportDirectory + "\\" + SubFolder + "\\" + Filename;
                        break;
                    default:
                        CompleteFileName = null;
                        break;
                }

                try
                {
                    File.Delete(CompleteFileName);
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("RemoteDelete()", ex.Message, ex, "Server side, " + CompleteFileName, false);
                }
            }
        }

        /// <summary>
        /// Returns the EXIF orientation of a file in a root; unlike RemoteBitmap there is no
        /// fallback, so errors from ExifReader reach the caller.
        /// </summary>
        public ExifReader.Orientation RemoteExifOrientation(FILELOCATION Location, string Filename)
        {
            lock (this)
            {
                CheckInsideDirectory(LocationDirectory(Location), Filename);
                string CompleteFilename;
                switch (Location)
                {
                    case FILELOCATION.BASE_DIR:
                        CompleteFilename = c_Settings.BaseDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.ORIGINAL_SIZE_DIR:
                        CompleteFilename = c_Settings.OriginalSizeImageDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.PREVIEW_SIZE_DIR:
                        CompleteFilename = c_Settings.PreviewDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.THUMB_SIZE_DIR:
                        CompleteFilename = c_Settings.ThumbnailDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.PRINT_PREP_DIR:
                        CompleteFilename = c_Settings.PrintPrepareDirectory + "\\" + Filename;
                        break;
                    case FILELOCATION.EXPORT_DIR:
                        CompleteFilename = c_Settings.ExportDirectory + "\\" + Filename;
                        break;
                    default:
                        CompleteFilename = null;
                        break;
                }

                ExifReader reader = new ExifReader(CompleteFilename);
                return reader.GetOrientation();
            }
        }

        /// <summary>
        /// Makes the preview copy of an original image in the same category folder of the preview
        /// tree, passing PictureMaxWidth, PictureMaxHeight and the project's JPEG quality to
        /// MakePreviewFile. The preview folder is not created here; AddCategory and
        /// UpdateImageRecord create it.
        /// </summary>
        public void RemoteMakePreviewFile(string Filename, string Subfolder)
        {
            lock (this)
            {
                string SourceFile, DestinationFile;
                ImageManipulation im = new ImageManipulation();

                CheckInsideDirectory(c_Settings.OriginalSizeImageDirectory, Subfolder + "\\" + Filename);
                CheckInsideDirectory(c_Settings.PreviewDirectory, Subfolder);
                CheckInsideDirectory(c_Settings.PreviewDirectory, Subfolder + "\\" + Filename);

                SourceFile = Path.Combine(c_Settings.OriginalSizeImageDirectory, Subfolder, Filename);
                DestinationFile = Path.Combine(c_Settings.PreviewDirectory, Subfolder, Filename);

                // JpegQuality is a decimal setting and the cast to int drops any fraction: 85.9
                // becomes 85.
                im.MakePreviewFile(SourceFile, DestinationFile, c_Settings.PictureMaxWidth, c_Settings.PictureMaxHeight, (int)c_Settings.JpegQuality);
            }
        }

        /// <summary>
        /// Returns thumbnail bytes, trying sources in turn: an existing file in the thumbnail tree;
        /// a thumbnail made from the original, turned by its EXIF orientation and saved to the
        /// thumbnail tree; and if that throws, MakeThumbnailFromOriginalFile at 160×160, or else an
        /// in-memory resize of the original. When all of these fail, a 1×1 bitmap is returned.
        /// </summary>
        public byte[] RemoteGetThumbnail(string Filename, string ImageCategoryFolder)
        {
            lock (this)
            {
                CheckInsideDirectory(c_Settings.ThumbnailDirectory, ImageCategoryFolder + "\\" + Filename);
                CheckInsideDirectory(c_Settings.OriginalSizeImageDirectory, ImageCategoryFolder + "\\" + Filename);
                ImageManipulation im = new ImageManipulation();
                Bitmap b;

                // if thumbnail file exist use that
                if (RemoteFileExist(FILELOCATION.THUMB_SIZE_DIR, ImageCategoryFolder, Filename))
                {
                    // An existing thumbnail is loaded outside any try, so an unreadable file there
                    // throws to the caller rather than being rebuilt.
                    b = new Bitmap(Path.Combine(c_Settings.ThumbnailDirectory, ImageCategoryFolder, Filename));
                }
                else
                {
                    b = null;
                }

                if (b == null)
                {
                    try
                    {
                        b = im.GetThumbnail(c_Settings.OriginalSizeImageDirectory + "\\" + ImageCategoryFolder + "\\" + Filename);

                        ExifReader ex = new ExifReader(Path.Combine(c_Settings.OriginalSizeImageDirectory, ImageCategoryFolder, Filename));
                        ExifReader.Orientation o = ex.GetOrientation();
                        switch (o)
                        {
                            case ExifReader.Orientation.RotatedCCW:
                                {
                                    b.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    break;
                                }
                            case ExifReader.Orientation.RotatedCW:
                                {
                                    b.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    break;
                                }
                        }

                        // Saving into a thumbnail folder that does not exist throws, and the catch
                        // below turns that into the next fallback.
                        im.SaveJpeg(Path.Combine(c_Settings.ThumbnailDirectory, ImageCategoryFolder, Filename), b, (int)c_Settings.JpegQuality);
                        ex.MyDispose();
                    }
                    catch
                    {
                        b = null;
                    }
                }

                if (b == null)
                {
                    // When MakeThumbnailFromOriginalFile returns false, the original is resized in
                    // memory with ResizeImageMinimumSize and that result is returned without being
                    // saved; when it returns true, the thumbnail file it wrote is loaded.
                    if (!im.MakeThumbnailFromOriginalFile(Path.Combine(c_Settings.OriginalSizeImageDirectory, ImageCategoryFolder, Filename), Path.Combine(c_Settings.ThumbnailDirectory, ImageCategoryFolder, Filename), new Size(160, 160), (int)c_Settings.JpegQuality))
                    {
                        Resize r = new Resize();
                        try
                        {
                            Bitmap tempBmap = new Bitmap(Path.Combine(c_Settings.OriginalSizeImageDirectory, ImageCategoryFolder, Filename));
                            b = r.ResizeImageMinimumSize(new Size(160, 160), tempBmap, ResizeMode.Automatic, InterpolationMode.High);
                        }
                        catch { b = new Bitmap(1, 1); } // return default Bitmap
                    }
                    else
                    {
                        try { b = new Bitmap(Path.Combine(c_Settings.ThumbnailDirectory, ImageCategoryFolder, Filename)); }
                        catch { b = new Bitmap(1, 1); } // return default Bitmap
                    }
                }

                // Conversion as in RemoteBitmap; disposing afterwards also releases any file the
                // Bitmap constructor kept open.
                TypeConverter tcBitmap = TypeDescriptor.GetConverter(b.GetType());
                byte[] bRemoteFilebuffer = (byte[])tcBitmap.ConvertTo(b, typeof(byte[]));

                b.Dispose();

                return bRemoteFilebuffer;
            }
        }

        /// <summary>
        /// Returns the raw bytes of a file in the receipt template directory. It takes no lock.
        /// OpenRead sits outside the try, so a missing file throws to the caller.
        /// </summary>
        public byte[] RemoteGetReceiptTemplateFile(string TemplateFile)
        {
            byte[] bRemoteFilebuffer = null;

            CheckInsideDirectory(c_Settings.ReceiptTemplateDirectory, TemplateFile);
            string FullFilenanme = c_Settings.ReceiptTemplateDirectory + "\\" + TemplateFile;
            System.IO.FileStream s = File.OpenRead(FullFilenanme);
            BinaryReader br = new BinaryReader(s);
            // The length is converted to int for ReadBytes, so a file of 2 GB or more throws
            // OverflowException.
            int Length = Convert.ToInt32(s.Length);
            MemoryStream mstrm = new MemoryStream(br.ReadBytes(Length));
            try
            {
                bRemoteFilebuffer = mstrm.ToArray();
            }
            catch { }
            finally
            {
                s.Close();
                s.Dispose();
            }

            return bRemoteFilebuffer;
        }

        /// <summary>
        /// Starts Windows Explorer at the print-prepare directory on the server machine's desktop.
        /// </summary>
        public void RemoteOpenExplorer(FILELOCATION Location)
        {
            System.Diagnostics.Process.Start("explorer.exe", c_Settings.PrintPrepareDirectory);
        }
        
        /// <summary>
        /// Appends Text and a line break to a file in a root, creating the file if missing.
        /// AppendText runs outside the try, so a missing folder throws to the caller; write errors
        /// are logged.
        /// </summary>
        public void WriteToFile(FILELOCATION Location, string Filename, string Text)
        {
            lock (this)
            {
            CheckInsideDirectory(LocationDirectory(Location), Filename);
            string sPath;
            switch (Location)
            {
                case FILELOCATION.BASE_DIR:
                    sPath = c_Settings.BaseDirectory + "\\" + Filename;
                    break;
                case FILELOCATION.ORIGINAL_SIZE_DIR:
                    sPath = c_Settings.OriginalSizeImageDirectory + "\\" + Filename;
                    break;
                case FILELOCATION.PREVIEW_SIZE_DIR:
                    sPath = c_Settings.PreviewDirectory + "\\" + Filename;
                    break;
                case FILELOCATION.THUMB_SIZE_DIR:
                    sPath = c_Settings.ThumbnailDirectory + "\\" + Filename;
                    break;
                case FILELOCATION.PRINT_PREP_DIR:
                    sPath = c_Settings.PrintPrepareDirectory + "\\" + Filename;
                    break;
                case FILELOCATION.EXPORT_DIR:
                    sPath = c_Settings.ExportDirectory + "\\" + Filename;
                    break;
                default:
                    sPath = null;
                    break;
            }

            StreamWriter strmw = File.AppendText(sPath);
            try
            {
                strmw.WriteLine(Text);
            }
            catch (Exception ex)
            {
                Debugging dbg = new Debugging();
                dbg.CatchException("WriteToFile", ex.Message, ex, "Server side, " + sPath, false);
            }
            finally
            {
                strmw.Close();
            }
            }
        }

        /// <summary>
        /// Sanitises the cart name the same way CategoryFolderName does, then reports whether no
        /// saved cart file (.ssc) exists under it. Example: "cart/1" and "cart:1" both become
        /// "cart_1" and so resolve to the same file.
        /// </summary>
        public bool CheckIfCartNameUnique(string ShoppingCartName)
        {
            lock (this)
            {
            ShoppingCartName = ShoppingCartName.Trim().Replace("\\", "_").Replace("/", "_").Replace(":", "_").Replace("?", "_").Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("(", "_").Replace(")", "_");
            return !File.Exists(c_Settings.SaveShoppingCartDirectory + "\\" + ShoppingCartName + ".ssc");
            }
        }

        /// <summary>
        /// Saves a cart under a sanitised name as two files in SaveShoppingCartDirectory: name.ssc
        /// holds the DataTable as XML with its schema, and name.sci holds ten lines of customer
        /// details. The directory is created if missing; errors while writing are logged, not
        /// thrown.
        /// </summary>
        public void SaveShoppingCart(DataTable ShoppingCart, string ShoppingCartName, string FirstName, string LastName, string StreetAddress, string Zip, string City, string State, string Email, string Phone, string Mobile, bool EmailList)
        {
            lock (this)
            {
                ShoppingCartName = ShoppingCartName.Trim().Replace("\\", "_").Replace("/", "_").Replace(":", "_").Replace("?", "_").Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("(", "_").Replace(")", "_");

                if (!Directory.Exists(c_Settings.SaveShoppingCartDirectory)) Directory.CreateDirectory(c_Settings.SaveShoppingCartDirectory);

                try
                {
                    ShoppingCart.WriteXml(c_Settings.SaveShoppingCartDirectory + "\\" + ShoppingCartName + ".ssc", System.Data.XmlWriteMode.WriteSchema);

                    // create companion file
                    TextWriter w = new System.IO.StreamWriter(c_Settings.SaveShoppingCartDirectory + "\\" + ShoppingCartName + ".sci");
                    // Line order is the file format: LoadShoppingCartCustomerInfo reads the same
                    // ten lines back into indices 0 to 9, first name at 0 and the email-list flag
                    // as "True" or "False" at 9.
                    w.WriteLine(FirstName);
                    w.WriteLine(LastName);
                    w.WriteLine(StreetAddress);
                    w.WriteLine(Zip);
                    w.WriteLine(City);
                    w.WriteLine(State);
                    w.WriteLine(Email);
                    w.WriteLine(Phone);
                    w.WriteLine(Mobile);
                    w.WriteLine(EmailList.ToString());
                    w.Close();
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("SaveShoppingCart()", ex.Message, ex, "Server side, cart file might already exist", false);
                }
            }
        }

        /// <summary>
        /// Opposite of CheckIfCartNameUnique, with the same sanitising so both resolve the same
        /// file.
        /// </summary>
        public bool CheckIfCartExists(string ShoppingCartName)
        {
            lock (this)
            {
                ShoppingCartName = ShoppingCartName.Trim().Replace("\\", "_").Replace("/", "_").Replace(":", "_").Replace("?", "_").Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("(", "_").Replace(")", "_");
                return File.Exists(c_Settings.SaveShoppingCartDirectory + "\\" + ShoppingCartName + ".ssc");
            }
        }

        /// <summary>
        /// Reads a saved cart back into a new DataTable. The reader refuses DTDs and resolves no
        /// external references. Any failure, such as a missing file, is logged and an empty table
        /// is returned instead of null.
        /// </summary>
        public DataTable LoadShoppingCart(string ShoppingCartName)
        {
            lock (this)
            {
                DataTable tempTable = new DataTable();
                ShoppingCartName = ShoppingCartName.Trim().Replace("\\", "_").Replace("/", "_").Replace(":", "_").Replace("?", "_").Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("(", "_").Replace(")", "_");

                try
                {
                    XmlReaderSettings SafeSettings = new XmlReaderSettings();
                    SafeSettings.DtdProcessing = DtdProcessing.Prohibit;
                    SafeSettings.XmlResolver = null;
                    using (XmlReader CartReader = XmlReader.Create(c_Settings.SaveShoppingCartDirectory + "\\" + ShoppingCartName + ".ssc", SafeSettings))
                    {
                        // ReadXml takes its columns from the schema SaveShoppingCart wrote with
                        // WriteSchema.
                        tempTable.ReadXml(CartReader);
                    }
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("LoadShoppingCart()", ex.Message, ex, "Server side", false);
                }
                return tempTable;
            }
        }

        /// <summary>
        /// Returns the ten customer lines from name.sci, or null when the file is missing or cannot
        /// be read. A file with fewer lines leaves the rest null, since ReadLine returns null at
        /// the end. It takes no lock.
        /// </summary>
        public string[] LoadShoppingCartCustomerInfo(string ShoppingCartName)
        {
            string[] CustInfo = new string[10];
            ShoppingCartName = ShoppingCartName.Trim().Replace("\\", "_").Replace("/", "_").Replace(":", "_").Replace("?", "_").Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("(", "_").Replace(")", "_");

            if (File.Exists(c_Settings.SaveShoppingCartDirectory + "\\" + ShoppingCartName + ".sci"))
            {
                try
                {
                    TextReader r = new System.IO.StreamReader(c_Settings.SaveShoppingCartDirectory + "\\" + ShoppingCartName + ".sci");
                    CustInfo[0] = r.ReadLine();
                    CustInfo[1] = r.ReadLine();
                    CustInfo[2] = r.ReadLine();
                    CustInfo[3] = r.ReadLine();
                    CustInfo[4] = r.ReadLine();
                    CustInfo[5] = r.ReadLine();
                    CustInfo[6] = r.ReadLine();
                    CustInfo[7] = r.ReadLine();
                    CustInfo[8] = r.ReadLine();
                    CustInfo[9] = r.ReadLine();
                    r.Close();

                    return CustInfo;
                }
                catch (Exception ex)
                {
                    Debugging dbg = new Debugging();
                    dbg.CatchException("LoadShoppingCartCustomerInfo()", ex.Message, ex, "Server side", false);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Receipts and printers
        /// <summary>
        /// Builds the receipt form from the caller's tables and totals, the order thumbnails from
        /// OrderImages and the AutoReceiptTemplate name read from the live SalesSettings row, then
        /// calls its PrintReceipt. Any exception, including one from OrderImages, is logged rather
        /// than returned. It takes no lock.
        /// </summary>
        public void PrintReceipt(int CustomerID, DataTable Customers, DataTable Orders, DataTable Images, DataTable Categories, DataTable ProductOption, DataTable CompanyInfo, int InvoiceNo, bool UsTypeTax, decimal Discount, decimal Other, decimal ProductTotal, decimal ProductTax, decimal Shipping, decimal ShippingTax, decimal Total, decimal Paid, decimal Balance, string CurrencyDenomination, bool AutoPrint, int Copies, string SalesNote)
        {
            try
            {
                CrystalReceiptForm ReceiptForm = new CrystalReceiptForm(CustomerID, Customers, Orders, Images, OrderImages(CustomerID), Categories, ProductOption, CompanyInfo, InvoiceNo, UsTypeTax, Discount, Other, ProductTotal, ProductTax, Shipping, ShippingTax, Total, Paid, Balance, CurrencyDenomination, AutoPrint, Copies, SalesNote, SalesSettings.Rows[0]["AutoReceiptTemplate"].ToString());
                ReceiptForm.PrintReceipt();
            }
            catch (Exception ex)
            {
                Debugging dbg = new Debugging();
                dbg.CatchException("PrintReceipt()", ex.Message, ex, "Server side", false);
            }
        }

        /// <summary>
        /// Collects one square thumbnail per order row of the customer, in the order Select returns
        /// the rows: bytes from RemoteBitmap by ImageID, decoded, made square with a white fill and
        /// tagged with the ImageID. An image that cannot be loaded still yields an entry, the 1×1
        /// bitmap made square.
        /// </summary>
        private System.Drawing.Image[] OrderImages(int CustomerID)
        {
            ImageManipulation im = new ImageManipulation();
            DataRow[] rows = Orders.Select("CustomerID = " + CustomerID.ToString());
            System.Drawing.Image[] OrderedImages = new System.Drawing.Image[rows.Length];
            int i = 0;

            foreach (DataRow Row in rows)
            {
                byte[] Buffer = RemoteBitmap(FILELOCATION.THUMB_SIZE_DIR, (int)Row["ImageID"], false);
                OrderedImages[i] = new Bitmap(new MemoryStream(Buffer));
                OrderedImages[i] = im.MakeImageSquare(OrderedImages[i], Color.FromArgb(255, 255, 255));
                // Tag holds the ImageID as a boxed int.
                OrderedImages[i].Tag = (int)Row["ImageID"];
                i++;
            }

            return OrderedImages;
        }

        /// <summary>
        /// Lists the file names, without paths, of the .rpt files in the receipt template
        /// directory.
        /// </summary>
        public string[] ReceiptTemplateList()
        {
            DirectoryInfo Dir = new DirectoryInfo(c_Settings.ReceiptTemplateDirectory);
            FileInfo[] Templates = Dir.GetFiles("*.rpt");
            string[] TemplateNames = new string[Templates.Length];
            for (int i = 0; i < Templates.Length; i++)
            {
                TemplateNames[i] = Templates[i].Name;
            }
            return TemplateNames;
        }

        /// <summary>
        /// Lists by name the printers installed on the server machine, not on the calling client.
        /// </summary>
        public string[] InstalledServerPrinters()
        {
            System.Drawing.Printing.PrinterSettings.StringCollection Printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            string[] PrinterNames = new string[Printers.Count];
            for (int i = 0; i < Printers.Count; i++)
            {
                PrinterNames[i] = Printers[i].ToString();
            }
            return PrinterNames;
        }

        /// <summary>
        /// Sets the default printer of the server account through Winspool.
        /// </summary>
        public void SetServerDefaultPrinter(string Printer)
        {
            SetDefaultPrinter(Printer);
        }
        #endregion

        /// <summary>
        /// Constant true: a caller learns the server is down only when the remote call itself
        /// fails, so reading this works as a reachability test.
        /// </summary>
        public bool IsServerRunning
        {
            get { return true; }
        }

        /// <summary>
        /// The setter changes only the flag; it opens or closes no database.
        /// </summary>
        public bool ProjectIsOpen
        {
            get { return b_ProjectIsOpened; }
            set { b_ProjectIsOpened = value; }
        }
	}
}
