/*
 * Defines the payment plugin contract and the payment methods it can report. Customer details go
 * in through set-only properties. Billing details, payment method, completion and auto-paid flags
 * and the card purchase ID come out through get-only ones. Amounts, seller ID and collection
 * question and answer can be both read and written. SetupPaymentControl and ProcessPayment are the
 * two operations, and the plugin also receives a database client.
 */
using DataBaseClient;

namespace Interfaces
{
    public enum PAYMENTMETHOD
    {
        UNDEFINED = 0,
        CASH,
        COD,
        INVOICE,
        CREDITCARD,
        /// <summary>
        /// The explicit 5 matches the value PAYINHOUSE would get anyway: UNDEFINED is 0 and CASH
        /// through CREDITCARD take 1 to 4.
        /// </summary>
        PAYINHOUSE = 5
    }
    public interface IPaymentControl: IPlugin
    {
        string TypeOfPayment { get; }
        
        string CustomerFName { set; }
        string CustomerSName { set;}
        string CustomerAddress { set; }
        string CustomerCity { set; }
        string CustomerPostCode { set; }
        string CustomerRegion { set; }
        string CustomerEmail { set;}
        string CustomerPhone { set;}
        string CustomerMobilePhone { set; }
        bool EmailList { set; }
        
        string BillingCustomerFName { get; }
        string BillingCustomerSName { get; }
        string BillingCustomerAddress { get; }
        string BillingCustomerCity { get; }
        string BillingCustomerPostCode { get; }
        string BillingCustomerRegion { get; }
        string BillingCustomerEmail { get; }
        string BillingCustomerPhone { get; }

        string CollectionQuestion { get; set; }
        string CollectionAnswer { get; set; }

        decimal ProductTotal { get; set; }
        decimal ProductTax { get; set; }
        decimal ShippingTotal { get; set; }
        decimal ShippingTax { get; set; }
        /// <summary>
        /// A discount can be held both as a percentage and as a fixed amount; this contract does
        /// not say how the two combine.
        /// </summary>
        decimal DiscountPercentage { get; set; }
        decimal DiscountFixed { get; set; }
        decimal PurchaseTotal { get; set; }
        decimal Paid { get; set; }

        string PurchasedProduct { set;}
        string SellerID { get; set; }

        /// <summary>
        /// For backwards compatablity
        /// </summary>
        bool UsStyleTax_Payment { get; set; }

        bool AutoMarkAsPaid { get; }
        bool PurchaseCompleted { get; }
        bool VirtualKeyboard { get; set; }
        PAYMENTMETHOD PaymentMethod { get; }

        int CcPurchaseID { get; }
        
        DataBaseClient.DataBaseClient Server_PaymentPlugin { set; }

        /// <returns>false - do not show customer's data, just show the purchase windows</returns>
        bool SetupPaymentControl();

        bool ProcessPayment();
    }
}
