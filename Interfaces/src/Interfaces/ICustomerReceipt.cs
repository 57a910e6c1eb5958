/*
 * Contract for a customer receipt plugin. All receipt figures, copies and note are set-only, so
 * data flows only into the implementation, which also receives a database client. It exposes
 * configure, show and print operations keyed by a customer ID.
 */
using System.Data.SqlClient;
using DataBaseClient;

namespace Interfaces
{
    public interface ICustomerReceipt: IPlugin
    {
        int ClientReceiptInvoiceNo { set; }
        bool ClientReceiptUsTypeTax { set; }
        decimal ClientReceiptDiscount { set; }
        decimal ClientReceiptOther { set; }
        decimal ClientReceiptProductTotal { set; }
        decimal ClientReceiptProductTax { set; }
        decimal ClientReceiptShipping { set; }
        decimal ClientReceiptShippingTax { set; }
        decimal ClientReceiptTotal { set; }
        decimal ClientReceiptPaid { set; }
        decimal ClientReceiptBalance { set; }
        string ClientReceiptCurrencyDenom { set; }
        int ClientReceiptCopies { set; }
        string ClientReceiptSalesNote { set; }

        DataBaseClient.DataBaseClient Server_ClientPrintPlugin { set; }

        void ClientReceiptConfigure();
        /// <summary>
        /// Show and print both take the same customer ID and return nothing, so any failure cannot
        /// come back as a result.
        /// </summary>
        void ClientReceiptShowReceipt(int CustomerID);

        void ClientReceiptPrintReceipt(int CustomerID);
        
    }
}
