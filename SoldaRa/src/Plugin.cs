using System;
using System.Reflection;
using System.Drawing;
using System.IO;
using Interfaces;
using DebugAndLog;
using DataBaseClient;

namespace SoldaRa
{
	// Handles a plugin class, the plugin type comes
	// from its attributes.

	public class Plugin:IPlugin
	{
		// Private calss of all interfaces for the IPlugin core
		private IPlugin internalPlugin;
		// IPlugin's standard internal interfaces
		private IExportData ExportPlugin;
		private IScreenSaver ScreenSaverPlugin;
		private IPaymentControl PaymentPlugin;
		private IImage ImagePlugin;
		private ICustomerReceipt CustomerReceiptPlugin;

		// The path of the plugin file being loaded
		private string myPluginPath;

		/// <summary>
		/// returns the path of the dll
		/// </summary>
		public string Path
		{
			get { return myPluginPath; }
		}

		/// <summary>
		/// extracts the filename of the dll
		/// </summary>
		public string Filename
		{
			// Throws if no file has been loaded yet, because the path is still null.
			get { return new FileInfo(myPluginPath).Name; }
		}

		/// <summary>
		/// Stores how the IPlugin type
		/// </summary>
		private PluginType myPluginType = PluginType.unknown;

		/// <summary>
		/// Create a plugin from a path. This will run through the functions above automatically
		/// </summary>
		/// <param name="Path"></param>
		public Plugin(string Path)
		{
			// The constructor discards the result of SetPlugin; callers check Type for unknown to
			// detect a failed load.
			SetPlugin(Path);
		}

