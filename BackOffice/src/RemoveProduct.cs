namespace BackOffice
{
    /// <summary>
    /// Made by BackOffice with its server connection; order rows are removed in EditOrder.
    /// </summary>
    public class RemoveProduct
    {
        public RemoveProduct(DataBaseClient.DataBaseClient DbClient)
        {
        }
    }
}
