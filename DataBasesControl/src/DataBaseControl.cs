using System;
using System.Threading;
using System.Data;
using System.Data.OleDb;
using System.Globalization;

using System.Windows.Forms;
using DataBasesControl;
using DebugAndLog;

namespace DataBasesControl
{
	/// <summary>
	/// Summary description for DataBaseControl.
	/// </summary>
	public class DataBaseControl
	{
		int i_MaxReadRetryDB = 10;
		/// <summary>
		/// This and the base delay are added together and multiplied by 1000 to bound each retry
		/// wait. The result is used as TimeSpan ticks of 100 ns, so (250 + 100) * 1000 = 350000
		/// ticks caps one wait at 35 ms.
		/// </summary>
		int i_MaxRandomDelayTime_ms = 250;
		int i_BaseDelay_ms = 100;

		OleDbDataAdapter ole_Adapter_CompanyInfo;
		OleDbDataAdapter ole_Adapter_Customer;
		OleDbDataAdapter ole_Adapter_Orders;
		OleDbDataAdapter ole_Adapter_PaymentLog;
		OleDbDataAdapter ole_Adapter_Payments;
		OleDbDataAdapter ole_Adapter_PrintShipOption;
		OleDbDataAdapter ole_Adapter_ProductOption;
		OleDbDataAdapter ole_Adapter_SalesSettings;

		OleDbConnection ole_Conn_CompanyInfo;
		OleDbConnection ole_Conn_Customer;
		OleDbConnection ole_Conn_Orders;
		OleDbConnection ole_Conn_PaymentLog;
		OleDbConnection ole_Conn_Payments;
		OleDbConnection ole_Conn_PrintShipOption;
		OleDbConnection ole_Conn_ProductOption;
		OleDbConnection ole_Conn_SalesSettings;

		/// <summary>
		/// Single in-memory copy of all eight tables. Every table property and helper below reads
		/// from and writes to this set, so replacing it detaches any DataTable a caller already
		/// holds.
		/// </summary>
		DataSet ds_Orders = new DataSet();
		/// <summary>
		/// Kept so the startup column checks and the per-table connections all use the same
		/// database.
		/// </summary>
		string str_ProjectConnectionString;
		DbValidation c_ValidationMethods = new DbValidation();

		/// <summary>
		/// Structs briefly describing the different table names of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>
		public struct OrdersDBTableNames
		{
			public const string CompanyInfo = "CompanyInfo";
			public const string Customer = "Customer";
			public const string Orders = "Orders";
			public const string PaymentLog = "PaymentLog";
			public const string Payments = "Payments";
			public const string PrintShipOption = "PrintShipOption";
			public const string ProductOption = "ProductOption";
			public const string SalesSettings = "SalesSettings";
		}
		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct CompanyInfoTableColumns
		{
			public const string CompanySettingsID = "CompanySettingsID";
			public const string CompanyName = "CompanyName";
			public const string CompanyStreetAddress = "CompanyStreetAddress";
			public const string CompanyZipCode= "CompanyZipCode";
			public const string CompanyCity = "CompanyCity";
			public const string CompanyRegion = "CompanyRegion";
			public const string CompanyCountry = "CompanyCountry";
			public const string CompanyPhone = "CompanyPhone";
			public const string CompanyFax = "CompanyFax";
			public const string CompanyEmail = "CompanyEmail";
			public const string CompanyWebSite = "CompanyWebSite";
			public const string CompanyTaxNumber = "CompanyTaxNumber";
			public const string CompanyFreeText1 = "CompanyFreeText1";
			public const string CompanyFreeText2 = "CompanyFreeText2";
			public const string CompanyFreeText3 = "CompanyFreeText3";
	
		}

		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct CustomerTableColumns
		{
			public const string CustomerID = "CustomerID";
			public const string FirstName = "FirstName";
			public const string LastName = "LastName";
			public const string StreetAddress = "StreetAddress";
			public const string Postcode = "Postcode";
			public const string City = "City";
			public const string Region = "Region";
			public const string Country = "Country";
			public const string Email = "Email";
			public const string Phone = "Phone";
			public const string MobilePhone = "MobilePhone";
			public const string CustomerComment = "CustomerComment";
			public const string BillingCustomerID = "BillingCustomerID";
			public const string BillingFirstName = "BillingFirstName";
			public const string BillingLastName = "BillingLastName";
			public const string BillingStreetAddress = "BillingStreetAddress";
			public const string BillingPostcode = "BillingPostcode";
			public const string BillingCity = "BillingCity";
			public const string BillingRegion = "BillingRegion";
			public const string BillingEmail = "BillingEmail";
			public const string BillingPhone = "BillingPhone";
			public const string SaleDate = "SaleDate";
			public const string EmailList = "EmailList";
			public const string CollectionQuestion = "CollectionQuestion";
			public const string CollectionAnswer = "CollectionAnswer";
			public const string CcPurchaseID = "CcPurchaseID";
		}

		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct OrderTableColumns
		{
			public const string OrderId = "OrderID";
			public const string CustomerID = "CustomerID";
			public const string ImageID = "ImageID";
			public const string ProductOptionID = "ProductOptionID";
			public const string Quantity = "Quantity";
			public const string IndividualLayoutFile = "IndividualLayoutFile";
			public const string Comment = "Comment";
			public const string SoldBy = "SoldBy";
			public const string Collected = "Collected";
			public const string MarkedCollectedBy = "MarkedCollectedBy";
			public const string CollectionDate = "CollectionDate";
			public const string SalesDate = "SalesDate";
			public const string ModelReleased = "ModelReleased";
			public const string MultiProductID = "MultiProductID";
		}

		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct ProductOptionTableColumns
		{
			public const string ProductOptionID = "ProductOptionID";
			public const string Description = "Description";
			public const string SizeDescription = "SizeDescription";
			public const string Price = "Price";
			public const string LayoutTemplateFile = "LayoutTemplateFile";
			public const string Cost = "Cost";
			public const string SortOrder = "SortOrder";
			public const string MustShip = "MustShip";
			public const string MustShipPrice = "MustShipPrice";
			public const string MaxPhotos = "MaxPhotos";
			public const string MinPhotos = "MinPhotos";
			public const string ForceNote = "ForceNote";
		}
		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct PaymentLogTableColumns
		{
			public const string ID = "ID";
			public const string CustomerID = "CustomerID";
			public const string ReceivedPayment = "ReceivedPayment";
			public const string ReceivedUsername = "ReceivedUsername";
			public const string PayDate = "PayDate";
		}

		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct PaymentsTableColumns
		{
			public const string PaymentID = "PaymentID";
			public const string CustomerID = "CustomerID";
			public const string ShippingCost = "ShippingCost";
			public const string Discount = "Discount";
			public const string OtherCost = "OtherCost";
			public const string UpdateDate = "UpdateDate";
			public const string PaymentType = "PaymentType";
			public const string PaymentDate = "PaymentDate";
			public const string PaymentReceiver = "PaymentReceiver";
			public const string ProductTotal = "ProductTotal";
			public const string ProductTax = "ProductTax";
			public const string ShippingTax = "ShippingTax";
			public const string GrandTotal = "GrandTotal";
		}

		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct PrintShipOptionTableColumns
		{
			public const string PrintShipOptionID = "PrintShipOptionID";
			public const string PrintShipOptions = "PrintShipOptions";
		}