		/// <summary>
		/// Loads a module (DLL) from disk
		/// </summary>
		/// <param name="Path"></param>
		public bool SetPlugin(string PluginFile)
		{
			// Check to make sure that the file exists before processing:
			if(File.Exists(PluginFile)==false)
			{
				// A missing file returns false with the previous plugin state left untouched.
				return false;
			}
			// Use reflection to access the ZALVATIAPluginAttribute attributes defined in the plugin class
			Assembly LoadedAssembly = null;
			try
			{
				LoadedAssembly = Assembly.LoadFile(PluginFile);
			}
			catch(BadImageFormatException)
			{
				// Not a managed assembly, so it cannot be a plugin
				return false;
			}

			PluginType type = PluginType.unknown;
			Type pluginType = null;
			if(LoadedAssembly != null)
			{
				try
				{
					// The path is stored before loading succeeds, so Path and ToString report this
					// file even when the load is rejected.
					myPluginPath = PluginFile;

					// go through all the attributes in the DLL, saving the type to a var
					foreach(Type t in LoadedAssembly.GetTypes())
					{
						if(!t.IsAbstract)
						{
							object[] attributes = t.GetCustomAttributes(typeof(ZALVATIAPluginAttribute), true);
							if(attributes.Length > 0 )
							{
								foreach(ZALVATIAPluginAttribute attribute in attributes)
								{
									// If a type carries several ZALVATIAPluginAttribute entries, the
									// last one read sets the kind.
									type = attribute.Type;
								}
								// When several types in the assembly are marked, the last one
								// found is the one instantiated, paired with the kind from the
								// last attribute seen.
								pluginType = t;
							}
						}
					}
					// An assembly with no marked concrete type stays unknown and is rejected
					// before anything is created.
					if(type == PluginType.unknown)
					{
						// ignore it since it isn't registered as a valid module
						// e.g. not an IPlugin plugin
						return false;
					}

					// Instantiate the plugin as an IPlugin object:
					// AS = safe cast: returns null if the object isn't valid
					internalPlugin = Activator.CreateInstance(pluginType) as IPlugin;
					//Exporting plugin
					ExportPlugin = Activator.CreateInstance(pluginType) as IExportData;
					ScreenSaverPlugin = Activator.CreateInstance(pluginType) as IScreenSaver;
					PaymentPlugin = Activator.CreateInstance(pluginType) as IPaymentControl;
					ImagePlugin = Activator.CreateInstance(pluginType) as IImage;
					CustomerReceiptPlugin = Activator.CreateInstance(pluginType) as ICustomerReceipt;
					// The kind is recorded only after every instance is created, so a constructor
					// that throws leaves the previous kind in place.
					myPluginType = type;
					return true;
				}
				catch(System.Exception Ex)
				{
					Debugging MyDebugging = new Debugging();
					// GetTypes or a constructor can throw when the module was built against older
					// interfaces, hence the hint in the message.
					MyDebugging.CatchException("SetPlugin", Ex.Message, Ex,PluginFile+"\r\n\r\nPlugin could be out of date",true);
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// converts from PluginType to Type
		/// </summary>
		/// <param name="T"></param>
		/// <returns></returns>
		public static Type GetTypeFromEnum(PluginType T)
		{
			switch(T)
			{
				case PluginType.ImageInterface:
					return typeof(IImage);
				case PluginType.ExportData:
					return typeof(IExportData);
				case PluginType.ScreenSaver:
					return typeof(IScreenSaver);
				case PluginType.PaymentControl:
					return typeof(IPaymentControl);
				case PluginType.CustomerReceipt:
					return typeof(ICustomerReceipt);
				// Any kind not listed, including unknown, maps to the base IPlugin interface.
				default:
					return typeof(IPlugin);
			}
		}

		public static string GetTypenameFromEnum(PluginType T)
		{
			switch(T)
			{
				case PluginType.ImageInterface:
					return "ImageInterface";
				case PluginType.ExportData:
					return "ExportData";
				case PluginType.ScreenSaver:
					return "ScreenSaver";
				case PluginType.PaymentControl:
					return "PaymentControl";
				case PluginType.CustomerReceipt:
					return "CustomerReceipt";
				default:
					return "Unknown";
			}
		}

		public static char GetTypecharFromEnum(PluginType T)
		{
			switch(T)
			{
				case PluginType.ImageInterface:
					return 'I';
				case PluginType.ExportData:
					return 'E';
				case PluginType.ScreenSaver:
					return 'S';
				case PluginType.PaymentControl:
					return 'P';
				case PluginType.CustomerReceipt:
					return 'C';
				default:
					// The character is the prefix shown by ToString, for example "P:
					// C:\\modules\\pay.dll" for a payment module.
					return '?';
			}
		}

		#region IPlugin members

		/// <summary>
		/// Gives the plugin type (which interface it specializes) in the form of the PluginType enum
		/// </summary>
		public PluginType Type
		{
			get
			{
				// If an invalid module has been loaded, it's 'unknown'
				if(internalPlugin == null)
				{
					return PluginType.unknown;
				}
				return myPluginType;
			}
		}

		/// <summary>
		/// Name of the plugin for mousover, problem checking, etc.
		/// </summary>
		public string Name
		{
			get
			{
				if(internalPlugin == null)
				{
					return "Not a recognized plugin";
				}
				return internalPlugin.Name;
			}
		}

		/// <summary>
		/// Longer description of the plugin
		/// </summary>
		public string Description
		{
			get
			{
				if(internalPlugin == null)
				{
					return "No description available";
				}
				return internalPlugin.Description;
			}
		}

		/// <summary>
		/// Plugin version
		/// </summary>
		public string Version
		{
			get
			{
				if(internalPlugin == null)
				{
					return "";
				}
				return internalPlugin.Version;
			}
		}
		/// <summary>
		/// Plugin Author
		/// </summary>
		public string Author
		{
			get
			{
				if(internalPlugin == null)
				{
					return "";
				}
				return internalPlugin.Author;
			}
		}
		/// <summary>
		/// Icon (if any) for the plugin (usually a logo image)
		/// </summary>
		public Bitmap Icon
		{
			get
			{
				if(internalPlugin == null)
				{
					// A blank 48 by 48 bitmap stands in, so callers always get an image to draw.
					return new Bitmap(48,48);
				}
				return internalPlugin.Icon;
			}
		}
		#endregion

		#region IExportData members
		/// <summary>
		/// Passes a database object to export plugin
		/// </summary>
		public DataBaseClient.DataBaseClient Server_ExportPlugin 
		{
			// Only valid for modules implementing IExportData; there is no null check, unlike
			// RunExport.
			set { ExportPlugin.Server_ExportPlugin = value; }
		}

		public void RunExport()
		{
			if(ExportPlugin == null)
				return;
			ExportPlugin.RunExport();
		}
		#endregion

		#region IScreenSaver members
		/// <summary>
		/// Passes a database object to Screen saver
		/// </summary>
		public DataBaseClient.DataBaseClient Server_ScreenSaverPlugin 
		{
			// These members of the screen saver region other than the two methods require a type
			// implementing IScreenSaver.
			set { ScreenSaverPlugin.Server_ScreenSaverPlugin = value; }
		}
		public int IdleTime
		{
			// Reads without a null check, so this requires a screen saver module.
			get { return ScreenSaverPlugin.IdleTime; }
		}
		public void ConfigureScreenSaver()
		{
			if(ScreenSaverPlugin == null)
				return;
			ScreenSaverPlugin.ConfigureScreenSaver();
		}
		public void RunScreenSaver()
		{
			if(ScreenSaverPlugin == null)
				return;
			ScreenSaverPlugin.RunScreenSaver();
		}
		#endregion

		#region IPaymentControl members
		public string TypeOfPayment
		{
			get
			{
				// The getters with a null check return empty or false defaults for non-payment
				// modules; the setters and the decimal members require a payment module.
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.TypeOfPayment;
			}
		}
		public string CustomerFName
		{
			// Customer details go to the payment module; billing details are read back separately
			// below, so the two sets can differ.
			set { PaymentPlugin.CustomerFName = value; }
		}
		public string CustomerSName
		{
			set { PaymentPlugin.CustomerSName = value; }
		}
		public string CustomerAddress
		{
			set { PaymentPlugin.CustomerAddress = value; }
		}
		public string CustomerCity
		{
			set { PaymentPlugin.CustomerCity = value; }
		}
		public string CustomerPostCode
		{
			set { PaymentPlugin.CustomerPostCode = value; }
		}
		public string CustomerRegion
		{
			set { PaymentPlugin.CustomerRegion = value; }
		}
		public string CustomerEmail
		{
			set { PaymentPlugin.CustomerEmail = value; }
		}
		public string CustomerPhone
		{
			set { PaymentPlugin.CustomerPhone = value; }
		}
		public string CustomerMobilePhone
		{
			set { PaymentPlugin.CustomerMobilePhone = value; }
		}
		public bool CustomerEmailList
		{
			// Maps to the module's EmailList member.
			set { PaymentPlugin.EmailList = value; }
		}
		public string BillingCustomerFName
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerFName;
			}
		}
		public string BillingCustomerSName
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerSName;
			}
		}
		public string BillingCustomerAddress
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerAddress;
			}
		}
		public string BillingCustomerCity
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerCity;
			}
		}
		public string BillingCustomerPostCode
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerPostCode;
			}
		}
		public string BillingCustomerRegion
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerRegion;
			}
		}
		public string BillingCustomerEmail
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerEmail;
			}
		}
		public string BillingCustomerPhone
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.BillingCustomerPhone;
			}
		}
		public string CollectionQuestion
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.CollectionQuestion;
			}
			set
			{
				PaymentPlugin.CollectionQuestion = value;
			}
		}
		public string CollectionAnswer
		{
			get
			{
				if(PaymentPlugin==null)
					return "";
				return PaymentPlugin.CollectionAnswer;
			}
			set
			{
				PaymentPlugin.CollectionAnswer = value;
			}
		}
		public decimal ProductTotal
		{
			// The amounts are passed straight through with no rounding or validation here.
			get { return PaymentPlugin.ProductTotal; }
			set { PaymentPlugin.ProductTotal = value; }
		}
		public decimal ProductTax
		{
			get { return PaymentPlugin.ProductTax; }
			set { PaymentPlugin.ProductTax = value; }
		}
		public decimal ShippingTotal
		{
			get { return PaymentPlugin.ShippingTotal; }
			set { PaymentPlugin.ShippingTotal = value; }
		}
		public decimal ShippingTax
		{
			get { return PaymentPlugin.ShippingTax; }
			set { PaymentPlugin.ShippingTax = value; }
		}
		public decimal DiscountPercentage
		{
			get { return PaymentPlugin.DiscountPercentage; }
			set { PaymentPlugin.DiscountPercentage = value; }
		}
		public decimal DiscountFixed
		{
			get { return PaymentPlugin.DiscountFixed; }
			set { PaymentPlugin.DiscountFixed = value; }
		}
		public decimal PurchaseTotal
		{
			get { return PaymentPlugin.PurchaseTotal; }
			set { PaymentPlugin.PurchaseTotal = value; }
		}
		public decimal Paid
		{
			get { return PaymentPlugin.Paid; }
		}
		public bool UsStyleTax_Payment
		{
			get { return PaymentPlugin.UsStyleTax_Payment; }
			set { PaymentPlugin.UsStyleTax_Payment = value; }
		}
		public string PurchasedProduct
		{
			set { PaymentPlugin.PurchasedProduct = value; }
		}
		public string SellerID
		{
			get { return PaymentPlugin.SellerID; }
			set { PaymentPlugin.SellerID = value; }
		}
		public bool AutoMarkAsCompleted
		{
			get
			{
				if(PaymentPlugin==null)
					return false;
				// Maps to the module's AutoMarkAsPaid member.
				return PaymentPlugin.AutoMarkAsPaid;
			}
		}
		public bool PurchaseCompleted
		{
			get
			{
				if(PaymentPlugin==null)
					return false;
				return PaymentPlugin.PurchaseCompleted;
			}
		}
		public bool VirtualKeyboard
		{
			get
			{
				if(PaymentPlugin==null)
					return false;
				return PaymentPlugin.VirtualKeyboard;
			}
			set
			{
				PaymentPlugin.VirtualKeyboard = value;
			}
		}
		public PAYMENTMETHOD PaymentMethod
		{
			get
			{
				// Without a payment module the method defaults to paying in house.
				if(PaymentPlugin==null)
					return PAYMENTMETHOD.PAYINHOUSE;
				return PaymentPlugin.PaymentMethod;
			}
		}
		public int CcPurchaseID
		{
			get { return PaymentPlugin.CcPurchaseID; }
		}
		public DataBaseClient.DataBaseClient Server_PaymentPlugin
		{
			set { PaymentPlugin.Server_PaymentPlugin = value; }
		}
		public bool SetupPaymentControl()
		{
			// Requires a payment module; the result comes from the module unchanged.
			return PaymentPlugin.SetupPaymentControl();
		}
		public bool ProcessPayment()
		{
			return PaymentPlugin.ProcessPayment();
		}

		#endregion

		#region IImage members
		public Bitmap BmpImage
		{
			// The image members require a type implementing IImage.
			set { ImagePlugin.BmpImage = value; }
		}
		public DataBaseClient.DataBaseClient Server_ImagePlugin
		{
			set { ImagePlugin.Server_ImagePlugin = value; }
		}
		public void ShowMainForm()
		{
			ImagePlugin.ShowMainForm();
		}
		public void CloseMainForm()
		{
			ImagePlugin.CloseMainForm();
		}
		#endregion

		#region ICustomerReceipt
		/// <summary>
		/// Invoice Number
		/// </summary>
		public int ClientReceiptInvoiceNo
		{
			// The receipt members require a type implementing ICustomerReceipt; none of them check
			// for null.
			set { CustomerReceiptPlugin.ClientReceiptInvoiceNo = value; }
		}
		/// <summary>
		/// True for US Style Tax
		/// </summary>
		public bool ClientReceiptUsTypeTax
		{
			set { CustomerReceiptPlugin.ClientReceiptUsTypeTax = value; }
		}
		/// <summary>
		/// Store's Discount percentage
		/// </summary>
		public decimal ClientReceiptDiscount
		{
			set { CustomerReceiptPlugin.ClientReceiptDiscount = value; }
		}
		/// <summary>
		/// Item's value
		/// </summary>
		public decimal ClientReceiptOther
		{
			set { CustomerReceiptPlugin.ClientReceiptOther = value; }
		}
		/// <summary>
		/// Total amount of Products
		/// </summary>
		public decimal ClientReceiptProductTotal
		{
			set { CustomerReceiptPlugin.ClientReceiptProductTotal = value; }
		}
		/// <summary>
		/// Total Tax Amount
		/// </summary>
		public decimal ClientReceiptProductTax
		{
			set { CustomerReceiptPlugin.ClientReceiptProductTax = value; }
		}
		/// <summary>
		/// Shipping Amount
		/// </summary>
		public decimal ClientReceiptShipping
		{
			set { CustomerReceiptPlugin.ClientReceiptShipping = value; }
		}
		/// <summary>
		/// Shipping Tax Amount
		/// </summary>
		public decimal ClientReceiptShippingTax
		{
			set { CustomerReceiptPlugin.ClientReceiptShippingTax = value; }
		}
		/// <summary>
		/// Total Amount of Purchase+Tax+Shipping-Discount
		/// </summary>
		public decimal ClientReceiptTotal
		{
			set { CustomerReceiptPlugin.ClientReceiptTotal = value; }
		}
		/// <summary>
		/// Money Paid
		/// </summary>
		public decimal ClientReceiptPaid
		{
			set { CustomerReceiptPlugin.ClientReceiptPaid = value; }
		}
		/// <summary>
		/// Balance
		/// </summary>
		public decimal ClientReceiptBalance
		{
			set { CustomerReceiptPlugin.ClientReceiptBalance = value; }
		}
		/// <summary>
		/// Passes a Currency Denomination to plugin
		/// </summary>
		public string ClientReceiptCurrencyDenom
		{
			set { CustomerReceiptPlugin.ClientReceiptCurrencyDenom = value; }
		}
		/// <summary>
		/// Passes a database object to Print plugin
		/// </summary>
		public DataBaseClient.DataBaseClient Server_ClientPrintPlugin
		{
			set { CustomerReceiptPlugin.Server_ClientPrintPlugin = value; }
		}
		/// <summary>
		/// Shows receipt in a preview window
		/// </summary>
		public void ClientReceiptShowReceipt(int CustomerID)
		{
			CustomerReceiptPlugin.ClientReceiptShowReceipt(CustomerID);
		}
		/// <summary>
		/// Prints the customer receipt
		/// </summary>
		public void ClientReceiptPrintReceipt(int CustomerID)
		{
			CustomerReceiptPlugin.ClientReceiptPrintReceipt(CustomerID);
		}
		/// <summary>
		/// Shows Customer Reciept Print settings
		/// </summary>
		public void ClientReceiptConfigure()
		{
			CustomerReceiptPlugin.ClientReceiptConfigure();
		}
		#endregion

		public IPlugin PluginInterface
		{
			// Null when the loaded type does not implement IPlugin.
			get {return internalPlugin;}
		}
		
		/// <summary>
		/// Show the plugin path as a string (for messages)
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Uses the kind stored at load, not the Type property, so it shows the recorded kind
			// even when IPlugin is absent.
			return string.Format("{0}: {1}",GetTypecharFromEnum(myPluginType), myPluginPath);
		}
	}
}
