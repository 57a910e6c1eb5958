/*
 * Describes the settings record as a DataTable schema, naming each setting and giving it a column
 * type. Each public string field holds both the setting's name and the name of its column.
 * GetDataTable reads those fields at call time, so changing a field before calling it renames that
 * column in the returned table. The table comes back with no rows, so callers fill it themselves.
 */
using System;
using System.Data;


namespace DataBaseServerLibrary
{
    // the field names of the settings and the xml data table built from them.
    
    public class SettingsXmlDataFields
    {
            /// <summary>
            /// also becomes the DataTable's name, so any xml this table reads or writes must use
            /// this same name.
            /// </summary>
            public string TableName = "Settings";
            public string BaseDirectory = "BaseDirectory";
            public string CopyFromDirectory = "CopyFromDirectory";
            public string BackupDirectory = "BackupDirectory";
            public string ProductImageHeight = "ProductImageHeight";
            public string ProductImageWidth = "ProductImageWidth";
            public string ProductImageRotate = "ProductImageRotate";
            public string ThumbImageHeight = "ThumbImageHeight";
            public string ThumbImageWidth = "ThumbImageWidth";            
            public string ThumbRotateImage = "ThumbRotateImage";
            public string InstantPreview = "InstantPreview";
            public string InstantPreviewInterval = "InstantPreviewInterval";
            public string MakeBackup = "MakeBackup";
            public string DeleteAfterCopy = "DeleteAfterCopy";
            public string IsMemoryCard = "IsMemoryCard";
            public string Photographers = "Photographers";
            public string FileTypes = "FileTypes";
            public string ReferenceDateTime = "ReferenceDateTime";
            public string ClientViewInstruction = "ClientViewInstruction";
            public string ClientViewPurchaseInstruction = "ClientViewPurchaseInstruction";
            public string JpegQuality = "JpegQuality";
            public string TaxUsStyle = "TaxUsStyle";
            public string ClientViewPassword = "ClientViewPassword";
            public string ClientViewSearch = "ClientViewSearch";

            /// <summary>
            /// builds a new table on every call, with 23 columns in a fixed order and no rows;
            /// callers do not share one instance between calls.
            /// </summary>
            public DataTable GetDataTable()
            {
                DataTable XmlDataTable = new DataTable(this.TableName);
                // create all of the columns and add them to the data table..

                DataColumn BaseDirectory = new DataColumn(this.BaseDirectory, Type.GetType("System.String"));
                DataColumn CopyFromDirectory = new DataColumn(this.CopyFromDirectory, Type.GetType("System.String"));
                DataColumn BackupDirectory = new DataColumn(this.BackupDirectory, Type.GetType("System.String"));
                // image sizes are stored as strings rather than numbers, so code that reads them
                // must parse them and handle text that is not a number.
                DataColumn ProductImageHeight = new DataColumn(this.ProductImageHeight, Type.GetType("System.String"));
                DataColumn ProductImageWidth = new DataColumn(this.ProductImageWidth, Type.GetType("System.String"));
                // the rotate, preview, backup, delete, memory card, tax and search flags are
                // Boolean columns, so any value stored in them must convert to true or false.
                DataColumn ProductImageRotate = new DataColumn(this.ProductImageRotate, Type.GetType("System.Boolean"));
                DataColumn ThumbImageHeight = new DataColumn(this.ThumbImageHeight, Type.GetType("System.String"));
                DataColumn ThumbImageWidth = new DataColumn(this.ThumbImageWidth, Type.GetType("System.String"));
                DataColumn ThumbRotateImage = new DataColumn(this.ThumbRotateImage, Type.GetType("System.Boolean"));
                DataColumn InstantPreview = new DataColumn(this.InstantPreview, Type.GetType("System.Boolean"));
                // the preview interval is also kept as a string, unlike JpegQuality, which is a
                // typed Int32 column.
                DataColumn InstantPreviewInterval = new DataColumn(this.InstantPreviewInterval, Type.GetType("System.String"));
                DataColumn MakeBackup = new DataColumn(this.MakeBackup, Type.GetType("System.Boolean"));
                DataColumn DeleteAfterCopy = new DataColumn(this.DeleteAfterCopy, Type.GetType("System.Boolean"));
                DataColumn IsMemoryCard = new DataColumn(this.IsMemoryCard, Type.GetType("System.Boolean"));
                DataColumn Photographers = new DataColumn(this.Photographers, Type.GetType("System.String"));
                DataColumn FileTypes = new DataColumn(this.FileTypes, Type.GetType("System.String"));
                // the only 64-bit integer column, so a stored value must fit in a long.
                DataColumn ReferenceDateTime = new DataColumn(this.ReferenceDateTime, Type.GetType("System.Int64"));
                DataColumn ClientViewInstruction = new DataColumn(this.ClientViewInstruction, Type.GetType("System.String"));
                DataColumn ClientViewPurchaseInstruction = new DataColumn(this.ClientViewPurchaseInstruction, Type.GetType("System.String"));
                DataColumn JpegQuality = new DataColumn(this.JpegQuality, Type.GetType("System.Int32"));
                DataColumn TaxUsStyle = new DataColumn(this.TaxUsStyle, Type.GetType("System.Boolean"));
                // the password sits in an ordinary string column with no special handling, and it
                // is written out with the other values.
                DataColumn ClientViewPassword = new DataColumn(this.ClientViewPassword, Type.GetType("System.String"));
                DataColumn ClientViewSearch = new DataColumn(this.ClientViewSearch, Type.GetType("System.Boolean"));

                // the order of these Add calls sets each column's ordinal, so code that reads
                // columns by index depends on this order.
                XmlDataTable.Columns.Add(BaseDirectory);
                XmlDataTable.Columns.Add(CopyFromDirectory);
                XmlDataTable.Columns.Add(BackupDirectory);
                XmlDataTable.Columns.Add(ProductImageHeight);
                XmlDataTable.Columns.Add(ProductImageWidth);
                XmlDataTable.Columns.Add(ProductImageRotate);
                XmlDataTable.Columns.Add(ThumbImageHeight);
                XmlDataTable.Columns.Add(ThumbImageWidth);
                XmlDataTable.Columns.Add(ThumbRotateImage);
                XmlDataTable.Columns.Add(InstantPreview);
                XmlDataTable.Columns.Add(InstantPreviewInterval);
                XmlDataTable.Columns.Add(MakeBackup);
                XmlDataTable.Columns.Add(DeleteAfterCopy);
                XmlDataTable.Columns.Add(IsMemoryCard);
                XmlDataTable.Columns.Add(Photographers);
                XmlDataTable.Columns.Add(FileTypes);
                XmlDataTable.Columns.Add(ReferenceDateTime);
                XmlDataTable.Columns.Add(ClientViewInstruction);
                XmlDataTable.Columns.Add(ClientViewPurchaseInstruction);
                XmlDataTable.Columns.Add(JpegQuality);
                XmlDataTable.Columns.Add(TaxUsStyle);
                XmlDataTable.Columns.Add(ClientViewPassword);
                // added last, so it is the final column; a new setting added after it gets the
                // next ordinal, and the existing ones keep theirs.
                XmlDataTable.Columns.Add(ClientViewSearch);

                // the table has no rows yet; callers add a row or load one before they read any
                // setting.
                return XmlDataTable;
            }
    }
}