		/// <summary>
		/// Structs briefly describing the different table columns of the DB used by ZALVATIA. 
		/// </summary>
		/// <remarks>
		/// These structs can be placed on different locations outside of the
		/// code. This way a column name can only be written in one location, but can be
		/// used from different locations.
		/// </remarks>			
		public struct SalesSettingsTableColumns
		{
			public const string SalesSettingsID = "SalesSettingsID";
			public const string ProductTaxRate = "ProductTaxRate";
			public const string ShippingTaxRate = "ShippingTaxRate";
			public const string ShippingCost = "ShippingCost";
			public const string PrintShipOptionID = "PrintShipOptionID";
			public const string FirstNameRequired = "FirstNameRequired";
			public const string LastNameRequired = "LastNameRequired";
			public const string StreetAddressRequired = "StreetAddressRequired";
			public const string CityRequired = "CityRequired";
			public const string RegionRequired = "RegionRequired";
			public const string PostCodeRequired = "PostCodeRequired";
			public const string EmailRequired = "EmailRequired";
			public const string PhoneRequired = "PhoneRequired";
			public const string MobilePhoneRequired = "MobilePhoneRequired";
			public const string EmailListOption = "EmailListOption";
			public const string CurrencyDenomination = "CurrencyDenomination";
			public const string UsStyleTax = "UsStyleTax";
			public const string InvoiceStartNo = "InvoiceStartNo";
			public const string AutoPrintInvoice = "AutoPrintInvoice";
			public const string ValidateEmail = "ValidateEmail";
			public const string EmailRegularExpr = "EmailRegularExpr";
			public const string CopyrightText = "CopyrightText";
			public const string CopyrightFont = "CopyrightFont";
			public const string CopyrightColor = "CopyrightColor";
			public const string CopyrightOpacity = "CopyrightOpacity";
			public const string CopyrightCoverage = "CopyrightCoverage";
			public const string SmallestChange = "SmallestChange";
			public const string ClientViewBackground = "ClientViewBackground";
			public const string PreviewBackground = "PreviewBackground";
			public const string ShoppingCartBackground = "ShoppingCartBackground";
			public const string ThumbSizeX = "ThumbSizeX";
			public const string ThumbSizeY = "ThumbSizeY";
			public const string DataBaseVersion = "DataBaseVersion";
			public const string ModelRelease = "ModelRelease";
			public const string ModelReleaseRequired = "ModelReleaseRequired";
			public const string ModelReleaseText = "ModelReleaseText";
			public const string CustomerPresetCountry = "CustomerPresetCountry";
			public const string AutoReceiptTemplate = "AutoReceiptTemplate";
			public const string ManualReceiptTemplate = "ManualReceiptTemplate"; 
		}

		/// <summary>
		/// Constructor. 
		/// </summary>
		public DataBaseControl(string ConnectionString)
		{
			// Startup order matters. Columns are added before the DataSet is filled so that
			// "SELECT *" and the command builders already see them. Defaults are written after the
			// fill because they work on the filled rows. The version check needs SalesSettings, so
			// it also runs after the fill.
			bool b_NewMaxColumn = false;
			bool b_NewMinColumn = false;
			bool b_CcPurchaseID = false;
			bool b_AutoReceipt = false;
			bool b_ManualReceipt = false;

			str_ProjectConnectionString = ConnectionString;

			b_NewMaxColumn = CheckAndAddMaxPhotosColumn(str_ProjectConnectionString);
			b_NewMinColumn = CheckAndAddMinPhotosColumn(str_ProjectConnectionString);
			// The results of the MultiProductID, CustomerComment and ForceNote checks are not
			// used, so those columns get no default values here.
			CheckAndAddMultiProductID(str_ProjectConnectionString);
			b_CcPurchaseID = CheckAndAddCcPurchaseID(str_ProjectConnectionString);
			CheckAndAddCustomerComment(str_ProjectConnectionString);
			b_AutoReceipt = CheckAndAddAutoReceipt(str_ProjectConnectionString);
			b_ManualReceipt = CheckAndAddManualReceipt(str_ProjectConnectionString);
			CheckAndAddForceNote(str_ProjectConnectionString);
			
			// Any exception from the column checks above propagates out of the constructor before
			// this fill runs.
			ds_Orders = ConnectAndFillDataSet(str_ProjectConnectionString);
			// Passes the minimum schema version this program accepts. A database whose
			// SalesSettings row holds a lower number ends the process.
			CheckDataBaseVersion(1);
			
			// Runs if either column is new. SetMaxMinDefaultValues fills both columns but only
			// touches rows whose value is not an integer, so existing values survive.
			if (b_NewMaxColumn || b_NewMinColumn )
			{
				SetMaxMinDefaultValues();
			}
			if (b_CcPurchaseID)
			{
				SetDefaultCcPurchaseIds();
			}
			if (b_AutoReceipt)
			{
				SetDefaultAutoReceiptTemplate();
			}
			if (b_ManualReceipt)
			{
				SetDefaultManualReceiptTemplate();
			}
		}

		//===public functions===

