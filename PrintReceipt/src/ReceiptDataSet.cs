namespace PrintReceipt
{
    using System;
    using System.Data;

    /// <summary>
    /// The data set the receipt form fills for its report: one row in Receipt1_MainDetails per
    /// ordered product of the customer.
    /// </summary>
    public class ReceiptDataSet : DataSet
    {
        public ReceiptDataSet()
        {
            this.DataSetName = "ReceiptDataSet";
            DataTable Receipt1_MainDetails = new DataTable("Receipt1_MainDetails");
            Receipt1_MainDetails.Columns.Add("CustomerID", typeof(int));
            Receipt1_MainDetails.Columns.Add("Product", typeof(string));
            Receipt1_MainDetails.Columns.Add("Price", typeof(decimal));
            Receipt1_MainDetails.Columns.Add("Category", typeof(string));
            Receipt1_MainDetails.Columns.Add("ImageName", typeof(string));
            Receipt1_MainDetails.Columns.Add("MultiImageID", typeof(int));
            Receipt1_MainDetails.Columns.Add("ImageData", typeof(byte[]));
            this.Tables.Add(Receipt1_MainDetails);
        }
    }
}
