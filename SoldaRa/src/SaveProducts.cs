using System.Data;
namespace SoldaRa
{
    /// <summary>
    /// Dialog that saves the products to an XML file with their schema, so that LoadProducts can read
    /// them back with their column types.
    /// </summary>
    public class SaveProducts : SaveCategories
    {
        public SaveProducts(DataTable Products) : base(Products, "Products")
        {
        }
    }
}//namespace
