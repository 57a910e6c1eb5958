using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using System.Runtime.Remoting;
using DataBaseServerLibrary;
using DebugAndLog;
using ImageControls;

namespace DataBaseClient
{
	/// <summary>
	/// Holds no data of its own apart from the proxy, the endpoint it was built with and the
	/// server-issued client ID. Table contents, settings and files stay on the server and are
	/// fetched again on each access, so two reads of the same property can return different
	/// results.
	/// </summary>
	public class DataBaseClient
	{
		/// <summary>
		/// Transparent proxy created in the constructor; every member reaches the server through
		/// it, so each property read or method call is a network round trip.
		/// </summary>
		private DataBaseServerLibrary.RemoteDbAccess c_RemoteAccess;
		/// <summary>
		/// Together with i_Port, kept only to be reported through the IP and Port properties;
		/// changing either would not redirect the proxy, which is bound once in the constructor.
		/// </summary>
		private string str_IP;
		private int i_Port;
		/// <summary>
		/// Issued by the server in the constructor and sent with Cart, AddToCart and EmptyCart, so
		/// cart contents are stored and looked up under this instance's ID.
		/// </summary>
		private string ClientID;
		/// <summary>
		/// Not guarded by try/catch: if the server cannot be reached, the constructor throws and no
		/// instance exists. Connection failure must therefore be handled at construction, not
		/// through the logged fallbacks used elsewhere.
		/// </summary>
		public DataBaseClient(string IP, int Port)
		{
			str_IP = IP;
			i_Port = Port;
			string KeyToFile = "tcp://"+IP+":"+Port.ToString()+"/DbServer";

			// Activator.GetObject only builds a proxy and does not contact the server, so a wrong
			// host or port is not detected on this line.
			this.c_RemoteAccess = (DataBaseServerLibrary.RemoteDbAccess)Activator.GetObject(typeof(DataBaseServerLibrary.RemoteDbAccess), KeyToFile);
			// GetLifetimeService on the proxy is a remote call, so this is the first point where a
			// bad endpoint raises an exception.
			System.Runtime.Remoting.Lifetime.ILease Lease = (System.Runtime.Remoting.Lifetime.ILease)this.c_RemoteAccess.GetLifetimeService();
			// Requested once per instance; every later cart call reuses this value for the
			// lifetime of the object.
			ClientID = c_RemoteAccess.GetNewClientID();
		}
		/// <summary>
		/// Sends all five connection strings in one call. A failure is only logged and the method
		/// returns normally, so the caller cannot tell from this call whether the databases opened.
		/// </summary>
		public void OpenDataBases(string ImageDbConnectionString, string DbControlConnectionString, string TeamDbConnectionString, string CartDbConnectionString, string CreditCardConnectionString)
		{
			try
			{
				c_RemoteAccess.OpenDataBases(ImageDbConnectionString, DbControlConnectionString, TeamDbConnectionString, CartDbConnectionString, CreditCardConnectionString);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("OpenDataBases()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Pattern shared by the table properties below: return the server's table, or log and
		/// return null on any exception, so callers have to check for null before reading rows.
		/// </summary>
		public DataTable TeamMembers
		{
			get
			{
				try
				{
					return c_RemoteAccess.TeamMembers;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("TeamMembers", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable TeamFunctions
		{
			get
			{
				try
				{
					return c_RemoteAccess.TeamFunctions;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("TeamFunctions", Ex.Message, Ex);
					return null;
				}
			}
		}
		/// <summary>
		/// Returns the server's new ID for the given table column, or -1 if the remote call throws;
		/// a -1 result has to be checked before it is used as a key.
		/// </summary>
		public int CreateUniqueIDTeamControl(DataTable TeamTable, string TableColumn)
		{
			
			try
			{
				return c_RemoteAccess.CreateUniqueIDTeamControl(TeamTable, TableColumn);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("CreateUniqueIDTeamControl()", Ex.Message, Ex);
				return -1;
			}
		}
		/// <summary>
		/// Only the row's ItemArray is sent, an object array in column order. The row's schema must
		/// therefore match the server's team table column for column; the DataRow object itself
		/// never leaves the client.
		/// </summary>
		public void AddTeamMember(DataRow NewMember)
		{
			try
			{
				c_RemoteAccess.AddTeamMember(NewMember.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddTeamMember()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Returns false both when the server reports false and when the call throws after logging,
		/// and the two cases cannot be told apart here.
		/// </summary>
		public bool DeleteTeamMember(int TeamMemberID)
		{
			
			try
			{
				return c_RemoteAccess.DeleteTeamMember(TeamMemberID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("DeleteTeamMember()", Ex.Message, Ex);
				return false;
			}
		}

	
		public DataTable CompanyInfo
		{
			get
			{
				try
				{
					return c_RemoteAccess.CompanyInfo;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("CompanyInfo", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable Customer
		{
			get
			{
				try
				{
					return c_RemoteAccess.Customer;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("Customer", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable Orders
		{
			get
			{
				try
				{
					return c_RemoteAccess.Orders;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("Orders", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable PaymentLog
		{
			get
			{
				try
				{
					return c_RemoteAccess.PaymentLog;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("PaymentLog", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable Payments
		{
			get
			{
				try
				{
					return c_RemoteAccess.Payments;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("Payments", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable PrintShipOption
		{
			get
			{
				try
				{
					return c_RemoteAccess.PrintShipOption;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("PrintShipOption", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable ProductOption
		{
			get
			{
				try
				{
					return c_RemoteAccess.ProductOption;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("ProductOption", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable SalesSettings
		{
			get
			{
				try
				{
					return c_RemoteAccess.SalesSettings;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("SalesSettings", Ex.Message, Ex);
					return null;
				}
			}
		}
		/// <summary>
		/// Same contract as CreateUniqueIDTeamControl: the server's ID, or -1 after a logged
		/// failure.
		/// </summary>
		public int CreateUniqueIDOrders(DataTable TeamTable, string TableColumn)
		{
			try
			{
				return c_RemoteAccess.CreateUniqueIDOrders(TeamTable, TableColumn);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("CreateUniqueIDOrders()", Ex.Message, Ex);
				return -1;
			}
		}
		/// <summary>
		/// Sends the row's ItemArray values in column order, as AddTeamMember does; errors are
		/// logged and swallowed, so the caller sees no failure.
		/// </summary>
		public void AddOrder(DataRow NewOrder)
		{
			try
			{
				c_RemoteAccess.AddOrder(NewOrder.ItemArray);
			}
			catch (Exception Ex)
			{
				
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddOrder()", Ex.Message, Ex);
			}
		}
		public void AddPaymentLog(DataRow PaymentLog)
		{
			try
			{
				c_RemoteAccess.AddPaymentLog(PaymentLog.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddPaymentLog()", Ex.Message, Ex);
			}
		}
		public void AddPayment(DataRow Payment)
		{
			try
			{
				c_RemoteAccess.AddPayment(Payment.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddPayment()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Unlike most writers here, this forwards without a try/catch, so a remote failure reaches
		/// the caller. The timestamps travel as long values rather than DateTime.
		/// </summary>
		public void UpdatePayment(int CustomerID, decimal Discount, decimal Other, long DateTimeUpdate, string PaymentOption, long DateTimePayment, string Username, decimal ProductTotal, decimal ProductTax, decimal ShippingCost, decimal ShippingTax, decimal TotalToPay)
		{
			c_RemoteAccess.UpdatePayment(CustomerID, Discount, Other, DateTimeUpdate, PaymentOption, DateTimePayment, Username, ProductTotal, ProductTax, ShippingCost, ShippingTax, TotalToPay);
		}
		#region Get ProductOption for order
		/// <summary>
		/// The three lookups in this region return the server's string for an option ID, or null
		/// after a logged failure. The price also comes back as a string, so any arithmetic on it
		/// needs a parse first.
		/// </summary>
		public string GetProductOptionSizeDescription(int OptionID)
		{
			try
			{
				return c_RemoteAccess.GetProductOptionSizeDescription(OptionID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("GetProductOptionSizeDescription()", Ex.Message, Ex);
				return null;
			}
		}
		public string  GetProductOptionDescription(int OptionID)
		{
			try
			{
				return c_RemoteAccess.GetProductOptionDescription(OptionID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("GetProductOptionDescription()", Ex.Message, Ex);
				return null;
			}
		}
		public string GetProductOptionPrice(int OptionID)
		{
			try
			{
				return c_RemoteAccess.GetProductOptionPrice(OptionID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("GetProductOptionPrice()", Ex.Message, Ex);
				return null;
			}
		}
		#endregion
		/// <summary>
		/// Void, so the caller gets no result either way: the call returns normally after the
		/// server handles it, and also after a failure has been logged.
		/// </summary>
		public void DeleteOrder(int OrderID)
		{
			try
			{
				c_RemoteAccess.DeleteOrder(OrderID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("DeleteOrder()", Ex.Message, Ex);
			}
		}
		public void UpdateSalesSettings(string[] CompanyInfo, bool[] b_SalesSettings, string[] SalesSettings)
		{
			try
			{
				c_RemoteAccess.UpdateSalesSettings(CompanyInfo, b_SalesSettings, SalesSettings);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("UpdateSalesSettings()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// The text colour travels as an int and the font as a string; alpha and coverage go as
		/// decimals, unchanged.
		/// </summary>
		public void UpdateSalesSettings(string Copyright, string CopyrightFont, int CopyrightTextColor, decimal CopyrightAlpha, decimal CopyrightCoverage)
		{
			try
			{
				c_RemoteAccess.UpdateSalesSettings(Copyright, CopyrightFont, CopyrightTextColor, CopyrightAlpha, CopyrightCoverage);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("UpdateSalesSettings()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Applies one ToggleMode to every ID in OrderIDs in a single remote call, with Username
		/// passed along; errors are logged, not thrown.
		/// </summary>
		public void ToggleCollected(int[] OrderIDs, bool ToggleMode, string Username)
		{
			try
			{
				c_RemoteAccess.ToggleCollected(OrderIDs, ToggleMode, Username);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("ToggleCollected()", Ex.Message, Ex);
			}
			
		}
		/// <summary>
		/// Sends the row's ItemArray and returns the server's int result, or -1 after a logged
		/// failure.
		/// </summary>
		public int AddCustomer(DataRow NewCustomer)
		{
			try
			{
				return c_RemoteAccess.AddCustomer(NewCustomer.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddCustomer()", Ex.Message, Ex);
				return -1;
			}
		}
		/// <summary>
		/// CustomerDataArray is forwarded exactly as given, so its element order must match the
		/// server's customer columns.
		/// </summary>
		public void UpdateCustomers(int CustomerID, object[] CustomerDataArray)
		{
			try
			{
				c_RemoteAccess.UpdateCustomers(CustomerID, CustomerDataArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("UpdateCustomers()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// The parameterless overload sends no values, only the request itself; the overload below
		/// sends one option's values, keyed by ProductID.
		/// </summary>
		public void UpdateProductOptions()
		{
			try
			{
				c_RemoteAccess.UpdateProductOptions();
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("UpdateProductOptions()", Ex.Message, Ex);
			}
		}
		public void UpdateProductOptions(int ProductID, string LongDescription, string SizeDescription, decimal Price, decimal Cost, int MaxPhotos, int MinPhotos, bool ForceNote)
		{
			try
			{
				c_RemoteAccess.UpdateProductOptions(ProductID, LongDescription, SizeDescription, Price, Cost, MaxPhotos, MinPhotos, ForceNote);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("UpdateProductOptions(string LongDescription, string SizeDescription, decimal Price, decimal Cost)", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Returns the server's bool, or false after a logged failure; MoveProductOptionDown
		/// follows the same rule.
		/// </summary>
		public bool MoveProductOptionUp(int CurrentOrder)
		{
			try
			{
				return c_RemoteAccess.MoveProductOptionUp(CurrentOrder);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("MoveProductOptionUp()", Ex.Message, Ex);
				return false;
			}
		}
		public bool MoveProductOptionDown(int CurrentOrder)
		{
			try
			{
				return c_RemoteAccess.MoveProductOptionDown(CurrentOrder);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("MoveProductOptionDown()", Ex.Message, Ex);
				return false;
			}
		}
		public bool DeleteProductOption(int ProductOptionID)
		{
			try
			{
				return c_RemoteAccess.DeleteProductOption(ProductOptionID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("DeleteProductOption()", Ex.Message, Ex);
				return false;
			}
		}
		public void AddProductOption(DataRow NewProductOption)
		{
			try
			{
				c_RemoteAccess.AddProductOption(NewProductOption.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddProductOption()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Returns the server's total for the customer, or -1 after a logged failure.
		/// </summary>
		public decimal GetFullPayment(int CustomerID)
		{
			try
			{
				return c_RemoteAccess.GetFullPayment(CustomerID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("GetFullPayment()", Ex.Message, Ex);
				return -1;
			}
		}

		/// <summary>
		/// Forwards every table and amount to the server's PrintReceipt with no try/catch, so a
		/// remote failure reaches the caller; nothing is computed on the client side.
		/// </summary>
		public void PrintReceipt(int CustomerID, DataTable Customers, DataTable Orders, DataTable Images, DataTable Categories, DataTable ProductOption, DataTable CompanyInfo, int InvoiceNo, bool UsTypeTax, decimal Discount, decimal Other, decimal ProductTotal, decimal ProductTax, decimal Shipping, decimal ShippingTax, decimal Total, decimal Paid, decimal Balance, string CurrencyDenomination, bool AutoPrint, int Copies, string SalesNote)
		{
			c_RemoteAccess.PrintReceipt(CustomerID, Customers, Orders, Images, Categories, ProductOption, CompanyInfo, InvoiceNo, UsTypeTax, Discount, Other, ProductTotal, ProductTax, Shipping, ShippingTax, Total, Paid, Balance, CurrencyDenomination, AutoPrint, Copies, SalesNote);
		}

		public DataTable Categories
		{
			get
			{
				try
				{
					return c_RemoteAccess.Categories;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("Categories", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable FilesCopied
		{
			get
			{
				try
				{
					return c_RemoteAccess.FilesCopied;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("FilesCopied", Ex.Message, Ex);
					return null;
				}
			}
		}
		/// <summary>
		/// Returns DataTable.Copy() of the server's table, so the caller gets a separate table with
		/// the same schema and rows and can edit it without touching the table returned by the
		/// proxy.
		/// </summary>
		public DataTable Images
		{
			get
			{
				try
				{
					DataTable copy = c_RemoteAccess.Images.Copy();
					return copy;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("Images", Ex.Message, Ex);
					return null;
				}
			}
		}
		/// <summary>
		/// No try/catch, so a failed fetch for any row throws and the partly built array is lost.
		/// Orders is read once and filtered with a DataTable.Select expression; for CustomerID 5
		/// the filter is "CustomerID = 5". Each matching row yields one image, so an ImageID that
		/// appears in two rows is fetched twice.
		/// </summary>
		public Image[] OrderImages(int CustomerID)
		{
			ImageManipulation zImageManipulation = new ImageManipulation();
			DataRow[] Drow = c_RemoteAccess.Orders.Select("CustomerID = " + CustomerID.ToString());
			Image[] zImages = new Image[Drow.Length];
			int i=0;
			foreach (DataRow d in Drow)
			{
				// Fetched by ImageID from the image store with Rotate false, then padded to a
				// square on a white background by MakeImageSquare.
				zImages[i] = RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.IMAGESTORE, (int)d["ImageID"], false);
				zImages[i] = zImageManipulation.MakeImageSquare(zImages[i], Color.FromArgb(255, 255, 255));
				// Tag carries the ImageID so a displayed image can be mapped back to its record;
				// the unboxing cast throws InvalidCastException if the column holds anything other
				// than an int.
				zImages[i].Tag = (int)d["ImageID"];
				i++;
			}
			return zImages;
		}
		public void AddImage(DataRow ImageData)
		{
			try
			{
				c_RemoteAccess.AddImage(ImageData.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddImage()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Same contract as the other CreateUniqueID wrappers: the server's value, or -1 after a
		/// logged failure.
		/// </summary>
		public int CreateUniqueIDImages(DataTable ImageTable, string TableColumn)
		{
			try
			{
				return c_RemoteAccess.CreateUniqueIDImages(ImageTable, TableColumn);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("CreateUniqueIDImages()", Ex.Message, Ex);
				return -1;
			}

		}
		/// <summary>
		/// Forwarded with no try/catch, like UpdateImages, RandomImage, CategoryFolderName and
		/// GetAdvImportIDs below, so remote errors reach the caller.
		/// </summary>
		public DataTable ImagesWithinCategoryRange(decimal Start, decimal Stop)
		{
			return c_RemoteAccess.ImagesWithinCategoryRange(Start, Stop);
		}
		public void UpdateImageRecord(int RowIndex, string StartNumbers, bool Deleted, float X, float Y, float W, float H, string ImgRotation)
		{
			try
			{
				c_RemoteAccess.UpdateImageRecord(RowIndex, StartNumbers, Deleted, X, Y, W, H, ImgRotation);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("UpdateImageRecord()", Ex.Message, Ex);
			}
		}
		public void UpdateImages()
		{
			c_RemoteAccess.UpdateImages();
		}
		public int RandomImage()
		{
			return c_RemoteAccess.RandomImage();
		}
		public void DeleteUnDeleteImage(int RowIndex, bool Delete)
		{
			try
			{
				c_RemoteAccess.DeleteUnDeleteImage(RowIndex, Delete);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("DeleteUnDeleteImage()", Ex.Message, Ex);
			}
		}
		public void AddCategory(DataRow NewCategory)
		{
			try
			{
				c_RemoteAccess.AddCategory(NewCategory.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddCategory()", Ex.Message, Ex);
			}
		}

		public string CategoryFolderName(int CategoryID)
		{
			return c_RemoteAccess.CategoryFolderName(CategoryID);
		}
		public bool DeleteCategory(int CategoryID)
		{
			try
			{
				return c_RemoteAccess.DeleteCategory(CategoryID);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("DeleteCategory()", Ex.Message, Ex);
				return false;
			}
		}
	
		/// <summary>
		/// The range bounds go as long here, while ImagesWithinCategoryRange and
		/// ImagesByCategoryRange take decimal bounds.
		/// </summary>
		public void UpdateCategory(int CategoryID, string Desription, long RangeStart, long RangeStop)
		{
			try
			{
				c_RemoteAccess.UpdateCategory(CategoryID, Desription, RangeStart, RangeStop);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("UpdateCategory()", Ex.Message, Ex);
			}
		}
		public bool MoveCategoryUp(int CurrentOrder)
		{
			try
			{
				return c_RemoteAccess.MoveCategoryUp(CurrentOrder);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("MoveCategoryUp()", Ex.Message, Ex);
				return false;
			}
		}
		public bool MoveCategoryDown(int RowIndex)
		{
			try
			{
				return c_RemoteAccess.MoveCategoryDown(RowIndex);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("MoveCategoryDown()", Ex.Message, Ex);
				return false;
			}
		}
		public string GetAdvImportIDs(string NumberCollection, bool NoMessage)
		{
			return c_RemoteAccess.GetAdvImportIDs(NumberCollection, NoMessage);
		}
		public void AddFilesCopied(DataRow CopiedFile)
		{
			try
			{
				c_RemoteAccess.AddFilesCopied(CopiedFile.ItemArray);
			}
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("AddFilesCopied()", Ex.Message, Ex);
			}
		}
		/// <summary>
		/// Rebuilds rows locally from the server's two-dimensional array: the first dimension gives
		/// the rows and the second the columns. Cells are assigned by column index, so the array's
		/// column order must match the Images table, and an array wider than the table throws
		/// IndexOutOfRangeException. A 4 by 10 array gives 4 rows of 10 values, and an empty array
		/// gives an empty result.
		/// </summary>
		public DataRow[] ImagesByCategoryRange(decimal RangeStart, decimal RangeStop)
		{
			object[,] TableArray = c_RemoteAccess.ImagesByCategoryRange(RangeStart, RangeStop);
			DataRow[] Rows = new DataRow[TableArray.GetLength(0)];

			for (int i=0; i<TableArray.GetLength(0);i++)
			{
				// Reads Images through the proxy once per row, so n rows cost n table fetches.
				// NewRow leaves each row detached, and none is added to any table.
				Rows[i] = c_RemoteAccess.Images.NewRow();

				for (int j=0; j<TableArray.GetLength(1); j++)
				{
					Rows[i][j] = TableArray[i,j];
				}
			}
			return Rows;
		}
		#region client cart functions
		/// <summary>
		/// Looks the cart up under this instance's ClientID, so separate instances see separate
		/// carts; null after a logged failure.
		/// </summary>
		public DataTable Cart
		{
			get
			{
				try
				{
					return c_RemoteAccess.GetCartItems(ClientID);
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("Cart", Ex.Message, Ex);
					return null;
				}
			}
		}
		/// <summary>
		/// Both AddToCart overloads send ClientID first, and the second one also sends
		/// MultiProductId; neither catches exceptions.
		/// </summary>
		public void AddToCart(int ImageID, int OptionID, int Quantity, string IndividualLayoutFile)
		{
			c_RemoteAccess.AddToCart(ClientID, ImageID, OptionID, Quantity, IndividualLayoutFile);
		}
		public void AddToCart(int ImageID, int OptionID, int Quantity, string IndividualLayoutFile, int MultiProductId)
		{
			c_RemoteAccess.AddToCart(ClientID, ImageID, OptionID, Quantity, IndividualLayoutFile, MultiProductId);
		}
		public void EmptyCart()
		{
			c_RemoteAccess.EmptyCart(ClientID);
		}
		/// <summary>
		/// Unlike the other cart calls, this sends no ClientID: the item is identified by
		/// CartItemID alone.
		/// </summary>
		public void DeleteCartItem(int CartItemID)
		{
			c_RemoteAccess.DeleteCartItem(CartItemID);
		}
		#endregion
		#region CC Code functions
		public DataTable CC
		{
			get
			{
				try
				{
					return c_RemoteAccess.CC;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("CC", Ex.Message, Ex);
					return null;
				}
			}
		}
		public DataTable CCSettings
		{
			get 
			{ 
				try
				{
					return c_RemoteAccess.CCSettings;
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("CCSettings", Ex.Message, Ex);
					return null;
				}
			}
		}
		/// <summary>
		/// Every flag is positional, and swapping two bool arguments still compiles, so the
		/// argument order here must follow the server's signature exactly.
		/// </summary>
		public void UpdateCCSettings(string PaymentselectionText, string HeaderText, string MainText, bool Visa, bool Mastercard, bool Maestro, bool Amex, bool JCB, bool Discover, bool Diners, bool enRoute, bool Solo, bool Switch, bool VisaElectron,
			bool VISAStartDate, bool VISACV2, bool MastercardStartDate, bool MastercardCV2, bool AMEXCV2, bool MaestroCV2, bool MaestroIssueOrStartDate, bool SoloCV2, bool SoloIssueOrStartDate, bool VisaElectronCV2, bool DinersCv2, bool DiscoverCv2,
			bool EnRouteCv2, bool JcbCv2, bool SwitchCv2, bool SwitchIssueNumber, bool FullAddress, bool PhoneNumber, bool AgreeAuthorization, string AuthorizationText, bool MarkAsPaid)
		{
			c_RemoteAccess.UpdateCCSettings(PaymentselectionText, HeaderText, MainText, Visa, Mastercard, Maestro, Amex, JCB, Discover, Diners, enRoute, Solo, Switch, VisaElectron,
				VISAStartDate, VISACV2, MastercardStartDate, MastercardCV2, AMEXCV2, MaestroCV2, MaestroIssueOrStartDate, SoloCV2, SoloIssueOrStartDate, VisaElectronCV2, DinersCv2, DiscoverCv2,
				EnRouteCv2, JcbCv2, SwitchCv2, SwitchIssueNumber, FullAddress, PhoneNumber, AgreeAuthorization, AuthorizationText, MarkAsPaid
				);
		}
		/// <summary>
		/// Forwards the card details and amount as given and returns the server's int, with no
		/// try/catch, so errors reach the caller.
		/// </summary>
		public int AddCcPurchaseData(string CreditCardType, string CardNumber, string NameOnCard, string ExpireDate, string Cv2, string StartDate, string IssueNumber,
			string Address, string City, string State, string Zip, string Country, decimal PurchaseTotal, bool CustomerAuthorizedCharge, bool CardCharged)
		{
			return c_RemoteAccess.AddCcPurchaseData(CreditCardType, CardNumber, NameOnCard, ExpireDate, Cv2, StartDate, IssueNumber,
				Address, City, State, Zip, Country, PurchaseTotal, CustomerAuthorizedCharge, CardCharged);
		}
		public void CcCharged(int CCID, bool Charged)
		{
			c_RemoteAccess.CcCharged(CCID, Charged);
		}
		#endregion
		#region Project Management
		/// <summary>
		/// Each property in this region reads the server's value on every access, with no caching
		/// and no exception handling.
		/// </summary>
		public string PluginManageFile {get {return c_RemoteAccess.PluginManageFile;}}
		public int PictureMaxWidth {get {return c_RemoteAccess.PictureMaxWidth;}}
		public int PictureMaxHeight {get {return c_RemoteAccess.PictureMaxHeight;}}
		public decimal JpegQuality {get {return c_RemoteAccess.JpegQuality;}}
		public string ProductXmlFile {get {return c_RemoteAccess.ProductXmlFile;}}
		public string CategoryRangeFile {get {return c_RemoteAccess.CategoryRangeFile;}}
		public int ThumbMaxWidth {get {return c_RemoteAccess.ThumbMaxWidth;}}
		public int ThumbMaxHeight {get {return c_RemoteAccess.ThumbMaxHeight;}}
		public int InstantPreviewInterval {get {return c_RemoteAccess.InstantPreviewInterval;}}
		public DateTime ReferenceDateTime {get {return c_RemoteAccess.ReferenceDateTime;}}
		public string FileTypes {get {return c_RemoteAccess.FileTypes;}}
		public string ExportItemFile {get {return c_RemoteAccess.ExportItemFile;}}
		public string ClientViewInstruction {get {return c_RemoteAccess.ClientViewInstruction;}}
		public bool ClientViewSearch {get {return c_RemoteAccess.ClientViewSearch;}}
		public string ClientViewPassword {get {return c_RemoteAccess.ClientViewPassword;}}
		public string ClientViewPurchaseInstruction {get {return c_RemoteAccess.ClientViewPurchaseInstruction;}}

		/// <summary>
		/// OpenProject and ValidateAndSetSettings return the server's bool directly; a remote
		/// failure throws instead of returning false.
		/// </summary>
		public bool OpenProject(string FileName)
		{
			return c_RemoteAccess.OpenProject(FileName);
		}
		public bool ValidateAndSetSettings()
		{
			return c_RemoteAccess.ValidateAndSetSettings();
		}
		public string ImagesConnectionstring {get {return c_RemoteAccess.ImagesConnectionstring;}}
		public string OrdersConnectionstring {get {return c_RemoteAccess.OrdersConnectionstring;}}
		public string TeamAdminConnectionString {get {return c_RemoteAccess.TeamAdminConnectionString;}}
		public string CartConnectionString {get {return c_RemoteAccess.CartConnectionString;}}
		public string CreditCardConnectionString {get {return c_RemoteAccess.CreditCardConnectionString;}}
		public bool Done {get{return c_RemoteAccess.Done;}}
		#endregion

		#region File Handing
		/// <summary>
		/// File members take a FILELOCATION enum value rather than a path, so this class never
		/// builds a server path itself; none of them catch exceptions.
		/// </summary>
		public bool RemoteFileExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string Filename)
		{
			return c_RemoteAccess.RemoteFileExist(Location, Filename);
		}

		public long RemoteFileCreationTimeTicks(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string Filename)
		{
			return c_RemoteAccess.RemoteFileCreationTimeTicks(Location, Filename);
		}
		public long RemoteFileCreationTimeTicks(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SubFolder, string Filename)
		{
			return c_RemoteAccess.RemoteFileCreationTimeTicks(Location, SubFolder,  Filename);
		}
		public bool RemoteImageFileExists(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SubFolder, string Filename, long CreationTime)
		{
			return c_RemoteAccess.RemoteImageFileExists(Location, SubFolder, Filename, CreationTime);
		}

		public bool RemoteFileExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SubDir, string Filename)
		{
			return	c_RemoteAccess.RemoteFileExist(Location, SubDir,  Filename);
		}

		public FileInfo RemoteFileInfo(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string Filename)
		{
			return c_RemoteAccess.RemoteFileInfo(Location, Filename);
		}
		public FileInfo RemoteFileInfo(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SubFolder, string Filename)
		{
			return c_RemoteAccess.RemoteFileInfo(Location,  SubFolder, Filename);
		}
		public string[,] RemoteGetFiles(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SearchPattern, System.IO.SearchOption FileSearchOption)
		{
			return c_RemoteAccess.RemoteGetFiles(Location, SearchPattern, FileSearchOption);
		}


		#region Directory Functions
		public bool RemoteDirectoryExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location)
		{
			return c_RemoteAccess.RemoteDirectoryExist(Location);
		}
		public bool RemoteDirectoryExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SubDirectory)
		{
			return c_RemoteAccess.RemoteDirectoryExist(Location, SubDirectory);
		}
		public DirectoryInfo RemoteDirectoryInfo(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location)
		{
			return c_RemoteAccess.RemoteDirectoryInfo(Location);
		}
		public void RemoteCreateDirectory(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location)
		{
			c_RemoteAccess.RemoteCreateDirectory(Location);
		}
		public void RemoteCreateDirectory(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SubDirectory)
		{
			c_RemoteAccess.RemoteCreateDirectory(Location, SubDirectory);
		}
		#endregion
		#region Bitmap Functions
		/// <summary>
		/// Wraps the server's bytes in a MemoryStream that is deliberately left open: GDI+ needs
		/// the stream for the Bitmap's whole lifetime, so disposing it here would break later use
		/// of the image. A null array or non-image bytes throw.
		/// </summary>
		public Bitmap RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string Filename)
		{
			byte[] zArray = c_RemoteAccess.RemoteBitmap(Location, Filename);
			Bitmap zBitmap = new Bitmap(new MemoryStream(zArray));
			return zBitmap;
		}

		public Bitmap RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string Filename, string SubFolder, bool Rotate)
		{
			byte[] zArray = c_RemoteAccess.RemoteBitmap(Location, Filename, SubFolder, Rotate);
			Bitmap zBitmap = new Bitmap(new MemoryStream(zArray));
			return zBitmap;
		}
		/// <summary>
		/// Used by OrderImages; the same rule about keeping the stream open applies.
		/// </summary>
		public Bitmap RemoteBitmap(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, int ImageID, bool Rotate)
		{
			byte[] zArray = c_RemoteAccess.RemoteBitmap(Location, ImageID, Rotate);
			Bitmap zBitmap = new Bitmap(new MemoryStream(zArray));
			return zBitmap;
		}
		#endregion
		
		#region Copy functions
		/// <summary>
		/// Reads the whole local file into memory and sends it with the target name and the file's
		/// creation time in ticks. Convert.ToInt32 throws OverflowException for files longer than
		/// int.MaxValue bytes, about 2 GB.
		/// </summary>
		public void RemoteCopyTo(FileInfo FileToCopy, string CopyToName, DataBaseServerLibrary.RemoteDbAccess.FILELOCATION ToLocation)
		{
			FileStream fs = File.OpenRead(FileToCopy.FullName);
			BinaryReader zBReader = new BinaryReader(fs);
			int Size = System.Convert.ToInt32(fs.Length);
			MemoryStream zStream = new MemoryStream(zBReader.ReadBytes(Size));

			decimal ImgQuality = c_RemoteAccess.JpegQuality;
			DataTable ImageTable = c_RemoteAccess.Images;
			// Unlike most members, failures here are logged and then rethrown with throw;, which
			// keeps the original stack trace, so the caller must handle them.
			try
			{
				byte[] zArray = zStream.ToArray();
				c_RemoteAccess.RemoteCopyTo(zArray, CopyToName, FileToCopy.CreationTime.Ticks, ToLocation);
			} 
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("RemoteCopyTo()", Ex.Message, Ex);
				throw;
			}
			finally
			{
				// Runs whether or not the send succeeded, so the local file is released after both
				// success and a rethrown failure.
				fs.Close();
				fs.Dispose();
			}
		}

		/// <summary>
		/// Copies between two server locations: only the name and the two locations are sent, no
		/// file bytes.
		/// </summary>
		public void RemoteCopyTo(string Filename, DataBaseServerLibrary.RemoteDbAccess.FILELOCATION FromLocation, DataBaseServerLibrary.RemoteDbAccess.FILELOCATION ToLocation)
		{
			c_RemoteAccess.RemoteCopyTo(Filename, FromLocation, ToLocation);
		}
		/// <summary>
		/// Same steps as the first FileInfo overload, with SubCategoryFolder also passed to the
		/// server.
		/// </summary>
		public void RemoteCopyTo(FileInfo FileToCopy, string CopyToName, DataBaseServerLibrary.RemoteDbAccess.FILELOCATION ToLocation, string SubCategoryFolder)
		{
			FileStream fs = File.OpenRead(FileToCopy.FullName);
			BinaryReader zBReader = new BinaryReader(fs);
			int Size = System.Convert.ToInt32(fs.Length);
			MemoryStream zStream = new MemoryStream(zBReader.ReadBytes(Size));

			decimal ImgQuality = c_RemoteAccess.JpegQuality;
			DataTable ImageTable = c_RemoteAccess.Images;
			try
			{
				byte[] zArray = zStream.ToArray();
				c_RemoteAccess.RemoteCopyTo(zArray, CopyToName, FileToCopy.CreationTime.Ticks, ToLocation, SubCategoryFolder);
			} 
			catch (Exception Ex)
			{
				Debugging zDebugging = new Debugging();
				zDebugging.CatchException("RemoteCopyTo()", Ex.Message, Ex);
				throw;
			}
			finally
			{
				fs.Close();
				fs.Dispose();
			}
		}

		public void RemoteCopyTo(string CurrentLocation, string OriginalFilename, string SubFolder, string Filename, DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location)
		{
			c_RemoteAccess.RemoteCopyTo(CurrentLocation, OriginalFilename, SubFolder, Filename, Location);
		}
		#endregion
		#region Delete functions
		public void RemoteDelete(string SubFolder, string Filename, DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location)
		{
			c_RemoteAccess.RemoteDelete( SubFolder, Filename, Location);
		}
		#endregion
		#region Save functions

		/// <summary>
		/// The cast throws InvalidCastException when img is not a Bitmap. The bitmap is turned into
		/// bytes through the TypeDescriptor converter registered for Bitmap, and JpgQuality is
		/// passed along unchanged.
		/// </summary>
		public void RemoteSaveJpeg(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string Filename, Image img, int JpgQuality)
		{
			Bitmap zBitmap = (Bitmap)img;
			System.ComponentModel.TypeConverter converter;
			converter = System.ComponentModel.TypeDescriptor.GetConverter(zBitmap.GetType());

			Byte[] CopyArray = (Byte[]) converter.ConvertTo(zBitmap ,typeof(Byte[]));
			c_RemoteAccess.RemoteSaveJpeg(Location, Filename, CopyArray, JpgQuality); 
		}
		public void RemoteSaveJpeg(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string SubFolder, string Filename, Image img, int JpgQuality)
		{
			Bitmap zBitmap = (Bitmap)img;
			System.ComponentModel.TypeConverter converter;
			converter = System.ComponentModel.TypeDescriptor.GetConverter(zBitmap.GetType());

			Byte[] CopyArray = (Byte[]) converter.ConvertTo(zBitmap ,typeof(Byte[]));
			c_RemoteAccess.RemoteSaveJpeg(Location, SubFolder, Filename, CopyArray, JpgQuality); 
		}
		public void RemoteMakePreviewFile(string Filename, string SubFolder)
		{
			c_RemoteAccess.RemoteMakePreviewFile(Filename, SubFolder);
		}
		#endregion

		#region Thumbnail functions

		/// <summary>
		/// Same stream rule as RemoteBitmap: the MemoryStream has to outlive the returned Bitmap.
		/// </summary>
		public Bitmap RemoteGetThumbnail(string Filename, string ImageCategoryFolder)
		{
			byte[] zArray = c_RemoteAccess.RemoteGetThumbnail(Filename, ImageCategoryFolder);
			Bitmap zBitmap = new Bitmap(new MemoryStream(zArray));
			return zBitmap;
		}

		#endregion
		#endregion

		#region Receipt templates
		/// <summary>
		/// Downloads the named template before doing any local work, so nothing on disk is touched
		/// if that call throws. The file then goes to a Temp folder under the user's Personal
		/// folder, which is created when missing.
		/// </summary>
		public void UpdateLocalReceiptTemplate(string TemplateFile)
		{
			byte[] zArray = c_RemoteAccess.RemoteGetReceiptTemplateFile(TemplateFile);

				string FolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\ZALVATIA\\Temp";
				if (!Directory.Exists(FolderPath))
				{
					Directory.CreateDirectory(FolderPath);
				}
				// Deleting first matters because File.OpenWrite does not truncate: writing a
				// shorter template over a longer one would leave the old file's tail bytes at the
				// end.
				if (File.Exists(FolderPath + "\\" + TemplateFile))
				{
					File.Delete(FolderPath + "\\" + TemplateFile);
				}
				FileStream fs = File.OpenWrite(FolderPath + "\\" + TemplateFile);
				// Write errors are logged with the folder and file name and not rethrown, so the
				// method returns normally even when the local copy is incomplete.
				try
				{
					fs.Write(zArray, 0, zArray.Length);
				}
				catch (Exception Ex)
				{
					Debugging zDebugging = new Debugging();
					zDebugging.CatchException("UpdateLocalReceiptTemplate()", Ex.Message, Ex, "Client side, FileStream writer "+FolderPath+" "+ TemplateFile, false);
				}
				finally
				{
					fs.Close();
					fs.Dispose();
				}

		}
		#endregion
		#region Explorer
		public void RemoteOpenExplorer(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location)
		{
			this.c_RemoteAccess.RemoteOpenExplorer(Location);
		}
		#endregion
		public ImageControls.ExifReader.Orientation RemoteExifOrientation(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string FileName)
		{
			return this.c_RemoteAccess.RemoteExifOrientation(Location,FileName);
		}
		#region Write to file
		public void WriteToFile(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION Location, string FileName, string Text)
		{
			this.c_RemoteAccess.WriteToFile(Location, FileName, Text);
		}
		#endregion
		#region Save/load Shopping Cart

		/// <summary>
		/// This uniqueness check and CheckIfCartExists are separate remote calls from
		/// SaveShoppingCart, and nothing here holds a lock between them.
		/// </summary>
		public bool CheckIfCartNameUnique(string ShoppingCartName)
		{
			return c_RemoteAccess.CheckIfCartNameUnique(ShoppingCartName);
		}
		/// <summary>
		/// Sends the whole cart table with the customer fields. ClientID is not included, so saved
		/// carts are identified by ShoppingCartName alone.
		/// </summary>
		public void SaveShoppingCart(DataTable ShoppingCart, string ShoppingCartName, string FirstName, string LastName, string StreetAddress, string Zip, string City, string State, string Email, string Phone, string Mobile, bool EmailList)
		{
			c_RemoteAccess.SaveShoppingCart(ShoppingCart, ShoppingCartName, FirstName, LastName, StreetAddress, Zip, City, State, Email, Phone, Mobile, EmailList);
		}
		public bool CheckIfCartExists(string ShoppingCartName)
		{
			return c_RemoteAccess.CheckIfCartExists(ShoppingCartName);
		}
		public DataTable LoadShoppingCart(string ShoppingCartName)
		{
			return c_RemoteAccess.LoadShoppingCart(ShoppingCartName);
		}
		/// <summary>
		/// Returns the customer fields as a string array whose element order is set by the server.
		/// </summary>
		public string[] LoadShoppingCartCustomerInfo(string ShoppingCartName)
		{
			return c_RemoteAccess.LoadShoppingCartCustomerInfo(ShoppingCartName);
		}
		#endregion
		#region Printers : Get list and set
		public string[] ReceiptTemplateList()
		{
			return this.c_RemoteAccess.ReceiptTemplateList();
		}
		public string[] InstalledServerPrinters()
		{
			return this.c_RemoteAccess.InstalledServerPrinters();
		}
		public void SetServerDefaultPrinter(string Printer)
		{
			this.c_RemoteAccess.SetServerDefaultPrinter( Printer);	
		}
 		#endregion
		#region Extra
		/// <summary>
		/// Any exception, an unreachable server included, yields false, so this works as a
		/// reachability check; the bare catch also turns non-network errors into false.
		/// </summary>
		public bool IsServerRunning
		{
			get
			{
				try 
				{
					return c_RemoteAccess.IsServerRunning;
				}
				catch
				{
					return false;
				}	
			}
		}
		/// <summary>
		/// Both get and set go straight to the server with no try/catch; the value is not held in
		/// this object.
		/// </summary>
		public bool ProjectIsOpen
		{
			get
			{
				return c_RemoteAccess.ProjectIsOpen;
			}
			set
			{
				c_RemoteAccess.ProjectIsOpen = value;
			}
		}
		/// <summary>
		/// IP and Port return the values given to the constructor, not anything read back from the
		/// proxy.
		/// </summary>
		public string IP
		{
			get
			{
				return str_IP;
			}
		}
		public int Port
		{
			get
			{
				return i_Port;
			}
		}
		#endregion
	}
}