		/// <summary>
		/// Draws a Dataset from the DB.
		/// </summary>
		/// <value>DataSet</value>
		public DataSet GetFullDataSet
		{get {return ds_Orders;}}
		/// <summary>
		/// Draws the table CompanyInfo from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable CompanyInfo
		{get {return ds_Orders.Tables[OrdersDBTableNames.CompanyInfo];}}
		/// <summary>
		/// Draws the table Customer from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable Customer
		{get {return ds_Orders.Tables[OrdersDBTableNames.Customer];}}
		/// <summary>
		/// Draws the table Orders from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable Orders
		{get {return ds_Orders.Tables[OrdersDBTableNames.Orders];}}
		/// <summary>
		/// Draws the table PaymentLog from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable PaymentLog
		{get {return ds_Orders.Tables["PaymentLog"];}}
		/// <summary>
		/// Draws the table Payments from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable Payments
		{get {return ds_Orders.Tables["Payments"];}}
		/// <summary>
		/// Draws the table PrintShipOption from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable PrintShipOption
		{get {return ds_Orders.Tables["PrintShipOption"];}}
		/// <summary>
		/// Draws the table ProductOption from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable ProductOption
		{get {return ds_Orders.Tables["ProductOption"];}}
		/// <summary>
		/// Draws the table SalesSettings from the DB.
		/// </summary>
		/// <value>DataTable</value>
		public DataTable SalesSettings
		{get {return ds_Orders.Tables["SalesSettings"];}}

		//===Public methods===
		/// <summary>
		/// Restores the table Orders to the current values in the DB
		/// </summary>
		/// <remarks>
		/// This method is called before updates are about to be performed
		/// in the code, to make sure the table used is up to date. 
		/// </remarks>
		/// <returns>void</returns>
		public void RefreshOrders()
		{
			// Locks on this instance so two refreshes cannot clear and fill shared tables at the
			// same time. The update methods do not take this lock.
			lock(this)
			{
				bool b_Locked = false;
				int i_RetryCounter = 0;

				Random RandomWait = new Random();

				// The loop stops at the first successful fill or after i_MaxReadRetryDB attempts.
				// If every attempt fails, the table keeps whatever Clear and the partial fills
				// left in it, possibly no rows.
				while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
				{
					i_RetryCounter++;

					try
					{
						// Opening the connection before Fill keeps it open for the whole fill. The
						// finally block closes it after every attempt, whether it succeeded or
						// failed.
						ole_Conn_Orders.Open();
						
						// Cleared first so the table ends up holding only the rows currently in
						// the database instead of merging them with stale local rows.
						ds_Orders.Tables["Orders"].Clear();
						ole_Adapter_Orders.Fill(ds_Orders.Tables["Orders"]);
						b_Locked = true;
					}
					catch (Exception e)
					{
						Debugging DebugDisplay = new Debugging();
						DebugDisplay.CatchException("RefreshOrders", e.Message, e);
						b_Locked = false;
						// Random wait of 0 to 35 ms (see i_MaxRandomDelayTime_ms) before the next
						// attempt, so concurrent readers are less likely to retry in step.
						Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
					}
					finally
					{
						ole_Conn_Orders.Close();
					}
				}
			}
		}

		/// <summary>
		/// Restores the table Customer to the current values in the DB
		/// </summary>
		/// <remarks>
		/// This method is called before updates are about to be performed
		/// in the code, to make sure the table used is up to date.
		/// </remarks>
		/// <returns>void</returns>
		public void RefreshCustomer()
		{
			lock(this)
			{
				bool b_Locked = false;
				int i_RetryCounter = 0;

				Random RandomWait = new Random();

				// Same retry rules as RefreshOrders: stop on first success or after
				// i_MaxReadRetryDB attempts.
				while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
				{
					i_RetryCounter++;

					try
					{
						ole_Conn_Customer.Open();
						
						ds_Orders.Tables["Customer"].Clear();
						ole_Adapter_Customer.Fill(ds_Orders.Tables["Customer"]);
						b_Locked = true;
					}
					catch (Exception e)
					{
						Debugging DebugDisplay = new Debugging();
						// The failure is logged under the name "RefreshOrders".
						DebugDisplay.CatchException("RefreshOrders", e.Message, e);
						b_Locked = false;
						Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
					}
					finally
					{
						ole_Conn_Customer.Close();
					}
				}
			}
		}

		/// <summary>
		/// Restores the table ProductOption to the current values in the DB
		/// </summary>
		/// <remarks>
		/// This method is called before updates are about to be performed
		/// in the code, to make sure the table used is up to date.
		/// </remarks>
		/// <returns>void</returns>
		public void RefreshProductOptions()
		{
			lock(this)
			{
				// Single attempt with no retry. On failure the error is logged and the table may
				// be left cleared or partially filled.
				try
				{
					ole_Conn_ProductOption.Open();
						
					ds_Orders.Tables["ProductOption"].Clear();
					ole_Adapter_ProductOption.Fill(ds_Orders.Tables["ProductOption"]);
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("RefreshProductOptions", e.Message, e);
				}
				finally
				{
					ole_Conn_ProductOption.Close();
				}
			}

		}
		/// <summary>
		/// Restores the table PaymentLog to the current values in the DB
		/// </summary>
		/// <remarks>
		/// This method is called before updates are about to be performed
		/// in the code, to make sure the table used is up to date.
		/// </remarks>
		/// <returns>void</returns>
		public void RefreshPaymentLog()
		{
			lock(this)
			{
				// Single attempt with no retry, same as RefreshProductOptions.
				try
				{
					ole_Conn_PaymentLog.Open();
						
					ds_Orders.Tables["PaymentLog"].Clear();
					ole_Adapter_PaymentLog.Fill(ds_Orders.Tables["PaymentLog"]);
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("RefreshPaymentLog", e.Message, e);
				}
				finally
				{
					ole_Conn_PaymentLog.Close();
				}
			}

		}
		/// <summary>
		/// Restores the table Payment to the current values in the DB
		/// </summary>
		/// <remarks>
		/// This method is called before updates are about to be performed
		/// in the code, to make sure the table used is up to date.
		/// </remarks>
		/// <returns>void</returns>
		public void RefreshPayment()
		{
			lock(this)
			{
				// Single attempt with no retry, same as RefreshProductOptions.
				try
				{
					ole_Conn_Payments.Open();
						
					ds_Orders.Tables["Payments"].Clear();
					ole_Adapter_Payments.Fill(ds_Orders.Tables["Payments"]);
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("RefreshPayment", e.Message, e);
				}
				finally
				{
					ole_Conn_Payments.Close();
				}
			}

		}

