/*
 * Works out one customer's order costs: product sum, percentage discount, flat other deduction,
 * shipping, both taxes, total and remaining balance. The customer-ID overload of SetOrderCosts
 * loads these from the database client's Orders, Payments and SalesSettings tables, while the
 * other overloads take them as arguments. The properties recompute the derived amounts from the
 * stored fields on every read. The first SalesSettings row decides, in the constructor, whether
 * tax is added on top or taken out of tax-inclusive prices, and the tax rates are read from that
 * row on every access. Until a SetOrderCosts overload runs, the fields are zero and the customer
 * ID is 0.
 */
#region Using Directives
using System;

using System.Data;


using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DataBaseClient;
using MultiProduct;
using ValidationControls;


#endregion

namespace PaymentCalculations
{
    public class PaymentCalculation
    {
        #region member fields
        private DataBaseClient.DataBaseClient c_DbClient;

        private MultiProductHelper c_MultiProductHelper = new MultiProductHelper();
        private ValidationMethods c_ValidationMethods = new ValidationMethods();

        private decimal d_Sum;
        /// <summary>
        /// Percentage, so 10 means 10 percent off ProductSum.
        /// </summary>
        private decimal d_Discount;
        /// <summary>
        /// Flat amount subtracted after the percentage discount.
        /// </summary>
        private decimal d_Other;
        private decimal d_Shipping;

        /// <summary>
        /// True adds tax on top of net prices; false treats prices as already including tax.
        /// </summary>
        private bool b_UsStyleTax;

        /// <summary>
        /// Used by PreviousPaid; the overload without a customer ID leaves it unchanged.
        /// </summary>
        private int i_CustomerID;
        #endregion

        #region constructor
        public PaymentCalculation(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;

            // Needs at least one SalesSettings row, and a DBNull value cannot be unboxed to bool.
            b_UsStyleTax = (bool)c_DbClient.SalesSettings.Rows[0]["UsStyleTax"];

        }
        #endregion

        #region public methods
        public void SetOrderCosts(int CustomerID)
        {
            bool rowFound;
            DataRow[] adr_All;
            // The new row only gives dr a value; it is replaced whenever a payment row exists and
            // is never read otherwise.
            DataRow dr = c_DbClient.Payments.NewRow();

            i_CustomerID = CustomerID;

            // Calculate sum for products first
            adr_All = c_DbClient.Orders.Select("CustomerID = " + i_CustomerID);

            ProductSum = this.CalculateProductSum(adr_All, CustomerID);


            // Get values from payment table
            DataRow[] adr_Payments = c_DbClient.Payments.Select("CustomerID = " + i_CustomerID );

            if (adr_Payments.Length > 0)
            {
                dr = adr_Payments[0];
                rowFound = true;
            }
            else
            {
                rowFound = false;
            }

            // A missing payment row or a non-numeric Discount value falls back to no discount.
            if (rowFound && c_ValidationMethods.isNumeric(dr["Discount"].ToString(),System.Globalization.NumberStyles.Number))
            {
                d_Discount = Convert.ToDecimal(dr["Discount"]);
            }
            else
            {
                d_Discount = 0;
            }

            if (rowFound && c_ValidationMethods.isNumeric(dr["OtherCost"].ToString(), System.Globalization.NumberStyles.Number))
            {
                d_Other = Convert.ToDecimal(dr["OtherCost"]);
            }
            else
            {
                d_Other = 0;
            }



            // A found payment row's ShippingCost is used as stored, even when it is zero; the
            // settings default applies only when the customer has no payment row.
            if (rowFound)
            {
                d_Shipping = Convert.ToDecimal(dr["ShippingCost"]);
            }
            else
            {
                // No row in payments - use default shipping cost
                d_Shipping = Convert.ToDecimal(c_DbClient.SalesSettings.Rows[0]["ShippingCost"]);
            }
        }

        #region CalculateProductSum

        private decimal CalculateProductSum(DataRow[] adr_AllProducts, int CustomerID)
        {
            decimal productSumInner = 0;
            int[] distinctOrderedProducts =  c_MultiProductHelper.GetDistinctProductIDs(c_DbClient.Orders,CustomerID);

            for (int i = 0; i < distinctOrderedProducts.Length; i++)
            {
                // One price is added per distinct product, taken from the first order row of that
                // product, so a multi-photo product is charged once.
                DataRow dr_Product = Array.Find(adr_AllProducts, r => (int)r["MultiProductID"] == distinctOrderedProducts[i]);
                // The option ID of the first matching order row decides the price looked up
                // through the database client.
                int productIndex = (int)dr_Product["ProductOptionID"];
               
                    productSumInner += Convert.ToDecimal(c_DbClient.GetProductOptionPrice(productIndex));

            }


            return productSumInner;
        }
        #endregion

