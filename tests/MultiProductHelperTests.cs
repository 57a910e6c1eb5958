/*
 * Checks MultiProductHelper on small in-memory tables: distinct rows by a column, a customer's
 * distinct product IDs, and whether a product option counts as multi-photo. Order rows are built
 * from pairs of customer and multi-product IDs.
 */
using System.Data;
using MultiProduct;
using NUnit.Framework;

namespace Tests
{
    [TestFixture]
    public class MultiProductHelperTests
    {
        /// <summary>
        /// Arguments come in pairs (customer, multi-product). OrderID is the pair's starting index,
        /// 0, 2, 4 and so on. An odd count would index past the array.
        /// </summary>
        static DataTable Orders(params int[] customerAndMultiProduct)
        {
            DataTable t = new DataTable("Orders");
            t.Columns.Add("OrderID", typeof(int));
            t.Columns.Add("CustomerID", typeof(int));
            t.Columns.Add("MultiProductID", typeof(int));
            for (int i = 0; i < customerAndMultiProduct.Length; i += 2)
                t.Rows.Add(i, customerAndMultiProduct[i], customerAndMultiProduct[i + 1]);
            return t;
        }

        [Test]
        public void DistinctTableKeepsOneRowPerProduct()
        {
            // Rows carry MultiProductIDs 4, 4, 4 and 7, so two rows remain. The first row for 4 is
            // kept, which has OrderID 0.
            DataTable t = new MultiProductHelper().DistinctDataTable(Orders(1, 4, 1, 4, 1, 4, 2, 7), "MultiProductID");
            Assert.AreEqual(2, t.Rows.Count);
            Assert.AreEqual(0, t.Rows[0]["OrderID"]);
        }

        [Test]
        public void DistinctIDsAreThoseOfTheCustomer()
        {
            // Customer 1 has products 4, 4 and 7, giving {4, 7}; customer 2's 9 is left out.
            CollectionAssert.AreEqual(new[] { 4, 7 }, new MultiProductHelper().GetDistinctProductIDs(Orders(1, 4, 1, 4, 1, 7, 2, 9), 1));
        }

        [Test]
        public void MultiProductIsMoreThanOnePhoto()
        {
            DataTable po = new DataTable("ProductOption");
            po.Columns.Add("ProductOptionID", typeof(int));
            po.Columns.Add("MaxPhotos", typeof(int));
            po.Rows.Add(1, 1);
            po.Rows.Add(2, 4);
            // MaxPhotos 1 is a single-photo option; 4 makes it multi.
            Assert.IsFalse(new MultiProductHelper().IsMultiProduct(po, 1));
            Assert.IsTrue(new MultiProductHelper().IsMultiProduct(po, 2));
        }
    }
}