		//===public update methods ===
		/// <summary>
		/// Updates the DB from the table CompanyInfo 
		/// </summary>
		/// <remarks>
		/// This method checks the table CompanyInfo for changes, and mirrors these changes to the
		/// DB.
		/// </remarks>
		/// <returns>int -1 = failed! Otherwise returns number of updated rows</returns>
		public int UpdateCompanyInfo()
		{
			bool b_Locked = false;
			int i_RetryCounter = 0;
			int i_UpdateResult = 0;

			Random RandomWait = new Random();

			// Update opens and closes the adapter's connection itself. Its insert, update and
			// delete commands come from the command builder created in ConnectAndFillDataSet.
			// Returns -1 only if the last attempt failed. A later success returns that attempt's
			// row count, and 0 means nothing had changed.
			while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
			{
				i_RetryCounter++;

				try
				{
					i_UpdateResult = ole_Adapter_CompanyInfo.Update(ds_Orders.Tables["CompanyInfo"]);
					b_Locked = true;
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("UpdateCompanyInfo", e.Message, e);
					i_UpdateResult = -1;
					Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
				}
			}
			return i_UpdateResult;
		}

		/// <summary>
		/// Updates the DB from the table Customer 
		/// </summary>
		/// <remarks>
		/// This method checks the table Customer for changes, and mirrors these changes to the
		/// DB.
		/// </remarks>
		/// <returns>int -1 = failed! Otherwise returns number of updated rows</returns>
		public int UpdateCustomers()
		{
			bool b_Locked = false;
			int i_RetryCounter = 0;
			int i_UpdateResult = 0;

			Random RandomWait = new Random();

			while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
			{
				i_RetryCounter++;

				try
				{
					// Rows that were accepted before an exception keep their accepted state, so a
					// retry sends only the remaining changes.
					i_UpdateResult = ole_Adapter_Customer.Update(ds_Orders.Tables["Customer"]);
					b_Locked = true;
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("UpdateCustomers", e.Message, e);
					i_UpdateResult = -1;
					Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
				}
			}
			return i_UpdateResult;
		}

		/// <summary>
		/// Updates the DB from the table Orders 
		/// </summary>
		/// <remarks>
		/// This method checks the table Orders for changes, and mirrors these changes to the
		/// DB.
		/// </remarks>
		/// <returns>int -1 = failed! Otherwise returns number of updated rows</returns>
		public int UpdateOrders()
		{
			bool b_Locked = false;
			int i_RetryCounter = 0;
			int i_UpdateResult = 0;

			Random RandomWait = new Random();

			while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
			{
				i_RetryCounter++;

				try
				{
					i_UpdateResult = ole_Adapter_Orders.Update(ds_Orders.Tables["Orders"]);
					b_Locked = true;
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("UpdateOrders", e.Message, e);
					i_UpdateResult = -1;
					Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
				}
			}
			return i_UpdateResult;
		}

		/// <summary>
		/// Updates the DB from the table PaymentLog 
		/// </summary>
		/// <remarks>
		/// This method checks the table PaymentLog for changes, and mirrors these changes to the
		/// DB.
		/// </remarks>
		/// <returns>int -1 = failed! Otherwise returns number of updated rows</returns>
		public int UpdatePaymentLog()
		{
			bool b_Locked = false;
			int i_RetryCounter = 0;
			int i_UpdateResult = 0;

			Random RandomWait = new Random();

			while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
			{
				i_RetryCounter++;

				try
				{
					i_UpdateResult = ole_Adapter_PaymentLog.Update(ds_Orders.Tables["PaymentLog"]);
					b_Locked = true;
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("UpdatePaymentLog", e.Message, e);
					i_UpdateResult = -1;
					Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
				}
			}
			return i_UpdateResult;
		}

		/// <summary>
		/// Updates the DB from the table Payments 
		/// </summary>
		/// <remarks>
		/// This method checks the table Payments for changes, and mirrors these changes to the
		/// DB.
		/// </remarks>
		/// <returns>int -1 = failed! Otherwise returns number of updated rows</returns>
		public int UpdatePayments()
		{
			bool b_Locked = false;
			int i_RetryCounter = 0;
			int i_UpdateResult = 0;

			Random RandomWait = new Random();

			while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
			{
				i_RetryCounter++;

				try
				{
					i_UpdateResult = ole_Adapter_Payments.Update(ds_Orders.Tables["Payments"]);
					b_Locked = true;
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("UpdatePayments", e.Message, e);
					i_UpdateResult = -1;
					Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
				}
			}
			return i_UpdateResult;
		}

		/// <summary>
		/// Updates the DB from the table SalesSettings 
		/// </summary>
		/// <remarks>
		/// This method checks the table SalesSettings for changes, and mirrors these changes to the
		/// DB.
		/// </remarks>
		/// <returns>int -1 = failed! Otherwise returns number of updated rows</returns>
		public int UpdateSalesSettings()
		{
			bool b_Locked = false;
			int i_RetryCounter = 0;
			int i_UpdateResult = 0;

			Random RandomWait = new Random();

			while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
			{
				i_RetryCounter++;

				try
				{
					i_UpdateResult = ole_Adapter_SalesSettings.Update(ds_Orders.Tables["SalesSettings"]);
					b_Locked = true;
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("UpdateSalesSettings", e.Message, e);
					i_UpdateResult = -1;
					Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
				}
			}
			return i_UpdateResult;
		}

		/// <summary>
		/// Updates the DB from the table ProductOption 
		/// </summary>
		/// <remarks>
		/// This method checks the table ProductOption for changes, and mirrors these changes to the
		/// DB.
		/// </remarks>
		/// <returns>int -1 = failed! Otherwise returns number of updated rows</returns>
		public int UpdateProductOptions()
		{
			// Single attempt with no retry. Returns -1 on any exception, otherwise the number of
			// rows written.
			int i_UpdateResult = 0;

			try
			{
				i_UpdateResult = ole_Adapter_ProductOption.Update(ds_Orders.Tables["ProductOption"]);
			}
			catch (Exception e)
			{
				Debugging DebugDisplay = new Debugging();
				DebugDisplay.CatchException("UpdateProductOptions", e.Message, e);
				i_UpdateResult = -1;
			}
			return i_UpdateResult;
		}
	