        /// <summary>
        /// Sets every input directly, with no order lookup, but the tax rates and PreviousPaid are
        /// still read through the database client.
        /// </summary>
        public void SetOrderCosts(int CustomerID, bool UsStyleTax, decimal ProductSum, decimal DiscountPercentage, decimal OtherDiscount, decimal ShipCost)
        {
            i_CustomerID = CustomerID;
            b_UsStyleTax = UsStyleTax;
            d_Sum = ProductSum;
            d_Discount = DiscountPercentage;
            d_Other = OtherDiscount;
            d_Shipping = ShipCost;

        }

        public void SetOrderCosts(bool UsStyleTax, decimal ProductSum, decimal DiscountPercentage, decimal OtherDiscount, decimal ShipCost)
        {
            b_UsStyleTax = UsStyleTax;
            d_Sum = ProductSum;
            d_Discount = DiscountPercentage;
            d_Other = OtherDiscount;
            d_Shipping = ShipCost;

        }
   
        #endregion

        #region properties
        public decimal ProductSum
        {
            get
            {
                return d_Sum;
            }
            set
            {
                d_Sum = value;
            }
        }
        public decimal Discount
        {
            get
            {
                return d_Discount;
            }
            set
            {
                d_Discount = value;
            }

        }
        public decimal Other
        {
            get
            {
                return d_Other;
            }
            set
            {
                d_Other = value;
            }

        }
        public decimal ProductTotal {
            get {
                // Example: sum 200, discount 10, other 5 gives 200 * 0.9 - 5 = 175.
                return this.ProductSum* (1-(this.Discount/100)) - this.Other;
            }
        }
        public decimal ProductTax
        {
            get
            {
                // Added on top: 175 at 8 percent gives 14.00. Otherwise tax is extracted from the
                // inclusive price: 175 at 25 percent gives 175 - 175 / 1.25 = 35.
                if (b_UsStyleTax)
                    return (decimal)System.Math.Round((double)(this.ProductTotal * this.ProductTaxRate / 100), 2);
                else
                    return System.Math.Round(this.ProductTotal - this.ProductTotal / ( 1+(this.ProductTaxRate/100)), 2);
            }
        }
        public decimal ProductTaxRate
        {
            get
            {
                // A non-numeric rate yields 0, so no product tax is charged.
                if ( c_ValidationMethods.isNumeric(c_DbClient.SalesSettings.Rows[0]["ProductTaxRate"].ToString(), System.Globalization.NumberStyles.Number ))
                    return Convert.ToDecimal(c_DbClient.SalesSettings.Rows[0]["ProductTaxRate"]);
                else
                    return 0;
            }
        }
        public decimal Shipping
        {
            get
            {
               return d_Shipping;
            }
        }
        public decimal ShippingTax
        {
            get
            {
                // Same two formulas as ProductTax, applied to the shipping cost with its own rate.
                if (b_UsStyleTax)
                    return (decimal)System.Math.Round((double)(this.Shipping * this.ShippingTaxRate / 100), 2);
                else
                    return System.Math.Round(this.Shipping - this.Shipping / (1 + (this.ShippingTaxRate / 100)), 2);
            }
        }
        public decimal ShippingTaxRate
        {
            get
            {
                if (c_ValidationMethods.isNumeric(c_DbClient.SalesSettings.Rows[0]["ShippingTaxRate"].ToString(), System.Globalization.NumberStyles.Number))
                    return Convert.ToDecimal(c_DbClient.SalesSettings.Rows[0]["ShippingTaxRate"]);
                else
                    return 0;
            }
        }
        public decimal Total
        {
            get
            {
              // With tax on top, both taxes are added: 175 + 14 + 10 + 0.80 = 199.80 for shipping
              // 10 at 8 percent. Otherwise the taxes already sit inside ProductTotal and Shipping.
              if(b_UsStyleTax)
                    return this.ProductTotal + System.Math.Round(this.ProductTax,2) + this.Shipping + System.Math.Round(this.ShippingTax,2);
              else
                  return this.ProductTotal + this.Shipping;
            }
        }
        public decimal PreviousPaid
        {
            get
            {
                // Fetched again on each read for the customer ID set by the last SetOrderCosts
                // call that took one.
                return c_DbClient.GetFullPayment(i_CustomerID);
            }
        }
        public decimal Balance
        {
            get
            {
                // Goes negative when more has been paid than the total.
                return this.Total - this.PreviousPaid;
            }
        }           
        #endregion


    }
}
