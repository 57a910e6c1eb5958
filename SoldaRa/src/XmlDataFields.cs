/*
 * Holds the text names for a data set, its table and its columns as public string fields, so code
 * that reads or writes item records can refer to one shared set of names. Every field is an
 * ordinary instance field with an initializer, so each new instance starts with these defaults,
 * and any caller may overwrite a value on its own instance without affecting others.
 */
using System;
using System.Data;

namespace SoldaRa
{
    /// <summary>
    /// Has no constructor or methods; the field initializers are its only behavior, and each value
    /// equals its field name except DataTable and ProdName.
    /// </summary>
    class XmlDataFields
    {
        /// <summary>
        /// Name of the data set as a whole, kept separate from the table name on the next line.
        /// </summary>
        public String DataSet = "DataSet";
        /// <summary>
        /// The table name differs from the field name: its value is "Items", not "DataTable".
        /// </summary>
        public String DataTable = "Items";
        public String Category1ImportID = "Category1ImportID";
        public String Category1Name = "Category1Name";
        public String Category1Description = "Category1Description";
        public String Category1Image = "Category1Image";
        public String Category2ImportID = "Category2ImportID";
        public String Category2Name = "Category2Name";
        public String Category2Description = "Category2Description";
        public String Category2Image = "Category2Image";
        public String Category3 = "Category3";
        /// <summary>
        /// The field is ProdName but its value is "ProductName", so a lookup through this field
        /// matches a column whose name is spelled out in full.
        /// </summary>
        public String ProdName = "ProductName";
        public String ProductNumber = "ProductNumber";
        public String EAN = "EAN";
        public String ISBN = "ISBN";
        public String Free1 = "Free1";
        public String Free2 = "Free2";
        public String Free3 = "Free3";
        public String KeyWords = "KeyWords";
        public String ProductImage = "ProductImage";
        /// <summary>
        /// Six cost names: the first has no number suffix, and the rest are numbered 2 to 6.
        /// </summary>
        public String UnitCost = "UnitCost";
        public String UnitCost2 = "UnitCost2";
        public String UnitCost3 = "UnitCost3";
        public String UnitCost4 = "UnitCost4";
        public String UnitCost5 = "UnitCost5";
        public String UnitCost6 = "UnitCost6";
        public String Description = "Description";
        public String DescriptionHTML = "DescriptionHTML";
        public String URL = "URL";
        public String Stock = "Stock";
        public String Weight = "Weight";
        public String Volume = "Volume";
        public String Length = "Length";
        public String Width = "Width";
        public String Height = "Height";
        public String FreightCosts1 = "FreightCosts1";
        public String FreightCosts2 = "FreightCosts2";
        public String Featured = "Featured";
        public String SalePrice = "SalePrice";
        public String SaleStart = "SaleStart";
        public String SaleEnd = "SaleEnd";
        public String Download = "Download";
        public String ZIPPassWord = "ZIPPassWord";
        public String DownLoadFile = "DownLoadFile";
        public String Archive = "Archive";
        public String CreatedByUser = "CreatedByUser";
        /// <summary>
        /// Five limit names, numbered 1 to 5, with no unnumbered entry.
        /// </summary>
        public String BulkPriceLimit1 = "BulkPriceLimit1";
        public String BulkPriceLimit2 = "BulkPriceLimit2";
        public String BulkPriceLimit3 = "BulkPriceLimit3";
        public String BulkPriceLimit4 = "BulkPriceLimit4";
        public String BulkPriceLimit5 = "BulkPriceLimit5";
        public String DateCreated = "DateCreated";
        public String RoleID = "RoleID";
        public String SubscriptionPeriod = "SubscriptionPeriod";
        public String RecurringBilling = "RecurringBilling";
        public String TaxExempt = "TaxExempt";
        public String ShipExempt = "ShipExempt";
        public String InsuredValue = "InsuredValue";
        public String PublicationStart = "PublicationStart";
        public String PublicationEnd = "PublicationEnd";
        public String Status = "Status";
        public String DonationItem = "DonationItem";
        public String PayPalSubsrciption = "PayPalSubsrciption";
        public String UserRoleFees = "UserRoleFees";
        public String AdvCatsImportIDs = "AdvCatsImportIDs";
        public String AdvCatsImportDescriptions = "AdvCatsImportDescriptions";
        public String HddFullFileName = "HddFullFileName";
        public String FileDateTime = "FileDateTime";
        public String ReadyForExport = "ReadyForExport";
        public String Deleted = "Deleted";
        //image crop fields
        public String ImgCropPosX = "ImgCropPosX";
        /// <summary>
        /// Four crop names: X and Y positions first, then width and height. Like every other field
        /// here, they hold only name strings and no crop values.
        /// </summary>
        public String ImgCropPosY = "ImgCropPosY";
        public String ImgCropWidth = "ImgCropWidth";
        public String ImgCropHeight = "ImgCropHeight";



    }
}
