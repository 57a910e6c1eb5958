namespace BackOffice
{
    /// <summary>
    /// Removes an order row from a customer's order on the server.
    /// </summary>
    public class RemoveProduct
    {
        private DataBaseClient.DataBaseClient c_DbClient;

        public RemoveProduct(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
        }

        public void Remove(int OrderID)
        {
            c_DbClient.DeleteOrder(OrderID);
        }
    }
}