		/// <summary>
		/// Creates a unique int ID for use in the database. 
		/// </summary>
		/// <param name="FromTable">The table the ID should be placed in</param>
		/// <param name="IDColumn">The name of the ID-column</param>
		/// <returns>
		/// returns a unique int ID, calculated as the highest value in this table +1.
		/// </returns>
		public int CreateUniqueID (DataTable FromTable, string IDColumn)
		{
			// Starting at 0 means an empty table, or one with only negative or non-numeric IDs,
			// yields 1. Example: IDs 3, 7 and "x" give 8.
			int i_NewID = 0;
			// Find highest value in ID column and use that +1 as new ID
			for (int i = 0; i < FromTable.Rows.Count; i++)
			{
				// Rows whose ID does not parse as an integer, including null, are skipped rather
				// than throwing.
				if (c_ValidationMethods.isNumeric(FromTable.Rows[i][IDColumn].ToString(), NumberStyles.Integer) == true)
				{
					if (Convert.ToInt32(FromTable.Rows[i][IDColumn]) > i_NewID)
					{
						i_NewID = Convert.ToInt32(FromTable.Rows[i][IDColumn]);
					}
				}
			}
			i_NewID++;
			return i_NewID;
		}

		/// <summary>
		/// Calculates the next free product option sort order.
		/// </summary>
		/// <remarks>Used to place new product options at the end of the list.</remarks>
		/// <returns>the next free sort order expressed as an int.</returns>
		public int CreateNewProductOptionSortOrder()
		{
			// An empty table yields 0. Example: sort orders 0, 4 and 2 give 5.
			int i_NewOrderID = 0;
			// Find highest value in Sort Order column and use that +1 as new Sort Order
			for (int i = 0; i < ds_Orders.Tables["ProductOption"].Rows.Count; i++)
			{
				// The direct cast to int throws if a SortOrder value is null or is not stored as
				// an int.
				if ((int)ds_Orders.Tables["ProductOption"].Rows[i]["SortOrder"]  >= i_NewOrderID)
				{
					i_NewOrderID = (int) ds_Orders.Tables["ProductOption"].Rows[i]["SortOrder"] +1 ;
				}
			}
			return i_NewOrderID;
		}

		/// <summary>
		/// Gets the size of a product option.
		/// </summary>
		/// <param name="i_OptionID">Int, the ID of the product option</param>
		/// <returns>Size part of a product option.</returns>
		public string GetProductOptionSizeDescription (int i_OptionID)
		{
			string s_Description;

			// Builds a DataTable.Select filter. Because the ID is an int, the filter is always a
			// plain numeric comparison.
			s_Description = @"ProductOptionID=" + i_OptionID;

			DataRow[] a_Rows = ds_Orders.Tables["ProductOption"].Select(s_Description);

			// Returns null when no product option has this ID, so callers must check for null.
			if (a_Rows.Length > 0)
			{
				return a_Rows[0]["SizeDescription"].ToString();
			}
			else
			{
				return null;
			}
			
		}
		/// <summary>
		/// Gets the description of a product option.
		/// </summary>
		/// <param name="i_OptionID">Int, the ID of the product option</param>
		/// <returns>Description</returns>
		public string GetProductOptionDescription (int i_OptionID)
		{
			string s_Description;

			s_Description = @"ProductOptionID=" + i_OptionID;

			DataRow[] a_Rows = ds_Orders.Tables["ProductOption"].Select(s_Description);

			// Indexes the first match without checking, so an unknown ID throws
			// IndexOutOfRangeException.
			return a_Rows [0]["Description"].ToString();
		}
		/// <summary>
		/// Gets the price of a product option.
		/// </summary>
		/// <param name="i_OptionID">Int, the ID of the product option</param>
		/// <returns>Price</returns>
		public string GetProductOptionPrice (int i_OptionID)
		{
			string s_Price;

			s_Price = @"ProductOptionID=" + i_OptionID;

			DataRow[] a_Rows = ds_Orders.Tables["ProductOption"].Select(s_Price);

			// Same as the description lookup: an unknown ID throws IndexOutOfRangeException.
			return a_Rows [0]["Price"].ToString();
		}

		/// <summary>
		/// Gets the total sum paid by a given customer
		/// </summary>
		/// <param name="CustomerID">Int, the ID of the Customer</param>
		/// <returns>Total Sum</returns>
		public decimal GetFullPayment(int CustomerID)
		{
			DataRow[] a_PaymentsFromThisCustomer;
			decimal m_FullPayment = new decimal(0);

			// Sums every PaymentLog row for the customer as held in memory. Call RefreshPaymentLog
			// first if the database may have changed. A customer with no rows yields 0.
			a_PaymentsFromThisCustomer = ds_Orders.Tables["PaymentLog"].Select("CustomerID = " + CustomerID);

			foreach(DataRow Payment in a_PaymentsFromThisCustomer)
			{
				// Convert.ToDecimal throws InvalidCastException on a null ReceivedPayment.
				m_FullPayment = m_FullPayment + Convert.ToDecimal(Payment["ReceivedPayment"]);
			}

			return m_FullPayment;
		}

		//==Private methods===

