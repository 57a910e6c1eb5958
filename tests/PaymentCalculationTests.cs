/*
 * Checks PaymentCalculation against sales settings written to a test server: US-style tax added on
 * top with banker's rounding, and included tax taken out of prices. SetTaxes rewrites the settings
 * between cases. The same calculator then uses the new rates.
 */
using System;
using System.Data;
using NUnit.Framework;
using PaymentCalculations;

namespace Tests
{
    [TestFixture]
    public class PaymentCalculationTests
    {
        static void SetTaxes(DataBaseClient.DataBaseClient db, bool UsStyle, string ProductRate, string ShippingRate, string ShippingCost)
        {
            // Only the US-style flag among the twelve bools, and the first three values (product
            // rate, shipping rate, shipping cost), vary between cases.
            db.UpdateSalesSettings(new string[13], new bool[] { false, false, false, false, false, false, false, false, false, UsStyle, false, false },
                new string[] { ProductRate, ShippingRate, ShippingCost, "0", "$", "1", "False", "", "0.01", "DefaultReceipt.rpt", "DefaultReceipt.rpt" });
        }

        [Test]
        public void TaxOnTopOrIncludedAndRounding()
        {
            using (TestServer ts = TestServer.Start())
            {
                SetTaxes(ts.Client, true, "1.25", "12.5", "0");
                PaymentCalculation pc = new PaymentCalculation(ts.Client);
                // US style: tax added on top, rounded half to even (0.125 -> 0.12)
                pc.SetOrderCosts(1, true, 10m, 0m, 0m, 10m);
                // 1.25% of 10 is 0.125, rounded half to even to 0.12; 12.5% of 10 gives 1.25
                // shipping tax. Total 21.37 = 20 + 0.12 + 1.25.
                Assert.AreEqual(0.12m, pc.ProductTax);
                Assert.AreEqual(1.25m, pc.ShippingTax);
                Assert.AreEqual(21.37m, pc.Total);

                // Included: the tax is taken out of the prices and the total is not raised
                SetTaxes(ts.Client, false, "25", "12.5", "0");
                pc.SetOrderCosts(false, 200m, 10m, 15m, 20m);
                Assert.AreEqual(165m, pc.ProductTotal);
                // Included tax at 25%: 165 − 165 / 1.25 = 165 − 132 = 33.
                Assert.AreEqual(33m, pc.ProductTax);
                Assert.AreEqual(2.22m, pc.ShippingTax);    // 20 - 20/1.125 = 2.222
                // Total 185 = product total 165 + shipping 20; the included taxes are not added
                // again.
                Assert.AreEqual(185m, pc.Total);
            }
        }
    }
}
