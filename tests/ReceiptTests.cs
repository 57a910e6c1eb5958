using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NUnit.Framework;
using PrintReceipt;

namespace Tests
{
    /// <summary>The receipt as BackOffice makes it: the template fetched from the server, the form filled from the served tables.</summary>
    [TestFixture]
    public class ReceiptTests
    {
        [Test]
        public void SavedReceipt_HoldsTheCustomerAndEveryOrderedPhoto()
        {
            string str_Export = Path.Combine(Path.GetTempPath(), "Receipt_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(str_Export);
            using (TestServer ts = TestServer.Start())
            {
                DataRow c = ts.Server.Categories.NewRow();
                c["Description"] = "Ceremony";
                c["RangeStart"] = 10m;
                c["RangeStop"] = 20m;
                ts.Server.AddCategory(c.ItemArray);

                DataRow p = ts.Server.ProductOption.NewRow();
                p["Description"] = "Print";
                p["SizeDescription"] = "10x15";
                p["Price"] = 5m;
                ts.Server.AddProductOption(p.ItemArray);
                int i_Product = (int)ts.Server.ProductOption.Select("SizeDescription = '10x15'")[0]["ProductOptionID"];

                DataRow im = ts.Server.Images.NewRow();
                im["ImageName"] = "IMG_0001.jpg";
                im["KeyWords"] = "15";
                im["RelativeLocation"] = "";
                ts.Server.AddImage(im.ItemArray);
                new Bitmap(8, 8).Save(Path.Combine(ts.Server.OriginalSizeImageDirectory, "IMG_0001.jpg"), ImageFormat.Jpeg);

                DataRow cu = ts.Server.Customer.NewRow();
                cu["FirstName"] = "Anna";
                cu["LastName"] = "Berg";
                cu["SaleDate"] = (decimal)new DateTime(2026, 5, 1, 14, 30, 0).Ticks;
                int i_Customer = ts.Server.AddCustomer(cu.ItemArray);

                foreach (int i_Multi in new int[] { 1, 1 })
                {
                    DataRow o = ts.Server.Orders.NewRow();
                    o["CustomerID"] = i_Customer;
                    o["ImageID"] = 1;
                    o["ProductOptionID"] = i_Product;
                    o["Quantity"] = 1;
                    o["SalesDate"] = (decimal)new DateTime(2026, 5, 1, 14, 30, 0).Ticks;
                    o["MultiProductID"] = i_Multi;
                    ts.Server.AddOrder(o.ItemArray);
                }

                ts.Client.UpdateLocalReceiptTemplate("DefaultReceipt.rpt");
                CrystalReceiptForm f = new CrystalReceiptForm(i_Customer, ts.Client.Customer, ts.Client.Orders, ts.Client.Images,
                    ts.Client.OrderImages(i_Customer), ts.Client.Categories, ts.Client.ProductOption, ts.Client.CompanyInfo,
                    1004, false, 0m, 0m, 10m, 2m, 0m, 0m, 12m, 12m, 0m, "$", false, 1, "Thank you", "DefaultReceipt.rpt");
                f.SaveReceipt("RICH", str_Export);
                f.Dispose();
            }
            string str_Receipt = File.ReadAllText(Path.Combine(str_Export, "1004.rtf"));
            Directory.Delete(str_Export, true);

            StringAssert.StartsWith(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "DefaultReceipt.rpt")).TrimEnd(), str_Receipt);
            StringAssert.Contains("Firstname: Anna", str_Receipt);
            StringAssert.Contains("InvoiceNumber: 1004", str_Receipt);
            StringAssert.Contains("OrderDate: " + new DateTime(2026, 5, 1).ToShortDateString(), str_Receipt);
            StringAssert.Contains("Total: 12", str_Receipt);
            string[] astr_Rows = str_Receipt.Split(new string[] { "10x15\t" }, StringSplitOptions.None);
            Assert.AreEqual(3, astr_Rows.Length, "one row per ordered photo");
            StringAssert.StartsWith("5", astr_Rows[1]);
            StringAssert.Contains("Ceremony\tIMG_0001.jpg\t1\t[image ", astr_Rows[1]);
        }
    }
}