		/// <summary>
		/// Connects to the DB and fills a DataSet from it. 
		/// </summary>
		/// <param name="ConnectionString">The connection string to connect with.</param>
		/// <returns>A DataSet containing the contents of the DB</returns>
		private DataSet ConnectAndFillDataSet(string ConnectionString)
		{
			// Each table gets its own connection and adapter so the refresh and update methods can
			// work on one table without touching the others.
			DataSet ds = new DataSet();
			
			// Fill the DataSet

			// CompanyInfo
			ole_Conn_CompanyInfo = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_CompanyInfo = new OleDbCommand("SELECT * FROM CompanyInfo", ole_Conn_CompanyInfo);
			ole_Adapter_CompanyInfo = new OleDbDataAdapter(ole_Cmd_CompanyInfo);
			
			// Creating the builder attaches it to the adapter so Update can generate insert,
			// update and delete commands from the select. The local variable is never read, but
			// removing this line makes Update fail for rows that need commands.
			OleDbCommandBuilder ole_CommandBuilder_CompanyInfo = new OleDbCommandBuilder( ole_Adapter_CompanyInfo );

			// The table name passed here must match OrdersDBTableNames, because the properties and
			// Refresh methods look tables up by name.
			ds.Tables.Add( FillDataTable(OrdersDBTableNames.CompanyInfo, ole_Adapter_CompanyInfo, ole_Conn_CompanyInfo));

			// Customer
			ole_Conn_Customer = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_Customer = new OleDbCommand("SELECT * FROM Customer", ole_Conn_Customer);
			ole_Adapter_Customer = new OleDbDataAdapter(ole_Cmd_Customer);
			
			OleDbCommandBuilder ole_CommandBuilder_Customer = new OleDbCommandBuilder( ole_Adapter_Customer );

			ds.Tables.Add(FillDataTable(OrdersDBTableNames.Customer, ole_Adapter_Customer, ole_Conn_Customer));

			// Orders
			ole_Conn_Orders = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_Orders = new OleDbCommand("SELECT * FROM Orders", ole_Conn_Orders);
			ole_Adapter_Orders = new OleDbDataAdapter(ole_Cmd_Orders);
			
			OleDbCommandBuilder ole_CommandBuilder_Orders = new OleDbCommandBuilder( ole_Adapter_Orders );

			ds.Tables.Add(FillDataTable( OrdersDBTableNames.Orders, ole_Adapter_Orders, ole_Conn_Orders));

			// PaymentLog
			ole_Conn_PaymentLog = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_PaymentLog = new OleDbCommand("SELECT * FROM PaymentLog", ole_Conn_PaymentLog);
			ole_Adapter_PaymentLog = new OleDbDataAdapter(ole_Cmd_PaymentLog);
			
			OleDbCommandBuilder ole_CommandBuilder_PaymentLog = new OleDbCommandBuilder( ole_Adapter_PaymentLog );

			ds.Tables.Add(FillDataTable(OrdersDBTableNames.PaymentLog, ole_Adapter_PaymentLog, ole_Conn_PaymentLog));

			// Payments
			ole_Conn_Payments = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_Payments = new OleDbCommand("SELECT * FROM Payments", ole_Conn_Payments);
			ole_Adapter_Payments = new OleDbDataAdapter(ole_Cmd_Payments);
			
			OleDbCommandBuilder ole_CommandBuilder_Payments = new OleDbCommandBuilder( ole_Adapter_Payments );

			ds.Tables.Add(FillDataTable( OrdersDBTableNames.Payments, ole_Adapter_Payments, ole_Conn_Payments));

			// PrintShipOption
			ole_Conn_PrintShipOption = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_PrintShipOption = new OleDbCommand("SELECT * FROM PrintShipOption", ole_Conn_PrintShipOption);
			ole_Adapter_PrintShipOption = new OleDbDataAdapter(ole_Cmd_PrintShipOption);
			
			OleDbCommandBuilder ole_CommandBuilder_PrintShipOption = new OleDbCommandBuilder( ole_Adapter_PrintShipOption );

			ds.Tables.Add(FillDataTable( OrdersDBTableNames.PrintShipOption, ole_Adapter_PrintShipOption, ole_Conn_PrintShipOption));

			// ProductOption
			ole_Conn_ProductOption = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_ProductOption = new OleDbCommand("SELECT * FROM ProductOption", ole_Conn_ProductOption);
			ole_Adapter_ProductOption = new OleDbDataAdapter(ole_Cmd_ProductOption);
			
			OleDbCommandBuilder ole_CommandBuilder_ProductOption = new OleDbCommandBuilder( ole_Adapter_ProductOption );

			ds.Tables.Add(FillDataTable( OrdersDBTableNames.ProductOption, ole_Adapter_ProductOption, ole_Conn_ProductOption));

			// SalesSettings
			ole_Conn_SalesSettings = new OleDbConnection( ConnectionString );
			OleDbCommand ole_Cmd_SalesSettings = new OleDbCommand("SELECT * FROM SalesSettings", ole_Conn_SalesSettings);
			ole_Adapter_SalesSettings = new OleDbDataAdapter(ole_Cmd_SalesSettings);
			
			OleDbCommandBuilder ole_CommandBuilder_SalesSettings = new OleDbCommandBuilder( ole_Adapter_SalesSettings );

			ds.Tables.Add(FillDataTable( OrdersDBTableNames.SalesSettings, ole_Adapter_SalesSettings, ole_Conn_SalesSettings));

			return ds;
		}
		/// <summary>
		/// Checks if the DB is the latest version
		/// </summary>
		/// <param name="Version">
		/// A Version ID, the version that should be checked. 
		/// </param>
		/// <returns>void</returns>
		private void CheckDataBaseVersion(int Version)
		{
			try
			{
                // Reads the first SalesSettings row. A missing row, a null value or a non-numeric
                // version throws and goes to the catch, which treats it as an old database.
                if (Version > Convert.ToInt32(SalesSettings.Rows[0]["DataBaseVersion"]))
                {
                    MessageBox.Show("The Database of this project is of an older version and not compatible with this version of ZALVATIA.", "Error opening database", MessageBoxButtons.OK);
                    // Ends the whole process with exit code 0 and runs no further cleanup in this
                    // class.
                    Environment.Exit(0);
                }
			}
			catch
			{
                MessageBox.Show("The Database of this project is of an older version and not compatible with this version of ZALVATIA.", "Error opening database", MessageBoxButtons.OK);
                Environment.Exit(0);
			}
			
			
		}

