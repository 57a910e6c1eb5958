/*
 * Exercises DataBaseControl and ImageDataBaseControl on per-test copies of the Orders and Images
 * templates. Setup copies the templates into a fresh temp folder, each test opens them through the
 * connection string from Jet, and teardown deletes the folder and asserts that no message box
 * appeared. Values are read back through a second instance or a refresh, so the tests check what
 * was stored in the file and not what was held in memory.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DataBasesControl;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// The project database classes on a temporary copy of the templates the build puts in
    /// Resources.
    /// </summary>
    [TestFixture]
    public class DataBasesControlTests
    {
        string str_Folder;
        ModalDriver md;

        [SetUp]
        public void CopyTemplates()
        {
            // Each test gets a new ModalDriver, so Messages holds only the boxes shown during that
            // test.
            md = new ModalDriver();
            str_Folder = Path.Combine(Path.GetTempPath(), "DataBasesControlTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(str_Folder);
            foreach (string s_Name in new[] { "Orders.mdb", "Images.mdb" })
                File.Copy(Path.Combine(Application.StartupPath, "Resources", s_Name), Path.Combine(str_Folder, s_Name));
        }

        [TearDown]
        public void DeleteCopies()
        {
            md.Dispose();
            // The folder is deleted before the assert, so a failing check still leaves no copies
            // behind.
            Directory.Delete(str_Folder, true);
            CollectionAssert.IsEmpty(md.Messages, "message boxes shown");
        }

        string Jet(string FileName)
        {
            // Only the Data Source part changes; the migration test opens that same path directly
            // with SqliteConnection.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(str_Folder, FileName) + ";Persist Security Info=True";
        }

        [Test]
        public void OrderAddedIsReadBackByAFreshInstanceAndCanBeChanged()
        {
            // The time is 0.1234567 s past the second, down to the last tick digit, so a value
            // kept only to milliseconds would fail the round trip.
            long l_SalesDate = new DateTime(2026, 5, 17, 14, 3, 7).AddTicks(1234567).Ticks;
            DataBaseControl c_Db = new DataBaseControl(Jet("Orders.mdb"));
            int i_OrderID = c_Db.CreateUniqueID(c_Db.Orders, "OrderID");
            DataRow r = c_Db.Orders.NewRow();
            r["OrderID"] = i_OrderID;
            r["CustomerID"] = 3;
            r["ImageID"] = 12;
            r["ProductOptionID"] = 1;
            r["Quantity"] = 2;
            r["SoldBy"] = "anna";
            r["SalesDate"] = l_SalesDate;
            r["MultiProductID"] = 0;
            c_Db.Orders.Rows.Add(r);
            // UpdateOrders reports the rows written; one new row gives 1.
            Assert.AreEqual(1, c_Db.UpdateOrders());

            // A second instance reads the file again, so the checks below see what was stored.
            DataBaseControl c_Fresh = new DataBaseControl(Jet("Orders.mdb"));
            DataRow[] a_Rows = c_Fresh.Orders.Select("OrderID = " + i_OrderID);
            Assert.AreEqual(1, a_Rows.Length);
            Assert.AreEqual(2, (int)a_Rows[0]["Quantity"]);
            Assert.AreEqual("anna", a_Rows[0]["SoldBy"]);
            // Ticks come back exactly, and a Yes/No never set reads No, as RemoteDbAccess casts it.
            Assert.AreEqual(l_SalesDate, Convert.ToInt64(a_Rows[0]["SalesDate"]));
            Assert.IsFalse((bool)a_Rows[0]["Collected"]);

            a_Rows[0]["Collected"] = true;
            // One tick past the sales date, so CollectionDate must also keep full tick precision.
            a_Rows[0]["CollectionDate"] = l_SalesDate + 1;
            Assert.AreEqual(1, c_Fresh.UpdateOrders());
            // c_Db still holds its old rows; RefreshOrders reloads them so the change saved
            // through c_Fresh shows up.
            c_Db.RefreshOrders();
            DataRow[] a_Changed = c_Db.Orders.Select("OrderID = " + i_OrderID);
            Assert.IsTrue((bool)a_Changed[0]["Collected"]);
            Assert.AreEqual(l_SalesDate + 1, Convert.ToInt64(a_Changed[0]["CollectionDate"]));
        }

        [Test]
        public void OpeningAnOldDatabaseAddsTheMissingColumnsWithDefaults()
        {
            // An Orders database from before MaxPhotos, MinPhotos, ForceNote, CcPurchaseID and the
            // receipt templates, holding one product option and one customer.
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(str_Folder, "Orders.mdb")))
            {
                c.Open();
                SqliteCommand cmd = c.CreateCommand();
                // Six columns are dropped and rows are added without them, so opening the file has
                // to add each column and fill it in the existing rows.
                cmd.CommandText =
                    "ALTER TABLE ProductOption DROP COLUMN MaxPhotos; ALTER TABLE ProductOption DROP COLUMN MinPhotos; " +
                    "ALTER TABLE ProductOption DROP COLUMN ForceNote; ALTER TABLE Customer DROP COLUMN CcPurchaseID; " +
                    "ALTER TABLE SalesSettings DROP COLUMN AutoReceiptTemplate; ALTER TABLE SalesSettings DROP COLUMN ManualReceiptTemplate; " +
                    "INSERT INTO ProductOption (Description, Price, SortOrder) VALUES ('Print 10x15', 4.5, 0); " +
                    "INSERT INTO Customer (CustomerID, FirstName) VALUES (1, 'Old');";
                cmd.ExecuteNonQuery();
            }

            // The using block has closed the SQLite connection before this instance opens the
            // file.
            DataBaseControl c_Db = new DataBaseControl(Jet("Orders.mdb"));

            // Rows[0] is the one option inserted above, so it shows the value filled into a row
            // that already existed.
            DataRow r_Option = c_Db.ProductOption.Rows[0];
            Assert.AreEqual(1, (int)r_Option["MaxPhotos"]);
            Assert.AreEqual(1, (int)r_Option["MinPhotos"]);
            Assert.IsTrue(c_Db.ProductOption.Columns.Contains("ForceNote"));
            Assert.AreEqual(-1, (int)c_Db.Customer.Rows[0]["CcPurchaseID"]);
            Assert.AreEqual("DefaultReceipt.rpt", c_Db.SalesSettings.Rows[0]["AutoReceiptTemplate"]);
            Assert.AreEqual("DefaultReceipt.rpt", c_Db.SalesSettings.Rows[0]["ManualReceiptTemplate"]);

            // The defaults were saved, not only set in memory.
            DataBaseControl c_Fresh = new DataBaseControl(Jet("Orders.mdb"));
            Assert.AreEqual(1, (int)c_Fresh.ProductOption.Rows[0]["MaxPhotos"]);
            Assert.AreEqual(-1, (int)c_Fresh.Customer.Rows[0]["CcPurchaseID"]);
            Assert.AreEqual("DefaultReceipt.rpt", c_Fresh.SalesSettings.Rows[0]["ManualReceiptTemplate"]);
        }

        [Test]
        public void CategoryGetsItsNumberAndExactTickRangeOnSave()
        {
            // The start is 4321 ticks past 09:00, so the range has to be kept to the tick.
            long l_Start = new DateTime(2026, 5, 17, 9, 0, 0).AddTicks(4321).Ticks;
            ImageDataBaseControl c_Images = new ImageDataBaseControl(Jet("Images.mdb"));
            DataRow r = c_Images.Categories.NewRow();
            r["Description"] = "Sun 17: 09:00";
            r["RangeStart"] = l_Start;
            r["RangeStop"] = l_Start + TimeSpan.TicksPerHour;
            r["SortOrder"] = c_Images.CreateNewCategorySortOrder();
            c_Images.Categories.Rows.Add(r);
            c_Images.UpdateCategories();
            // The row was added without a CategoryID; reloading the table after the save makes the
            // number assigned on save visible.
            c_Images.RefreshCategories();

            // As RemoteDbAccess.AddCategory finds the new category again and reads its number.
            DataRow[] a_Rows = c_Images.Categories.Select("RangeStart = " + l_Start);
            Assert.AreEqual(1, a_Rows.Length);
            Assert.AreEqual(1, (int)a_Rows[0]["CategoryID"]);
            // RangeStop reads back as a decimal; casting the expected value too compares the exact
            // tick count.
            Assert.AreEqual((decimal)(l_Start + TimeSpan.TicksPerHour), (decimal)a_Rows[0]["RangeStop"]);
        }
    }
}
