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
            db.UpdateSalesSettings(new string[13], new bool[] { false, false, false, false, false, false, false, false, false, UsStyle, false, false },
                new string[] { ProductRate, ShippingRate, ShippingCost, "0", "$", "1", "False", "", "0.01", "DefaultReceipt.rpt", "DefaultReceipt.rpt" });
        }

        static int AddProduct(DataBaseClient.DataBaseClient db, string Size, decimal Price, int MaxPhotos)
        {
            DataRow r = db.ProductOption.NewRow();
            r["Description"] = Size; r["SizeDescription"] = Size; r["Price"] = Price; r["LayoutTemplateFile"] = "1";
            r["Cost"] = 0m; r["MaxPhotos"] = MaxPhotos; r["MinPhotos"] = 1; r["ForceNote"] = false;
            db.AddProductOption(r);
            return (int)db.ProductOption.Select("SizeDescription = '" + Size + "'")[0]["ProductOptionID"];
        }

        static void AddOrder(DataBaseClient.DataBaseClient db, int CustomerID, int ProductOptionID, int MultiProductID)
        {
            DataRow r = db.Orders.NewRow();
            r["CustomerID"] = CustomerID; r["ImageID"] = 1; r["ProductOptionID"] = ProductOptionID; r["Quantity"] = 1;
            r["MultiProductID"] = MultiProductID; r["SalesDate"] = DateTime.Now.Ticks;
            db.AddOrder(r);
        }

        [Test]
        public void FiguresOfAnOrderWithAMultiPhotoProductChargedOnce()
        {
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                SetTaxes(db, true, "8", "25", "3");
                int collage = AddProduct(db, "Collage of 3", 30m, 3);
                int print = AddProduct(db, "Print 10x15", 10m, 1);
                // The collage's two photos come first, so the print is the third order row
                AddOrder(db, 7, collage, 1);
                AddOrder(db, 7, collage, 1);
                AddOrder(db, 7, print, 2);
                AddOrder(db, 8, print, 3);

                DataRow pay = db.Payments.NewRow();
                pay["CustomerID"] = 7; pay["ShippingCost"] = 20m; pay["Discount"] = 10m; pay["OtherCost"] = 5m;
                db.AddPayment(pay);
                DataRow log = db.PaymentLog.NewRow();
                log["CustomerID"] = 7; log["ReceivedPayment"] = 50m; log["ReceivedUsername"] = "test"; log["PayDate"] = DateTime.Now.Ticks;
                db.AddPaymentLog(log);

                PaymentCalculation pc = new PaymentCalculation(db);
                pc.SetOrderCosts(7);
                Assert.AreEqual(40m, pc.ProductSum);
                Assert.AreEqual(31m, pc.ProductTotal);     // 40 less 10 %, less 5
                Assert.AreEqual(2.48m, pc.ProductTax);     // 8 % on top
                Assert.AreEqual(20m, pc.Shipping);
                Assert.AreEqual(5m, pc.ShippingTax);       // 25 % on top
                Assert.AreEqual(58.48m, pc.Total);
                Assert.AreEqual(50m, pc.PreviousPaid);
                Assert.AreEqual(8.48m, pc.Balance);

                // Without a payments row the shipping is the default of the sales settings
                pc.SetOrderCosts(8);
                Assert.AreEqual(10m, pc.ProductSum);
                Assert.AreEqual(3m, pc.Shipping);
                Assert.AreEqual(0m, pc.Discount);
            }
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
                Assert.AreEqual(0.12m, pc.ProductTax);
                Assert.AreEqual(1.25m, pc.ShippingTax);
                Assert.AreEqual(21.37m, pc.Total);

                // Included: the tax is taken out of the prices and the total is not raised
                SetTaxes(ts.Client, false, "25", "12.5", "0");
                pc.SetOrderCosts(false, 200m, 10m, 15m, 20m);
                Assert.AreEqual(165m, pc.ProductTotal);
                Assert.AreEqual(33m, pc.ProductTax);
                Assert.AreEqual(2.22m, pc.ShippingTax);    // 20 - 20/1.125 = 2.222
                Assert.AreEqual(185m, pc.Total);
            }
        }
    }
}