		/// <summary>
		/// Private function called by the function ConnectAndFillDataSet to Fill each table
		/// retrieved from the DB into local DataTables.
		/// </summary>
		/// <param name="TableName">The name of the local table to fill.</param>
		/// <param name="oleAdapter">The DataAdapter to use when connecting to the DB.</param>
		/// <param name="ole_Conn">The connection to use for the filling.</param>
		/// <returns>The filled DataTable</returns>
		private DataTable FillDataTable(string TableName, OleDbDataAdapter oleAdapter, OleDbConnection ole_Conn)
		{
			DataTable OrderTable	= new DataTable(TableName);
			
			bool b_Locked = false;
			int i_RetryCounter = 0;

			Random RandomWait = new Random();

			// Same retry rules as RefreshOrders. After i_MaxReadRetryDB failures the empty or
			// partial table is returned without an error, and startup continues.
			while (!b_Locked && i_RetryCounter < i_MaxReadRetryDB)
			{
				i_RetryCounter++;

				try
				{
					ole_Conn.Open();
					// Fill creates the columns from the query result, so the table's schema
					// follows the database.
					oleAdapter.Fill(OrderTable);
					b_Locked = true;
				}
				catch (Exception e)
				{
					Debugging DebugDisplay = new Debugging();
					DebugDisplay.CatchException("FillDataTable", e.Message, e);
					Thread.Sleep(new TimeSpan( (long)RandomWait.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms)*1000)));
				}
				finally
				{
					ole_Conn.Close();
				}
			}
			return OrderTable;
		}

		/// <summary>
		/// Returns true when the column was missing and an add was attempted. The add itself may
		/// still have failed silently (see AddColumn).
		/// </summary>
		bool CheckAndAddMaxPhotosColumn(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_ProductOption = new OleDbCommand();
			OleDbConnection ole_test_Conn_ProductOption = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			ole_test_Cmd_ProductOption.CommandText =  "SELECT MaxPhotos FROM ProductOption";

			using(ole_test_Cmd_ProductOption)
			{
				ole_test_Cmd_ProductOption.Connection = ole_test_Conn_ProductOption;
				// Open sits outside the try, so an unreachable database throws out of this method
				// instead of being treated as a missing column.
				ole_test_Cmd_ProductOption.Connection.Open();

				try
				{
					// Any error from this query counts as "column missing", not only an
					// unknown-column error.
					ole_test_Cmd_ProductOption.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_ProductOption.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				AddColumn("ProductOption", ConnectionString, "MaxPhotos", "int");
			}

			return b_NewColumn;
		} 
		bool CheckAndAddMinPhotosColumn(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_ProductOption = new OleDbCommand();
			OleDbConnection ole_test_Conn_ProductOption = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			ole_test_Cmd_ProductOption.CommandText =  "SELECT MinPhotos FROM ProductOption";

			using(ole_test_Cmd_ProductOption)
			{
				ole_test_Cmd_ProductOption.Connection = ole_test_Conn_ProductOption;
				ole_test_Cmd_ProductOption.Connection.Open();

				try
				{
					ole_test_Cmd_ProductOption.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_ProductOption.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				AddColumn("ProductOption", ConnectionString, "MinPhotos", "int");
			}

			return b_NewColumn;
		} 

		/// <summary>
		/// Only runs right after MaxPhotos or MinPhotos was added, when existing rows hold null.
		/// Null fails the integer check and becomes 1.
		/// </summary>
		private void SetMaxMinDefaultValues()
		{
			// Go through product options
			foreach (DataRow OrderRow in ds_Orders.Tables[OrdersDBTableNames.ProductOption].Rows)
			{
				if (c_ValidationMethods.isNumeric(OrderRow["MaxPhotos"].ToString(), NumberStyles.Integer) == false)
				{
					OrderRow["MaxPhotos"] = 1;
				}
				if (c_ValidationMethods.isNumeric(OrderRow["MinPhotos"].ToString(), NumberStyles.Integer) == false)
				{
					OrderRow["MinPhotos"] = 1;
				}
			}
			// The changes are written back first and then reloaded, so the in-memory rows match
			// what the database stored.
			UpdateProductOptions();
			RefreshProductOptions();
		
		}

		/// <summary>
		/// Sets old empty Purchase IDs in the Customer table to the default value (-1)
		/// </summary>
		private void SetDefaultCcPurchaseIds()
		{
			// Go through Customers
			for (int i = 0; i < (ds_Orders.Tables[OrdersDBTableNames.Customer].Rows.Count); i++)
			{
				// Null, empty and non-integer values become -1. Existing integer IDs are kept.
				if (c_ValidationMethods.isNumeric((ds_Orders.Tables[OrdersDBTableNames.Customer].Rows[i][CustomerTableColumns.CcPurchaseID].ToString()), NumberStyles.Integer) == false)
				{
					ds_Orders.Tables[OrdersDBTableNames.Customer].Rows[i][CustomerTableColumns.CcPurchaseID] = -1;
				}
			}
			UpdateCustomers();
			RefreshCustomer();
		}

		/// <summary>
		/// Sets old default Auto-Receipt value (empty) to the default value (DefaultReceipt.rpt)
		/// </summary>
		private void SetDefaultAutoReceiptTemplate()
		{
			// Assumes SalesSettings has at least one row. Only the first row is changed.
			ds_Orders.Tables["SalesSettings"].Rows[0]["AutoReceiptTemplate"] = "DefaultReceipt.rpt";
			UpdateSalesSettings();
		}

		/// <summary>
		/// Sets old default Manual-Receipt value (empty) to the default value (DefaultReceipt.rpt)
		/// </summary>
		private void SetDefaultManualReceiptTemplate()
		{
			ds_Orders.Tables["SalesSettings"].Rows[0]["ManualReceiptTemplate"] = "DefaultReceipt.rpt";
			UpdateSalesSettings();
		}

		/// <summary>
		/// Checks for the existance of a new column in the database
		/// </summary>
		/// <param name="ConnectionString">Connection String for database</param>
		/// <returns>True, if column was added. False, if column already exists.</returns>
		bool CheckAndAddMultiProductID(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_Orders = new OleDbCommand();
			OleDbConnection ole_test_Conn_Orders = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			ole_test_Cmd_Orders.CommandText =  "SELECT MultiProductID FROM Orders";
			
			using(ole_test_Cmd_Orders)
			{
				ole_test_Cmd_Orders.Connection = ole_test_Conn_Orders;
				ole_test_Cmd_Orders.Connection.Open();

				try
				{
					ole_test_Cmd_Orders.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_Orders.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				AddColumn("Orders", ConnectionString, "MultiProductID", "int");
			}
		
			return b_NewColumn;
		}

		/// <summary>
		/// Checks for the existance of a new column in the database.
		/// </summary>
		/// <param name="ConnectionString">Connection String for database.</param>
		/// <returns>True, if column was added. False, if column already exists.</returns>
		bool CheckAndAddCcPurchaseID(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_Orders = new OleDbCommand();
			OleDbConnection ole_test_Conn_Orders = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			ole_test_Cmd_Orders.CommandText =  "SELECT CcPurchaseID FROM Customer";
			
			using(ole_test_Cmd_Orders)
			{
				ole_test_Cmd_Orders.Connection = ole_test_Conn_Orders;
				ole_test_Cmd_Orders.Connection.Open();

				try
				{
					ole_test_Cmd_Orders.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_Orders.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				AddColumn("Customer", ConnectionString, "CcPurchaseID", "int");
			}
		
			return b_NewColumn;
		}

		/// <summary>
		/// Checks for the existance of a new column in the database.
		/// </summary>
		/// <param name="ConnectionString">Connection String for database.</param>
		/// <returns>True, if column was added. False, if column already exists.</returns>
		bool CheckAndAddCustomerComment(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_Orders = new OleDbCommand();
			OleDbConnection ole_test_Conn_Orders = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			// The existence test queries the Comment column, while the column added below is named
			// CustomerComment.
			ole_test_Cmd_Orders.CommandText =  "SELECT Comment FROM Customer";
			
			using(ole_test_Cmd_Orders)
			{
				ole_test_Cmd_Orders.Connection = ole_test_Conn_Orders;
				ole_test_Cmd_Orders.Connection.Open();

				try
				{
					ole_test_Cmd_Orders.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_Orders.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				AddColumn("Customer", ConnectionString, "CustomerComment", "memo");
			}
		
			return b_NewColumn;
		}

		/// <summary>
		/// Checks for the existance of a new column in the database.
		/// </summary>
		/// <param name="ConnectionString">Connection String for database.</param>
		/// <returns>True, if column was added. False, if column already exists.</returns>
		bool CheckAndAddAutoReceipt(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_Orders = new OleDbCommand();
			OleDbConnection ole_test_Conn_Orders = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			ole_test_Cmd_Orders.CommandText =  "SELECT AutoReceiptTemplate FROM SalesSettings";
			
			using(ole_test_Cmd_Orders)
			{
				ole_test_Cmd_Orders.Connection = ole_test_Conn_Orders;
				ole_test_Cmd_Orders.Connection.Open();

				try
				{
					ole_test_Cmd_Orders.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_Orders.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				// The type name is passed straight into the ALTER TABLE statement.
				AddColumn("SalesSettings", ConnectionString, "AutoReceiptTemplate", "string");
			}
		
			return b_NewColumn;
		}

		/// <summary>
		/// Checks for the existance of a new column in the database.
		/// </summary>
		/// <param name="ConnectionString">Connection String for database.</param>
		/// <returns>True, if column was added. False, if column already exists.</returns>
		bool CheckAndAddManualReceipt(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_Orders = new OleDbCommand();
			OleDbConnection ole_test_Conn_Orders = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			ole_test_Cmd_Orders.CommandText =  "SELECT ManualReceiptTemplate FROM SalesSettings";
			
			using(ole_test_Cmd_Orders)
			{
				ole_test_Cmd_Orders.Connection = ole_test_Conn_Orders;
				ole_test_Cmd_Orders.Connection.Open();

				try
				{
					ole_test_Cmd_Orders.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_Orders.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				AddColumn("SalesSettings", ConnectionString, "ManualReceiptTemplate", "string");
			}
		
			return b_NewColumn;
		}

		bool CheckAndAddForceNote(string ConnectionString)
		{
			OleDbCommand ole_test_Cmd_ProductOption = new OleDbCommand();
			OleDbConnection ole_test_Conn_ProductOption = new OleDbConnection( ConnectionString );
			bool b_NewColumn = false;

			ole_test_Cmd_ProductOption.CommandText =  "SELECT ForceNote FROM ProductOption";

			using(ole_test_Cmd_ProductOption)
			{
				ole_test_Cmd_ProductOption.Connection = ole_test_Conn_ProductOption;
				ole_test_Cmd_ProductOption.Connection.Open();

				try
				{
					ole_test_Cmd_ProductOption.ExecuteScalar();
					b_NewColumn = false;
				}
				catch
				{
					b_NewColumn = true;
				}
				finally
				{
					ole_test_Cmd_ProductOption.Connection.Close();
				}
			}

			if (b_NewColumn)
			{
				// yesno is the Jet SQL Boolean type, so existing rows read back as false.
				AddColumn("ProductOption", ConnectionString, "ForceNote", "yesno");
			}

			return b_NewColumn;
		} 
		
		private void AddColumn(string Table, string ConnectionString, string ColumnName, string ColumnType)
		{
			OleDbCommand ole_alter_Cmd_new = new OleDbCommand();
			OleDbConnection ole_alter_Conn_new = new OleDbConnection( ConnectionString );
			// Table, column and type are joined into SQL text without quoting. Only the literal
			// names given in this class are passed in.
			ole_alter_Cmd_new.CommandText = "ALTER TABLE " + Table + " ADD " + ColumnName + " " + ColumnType;
			using (ole_alter_Cmd_new)
			{
				ole_alter_Cmd_new.Connection = ole_alter_Conn_new;
				ole_alter_Cmd_new.Connection.Open();

				try
				{
					// Any failure of the ALTER is caught and discarded, so the caller cannot tell
					// whether the column now exists.
					ole_alter_Cmd_new.ExecuteScalar();
				}
				catch (Exception e)
				{
					string Test = e.Message;
				}
				finally
				{
					ole_alter_Cmd_new.Connection.Close();
				}
			}
		}
		
		/// <summary>
		/// Numbers the rows 0 to n-1 in their current order in memory.
		/// </summary>
		void SetInitialSortOrder(string Table)
		{
			// Go through Table
			DataTable DataSetTable		= ds_Orders.Tables[Table];

			for (int i = 0; i < (DataSetTable.Rows.Count); i++)
			{
				DataSetTable.Rows[i]["SortOrder"] = i;
			}

			// Only ProductOption is written back and reloaded. For any other table the new numbers
			// stay in memory until that table is updated.
			if (Table == OrdersDBTableNames.ProductOption)
				{
					UpdateProductOptions();
					RefreshProductOptions();
				}
		}
	}
}
