using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SoldaRa
{
    /// <summary>
    /// One instance owns the working DataSet, the current-row index and the scan worker, and every
    /// public method reads or changes that shared state.
    /// </summary>
    public class ProductXml
    {
        /// <summary>
        /// Working set of file rows. The constructor replaces this instance with the set read from
        /// disk when the XML file exists, so this initial set is kept only when a fresh table is
        /// built.
        /// </summary>
        private DataSet ds_XML = new DataSet("DataSet");
        private CataLookProperties clp;
        private CategoryRanges c_CatRanges;
        /// <summary>
        /// File name of the export written by ExportCataLookData, placed inside str_XmlFileDir.
        /// </summary>
        private string str_CataLookXmlFileName = "CataLook.xml";
        /// <summary>
        /// Set to the image upload path by the constructor. The export reads zipxml.xml from this
        /// folder and writes its output file here.
        /// </summary>
        private string str_XmlFileDir;
        /// <summary>
        /// Path of the working XML file, taken from the database client. The initial load,
        /// SaveXmlFile and the end of every scan all use it.
        /// </summary>
        private string str_XmlFileName;
        /// <summary>
        /// Backing field of ShowOnlyNewFiles. It defaults to false, so navigation visits every row
        /// until a caller sets it.
        /// </summary>
        private bool b_ShowOnlyNewFiles;
        private XmlDataFields xdf_Field = new XmlDataFields();
        /// <summary>
        /// Index of the current row in the working table. -1 means no row is selected yet, and the
        /// first GetNextFile call moves it to 0. The current-record methods index the table with
        /// this value directly.
        /// </summary>
        private int i_NextRowNumber2Edit = -1;
        private FileWriteRead fwr_WriteRead = new FileWriteRead();
        
        /// <summary>
        /// Passed to GetDataTableStructure: FULL for the working table and fallback rows, CATALOOK
        /// for the export table.
        /// </summary>
        private enum DataTableType
        {
            FULL,
            CATALOOK
        }
        #region Thumb-Dialogs
        /// <summary>
        /// Progress dialog created anew by each ReloadNewFiles call and closed by the worker's
        /// completed handler.
        /// </summary>
        private LoadingMessageDialog ld_Thumbs;
        /// <summary>
        /// One worker is reused for every scan. RunWorkerAsync throws if the worker is still busy,
        /// and the blocking loop in ReloadNewFiles keeps a second start from overlapping the first.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw_SearchNewThumbs;
        #endregion
        #region vars XmlDataTable
        /// <summary>
        /// These column fields are reassigned on every GetDataTableStructure call. They therefore
        /// refer to the columns of the most recently built table, which may not be the table held
        /// in ds_XML.
        /// </summary>
        private DataColumn dc_Category1ImportID;
        private DataColumn dc_Category1Name;
        private DataColumn dc_Category1Description;
        private DataColumn dc_Category1Image;
        private DataColumn dc_Category2ImportID;
        private DataColumn dc_Category2Name;
        private DataColumn dc_Category2Description;
        private DataColumn dc_Category2Image;
        private DataColumn dc_ProductName;
        private DataColumn dc_ProductNumber;
        private DataColumn dc_Category3;
        private DataColumn dc_EAN;
        private DataColumn dc_ISBN;
        private DataColumn dc_Free1;
        private DataColumn dc_Free2;
        private DataColumn dc_Free3;
        private DataColumn dc_KeyWords;
        private DataColumn dc_ProductImage;
        private DataColumn dc_UnitCost;
        private DataColumn dc_UnitCost2;
        private DataColumn dc_UnitCost3;
        private DataColumn dc_UnitCost4;
        private DataColumn dc_UnitCost5;
        private DataColumn dc_UnitCost6;
        private DataColumn dc_Description;
        private DataColumn dc_DescriptionHTML;
        private DataColumn dc_URL;
        private DataColumn dc_Stock;
        private DataColumn dc_Weight;
        private DataColumn dc_Volume;
        private DataColumn dc_Length;
        private DataColumn dc_Width;
        private DataColumn dc_Height;
        private DataColumn dc_FreightCosts1;
        private DataColumn dc_FreightCosts2;
        private DataColumn dc_Featured;
        private DataColumn dc_SalePrice;
        private DataColumn dc_SaleStart;
        private DataColumn dc_SaleEnd;
        private DataColumn dc_DownLoad;
        private DataColumn dc_ZIPPassWord;
        private DataColumn dc_DownLoadFile;
        private DataColumn dc_Archive;
        private DataColumn dc_CreatedByUser;
        private DataColumn dc_BulkPriceLimit1;
        private DataColumn dc_BulkPriceLimit2;
        private DataColumn dc_BulkPriceLimit3;
        private DataColumn dc_BulkPriceLimit4;
        private DataColumn dc_BulkPriceLimit5;
        private DataColumn dc_DateCreated;
        private DataColumn dc_RoleID;
        private DataColumn dc_SubscriptionPeriod;
        private DataColumn dc_RecurringBilling;
        private DataColumn dc_TaxExempt;
        private DataColumn dc_ShipExempt;
        private DataColumn dc_InsuredValue;
        private DataColumn dc_PublicationStart;
        private DataColumn dc_PublicationEnd;
        private DataColumn dc_Status;
        private DataColumn dc_DonationItem;
        private DataColumn dc_PayPalSubscription;
        private DataColumn dc_UseRoleFees;
        private DataColumn dc_AdvCatsImportIDs;
        private DataColumn dc_AdvCatsImportDescriptions;
        private DataColumn dc_HddFullFileName;
        private DataColumn dc_FileDateTime;
        private DataColumn dc_ReadyForExport;
        private DataColumn dc_Deleted;
        private DataColumn dc_ImgCropPosX;
        private DataColumn dc_ImgCropPosY;
        private DataColumn dc_ImgCropWidth;
        private DataColumn dc_ImgCropHeight;
        #endregion
        /// <summary>
        /// Folder that is scanned for *.jpg files. It is also used as the XML directory.
        /// </summary>
        private string str_ImageUploadPath;
        DebugAndLog.Debugging c_Debugging = new DebugAndLog.Debugging();
        /// <summary>
        /// Supplies the working XML file name and turns keyword start numbers into import IDs in
        /// UpdateCurrentRecord.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;



        //Constructor
        public ProductXml(DataBaseClient.DataBaseClient DbClient, CataLookProperties CataLookProps, string ImageUploadPath, CategoryRanges CatRanges, bool AssignCategories)
        {
            // These fields are assigned before anything else because ReloadNewFiles, at the end of
            // the constructor, reads the upload path, the XML file name and the property object
            // through CreateXMLRecord.
            c_DbClient = DbClient;
            str_XmlFileName = c_DbClient.ProductXmlFile;
            clp = CataLookProps;
            str_ImageUploadPath = ImageUploadPath;
            c_CatRanges = CatRanges;
            // The working folder and the image folder are the same, so zipxml.xml and the export
            // file sit next to the images.
            str_XmlFileDir = this.str_ImageUploadPath;

            // The handlers are wired before ReloadNewFiles starts the worker. Without them the
            // scan would do nothing and the progress dialog would never be closed.
            bw_SearchNewThumbs = new System.ComponentModel.BackgroundWorker();
            bw_SearchNewThumbs.WorkerReportsProgress = true;
            bw_SearchNewThumbs.DoWork += new DoWorkEventHandler(bw_SearchNewThumbs_DoWork);
            bw_SearchNewThumbs.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_LoadThumbs_RunWorkerCompleted);
            bw_SearchNewThumbs.ProgressChanged += new ProgressChangedEventHandler(bw_LoadThumbs_ProgressChanged);

           
                // An existing XML file is loaded as a whole, so rows, marks and keywords from
                // earlier sessions carry over. Its table must be reachable under
                // xdf_Field.DataTable for the lookups in this class to work.
                if (File.Exists(str_XmlFileName))
                {
                    ds_XML.Clear();
                    ds_XML = fwr_WriteRead.ReadDataSetXmlFile(str_XmlFileName);
                }
                else
                {
                    // With no saved file, an empty table with the full column layout is created.
                    // The scan that follows fills it.
                    ds_XML.Tables.Add(GetDataTableStructure(DataTableType.FULL));
                }
                // Blocks until the folder scan has added the new images and saved the file, so the
                // object is complete when the constructor returns.
                this.ReloadNewFiles(AssignCategories);
           
 
        }

        /// <summary>
        /// Moves the shared index forward to the next row to show and returns that row. With
        /// ShowOnlyNewFiles set, rows marked ready or deleted are skipped. Example with rows 0 to 4
        /// and the index at 1, where row 2 is ready and row 3 is neither: the loop passes 2, stops
        /// at 3 and returns row 3. When no later row qualifies, the index goes back to where it
        /// started and that row is returned again.
        /// </summary>
        public DataRow GetNextFile()
        {
            try
            {
                // Remembers the starting index so the position can be restored when the end is
                // reached without a match.
                int i_NextRowNumber = this.i_NextRowNumber2Edit;
                bool bl_jumpTheRecord = true;
                while (bl_jumpTheRecord)
                {
                    // The index may move only while it is below the last row, so the lookup below
                    // never reads past the end. With 5 rows the last index it can reach is 4.
                    if (this.i_NextRowNumber2Edit < ds_XML.Tables[xdf_Field.DataTable].Rows.Count - 1)
                    {
                        this.i_NextRowNumber2Edit += 1;
                        if (this.ShowOnlyNewFiles == true)
                        {
                            // Values are lowercased before the comparison, so "true" and "True"
                            // both count as marked.
                            if (ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit][xdf_Field.ReadyForExport].ToString().ToLower() == "true"
                                || ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit][xdf_Field.Deleted].ToString().ToLower() == "true")
                            {
                                bl_jumpTheRecord = true;
                            }
                            else
                            {
                                bl_jumpTheRecord = false;
                            }

                        }
                        else
                        {
                            bl_jumpTheRecord = false;
                        }

                    }
                    else
                    {
                        // Reached when the end is hit, either straight away or after skipping
                        // marked rows. The user is told, and the position goes back to the start
                        // of this call.
                        MessageBox.Show("This is last photo", "Error showing next picture");

                        this.i_NextRowNumber2Edit = i_NextRowNumber;
                        bl_jumpTheRecord = false;
                    }

                }

                // If the index was -1 and no row qualified (for example, an empty table), this
                // lookup throws and the catch block supplies a fallback row.
                return ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit];
            }
            catch (System.Exception exc)
            {
                // The fallback row describes NoImage.jpg in the current working directory. It is
                // built by CreateXMLRecord but is not added to the working table, so edits to it
                // are not saved.
                MessageBox.Show("BulkLoadXML.GetNextFile(), " + exc.Message, "Error getting next file");
                FileInfo fi_File = new FileInfo(Directory.GetCurrentDirectory() + "\\NoImage.jpg");
                DataRow dr_Row = this.GetDataTableStructure(DataTableType.FULL).NewRow();
                dr_Row = CreateXMLRecord(fi_File, false);
                return dr_Row;
            }
        }

        /// <summary>
        /// Mirror of GetNextFile that moves the index backward. It applies the same skip rule for
        /// ready or deleted rows, and when no earlier row qualifies it reports the first photo and
        /// restores the starting index.
        /// </summary>
        public DataRow GetPreviousFile()
        {
            try
            {
                int i_NextRowNumber = this.i_NextRowNumber2Edit;
                bool bl_jumpTheRecord = true;
                while (bl_jumpTheRecord)
                {
                    // The index may move only while it is above 0, so the loop never goes below
                    // the first row.
                    if (this.i_NextRowNumber2Edit > 0)
                    {
                        this.i_NextRowNumber2Edit -= 1;
                        if (this.ShowOnlyNewFiles == true)
                        {
                            if (ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit][xdf_Field.ReadyForExport].ToString().ToLower() == "true" 
                                || ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit][xdf_Field.Deleted].ToString().ToLower() == "true")
                            {
                                bl_jumpTheRecord = true;
                            }
                            else
                            {
                                bl_jumpTheRecord = false;
                            }

                        }
                        else
                        {
                            bl_jumpTheRecord = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("This is the first photo", "Error showing previous picture");
                        // Restores the index from before the call, which may be a row that the
                        // filter would have skipped.
                        this.i_NextRowNumber2Edit = i_NextRowNumber;
                        bl_jumpTheRecord = false;
                    }
                }

                return ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit];
            }
            catch (System.Exception exc)
            {
                MessageBox.Show("BulkLoadXML.GetNextFile(), " + exc.Message, "Error getting next file");
                FileInfo fi_File = new FileInfo(Directory.GetCurrentDirectory() + "\\NoImage.jpg");
                DataRow dr_Row = this.GetDataTableStructure(DataTableType.FULL).NewRow();
                dr_Row = CreateXMLRecord(fi_File, false);
                return dr_Row;
            }
        }

        /// <summary>
        /// Stores the index as given. GetCurrentFile and the edit methods use it without further
        /// checks, so it must lie within the row count of the working table.
        /// </summary>
        public void SetCurrentFileNumber(int FileNumber)
        {
            this.i_NextRowNumber2Edit = FileNumber;
        }

        /// <summary>
        /// Returns the live row, so changes made through it go into ds_XML and are written by the
        /// next save.
        /// </summary>
        public DataRow GetCurrentFile()
        {
            return ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit];
        }

        /// <summary>
        /// Returns -1 until a row has been selected.
        /// </summary>
        public int GetCurrentFileIndex()
        {
            return this.i_NextRowNumber2Edit;
        }

        /// <summary>
        /// Returns the working table itself, not a copy, so a bound grid sees and changes the same
        /// rows that this class saves.
        /// </summary>
        public DataTable GetFilesDataTable()
        {
            return ds_XML.Tables[xdf_Field.DataTable];
        }
        /// <summary>
        /// Builds a detached row for one image file. The row belongs to a new, separate table, so
        /// callers must copy its values into the working table. DoWork does this by column index.
        /// </summary>
        public DataRow CreateXMLRecord(FileInfo fi_File, bool AssignCategories)
        {
            DataRow dr_row = GetDataTableStructure(DataTableType.FULL).NewRow();
            // Every column starts as a single space, so no field is left DBNull, including the
            // URL, image and crop columns that nothing else here sets.
            for (int i = 0; i < dr_row.ItemArray.Length; i++)
            {
                dr_row[i] = " ";
            }

            // Catalogue defaults go in first. The file-specific values and the status flags are
            // written after them.
            UpdateCurrentRecordWithStaticCataLookProperties(dr_row);

            dr_row[xdf_Field.ProdName] = fi_File.Name;
            dr_row[xdf_Field.ProductNumber] = fi_File.Name;
            // This sets ReadyForExport to "false". It has to run before the AssignCategories
            // block, which may set that column to "true".
            UpdateCurrentRecordWithStaticExtendedData(dr_row);
            dr_row[xdf_Field.HddFullFileName] = fi_File.FullName;
            // Stored as a date string plus a long time string. DoWork builds its duplicate check
            // from the same two parts, so the two formats must stay identical.
            dr_row[xdf_Field.FileDateTime] = fi_File.CreationTime.ToShortDateString() + " " + fi_File.CreationTime.ToLongTimeString();

            if (AssignCategories)
            {
                // With AssignCategories the creation hour becomes the keyword. For example, a file
                // created at 14:05 gets "14", and the row is marked ready for export at once with
                // empty import IDs.
                dr_row[xdf_Field.KeyWords] = fi_File.CreationTime.Hour.ToString();
                dr_row[xdf_Field.AdvCatsImportIDs] = "";
                dr_row[xdf_Field.ReadyForExport] = "true";
            }
            return dr_row;
        }

        /// <summary>
        /// Sets the status columns of a new row to "not ready" and "not deleted" and writes the
        /// literal "???" as the import descriptions.
        /// </summary>
        private void UpdateCurrentRecordWithStaticExtendedData(DataRow dr_Update)
        {
            dr_Update[xdf_Field.AdvCatsImportDescriptions] = "???";
            dr_Update[xdf_Field.ReadyForExport] = "false";
            dr_Update[xdf_Field.Deleted] = "false";
        }

        /// <summary>
        /// Copies the catalogue defaults from the property object given to the constructor into the
        /// row. The Width and Height columns take JpgWidth and JpgHeight. The export calls this
        /// method again on live rows, so any edits to these columns are replaced by the current
        /// property values.
        /// </summary>
        private void UpdateCurrentRecordWithStaticCataLookProperties(DataRow dr_Update)
        {
            dr_Update[xdf_Field.Category1ImportID] = this.clp.Category1ImportID;
            dr_Update[xdf_Field.Category1Name] = this.clp.Category1Name;
            dr_Update[xdf_Field.Category1Description] = this.clp.Category1Description;
            dr_Update[xdf_Field.Category1Image] = this.clp.Category1Image;
            dr_Update[xdf_Field.Category2ImportID] = this.clp.Category2ImportID;
            dr_Update[xdf_Field.Category2Name] = this.clp.Category2Name;
            dr_Update[xdf_Field.Category2Description] = this.clp.Category2Description;
            dr_Update[xdf_Field.Category2Image] = this.clp.Category2Image;
            dr_Update[xdf_Field.Category3] = this.clp.Category3;
            dr_Update[xdf_Field.EAN] = this.clp.EAN;
            dr_Update[xdf_Field.ISBN] = this.clp.ISBN;
            dr_Update[xdf_Field.Free1] = this.clp.Free1;
            dr_Update[xdf_Field.Free2] = this.clp.Free2;
            dr_Update[xdf_Field.Free3] = this.clp.Free3;
            dr_Update[xdf_Field.UnitCost] = this.clp.UnitCost;
            dr_Update[xdf_Field.UnitCost2] = this.clp.UnitCost2;
            dr_Update[xdf_Field.UnitCost3] = this.clp.UnitCost3;
            dr_Update[xdf_Field.UnitCost4] = this.clp.UnitCost4;
            dr_Update[xdf_Field.UnitCost5] = this.clp.UnitCost5;
            dr_Update[xdf_Field.UnitCost6] = this.clp.UnitCost6;
            dr_Update[xdf_Field.Description] = this.clp.Description;
            dr_Update[xdf_Field.DescriptionHTML] = this.clp.DescriptionHTML;
            dr_Update[xdf_Field.Stock] = this.clp.Stock;
            dr_Update[xdf_Field.Weight] = this.clp.Weight;
            dr_Update[xdf_Field.Volume] = this.clp.Volume;
            dr_Update[xdf_Field.Length] = this.clp.Length;
            dr_Update[xdf_Field.Width] = this.clp.JpgWidth;
            dr_Update[xdf_Field.Height] = this.clp.JpgHeight;
            dr_Update[xdf_Field.FreightCosts1] = this.clp.FreightCosts1;
            dr_Update[xdf_Field.FreightCosts2] = this.clp.FreightCosts2;
            dr_Update[xdf_Field.Featured] = this.clp.Featured;
            dr_Update[xdf_Field.SalePrice] = this.clp.SalePrice;
            dr_Update[xdf_Field.SaleStart] = this.clp.SaleStart;
            dr_Update[xdf_Field.SaleEnd] = this.clp.SaleEnd;
            dr_Update[xdf_Field.Archive] = this.clp.Archive;
            dr_Update[xdf_Field.CreatedByUser] = this.clp.CreatedByUser;
            dr_Update[xdf_Field.BulkPriceLimit1] = this.clp.BulkPriceLimit1;
            dr_Update[xdf_Field.BulkPriceLimit2] = this.clp.BulkPriceLimit2;
            dr_Update[xdf_Field.BulkPriceLimit3] = this.clp.BulkPriceLimit3;
            dr_Update[xdf_Field.BulkPriceLimit4] = this.clp.BulkPriceLimit4;
            dr_Update[xdf_Field.BulkPriceLimit5] = this.clp.BulkPriceLimit5;
            dr_Update[xdf_Field.DateCreated] = this.clp.DateCreated;
            dr_Update[xdf_Field.RoleID] = this.clp.RoleID;
            dr_Update[xdf_Field.SubscriptionPeriod] = this.clp.SubscriptionPeriod;
            dr_Update[xdf_Field.RecurringBilling] = this.clp.RecurringBilling;
            dr_Update[xdf_Field.TaxExempt] = this.clp.TaxExempt;
            dr_Update[xdf_Field.ShipExempt] = this.clp.ShipExempt;
            dr_Update[xdf_Field.InsuredValue] = this.clp.InsuredValue;
            dr_Update[xdf_Field.PublicationStart] = this.clp.PublicationStart;
            dr_Update[xdf_Field.PublicationEnd] = this.clp.PublicationEnd;
            dr_Update[xdf_Field.Status] = this.clp.Status;
            dr_Update[xdf_Field.DonationItem] = this.clp.DonationItem;
            dr_Update[xdf_Field.PayPalSubsrciption] = this.clp.PayPalSubsrciption;
            dr_Update[xdf_Field.UserRoleFees] = this.clp.UserRoleFees;
        }

        /// <summary>
        /// Tags the current row with the entered start numbers. It marks the row ready for export,
        /// derives the import IDs and descriptions from those numbers and saves at once. An empty
        /// string leaves the row unchanged and skips the save.
        /// </summary>
        public void UpdateCurrentRecord(String StartNumbers)
        {
            if (StartNumbers != "")
            {
                ds_XML.Tables[xdf_Field.DataTable].Rows[i_NextRowNumber2Edit][xdf_Field.KeyWords] = StartNumbers;
                ds_XML.Tables[xdf_Field.DataTable].Rows[i_NextRowNumber2Edit][xdf_Field.ReadyForExport] = "true";
                // The import IDs come from the database client and the descriptions from the
                // category ranges. Both are derived from the same start-number string, so they
                // describe the same categories.
                ds_XML.Tables[xdf_Field.DataTable].Rows[i_NextRowNumber2Edit][xdf_Field.AdvCatsImportIDs] = this.c_DbClient.GetAdvImportIDs(StartNumbers, false); 
                ds_XML.Tables[xdf_Field.DataTable].Rows[i_NextRowNumber2Edit][xdf_Field.AdvCatsImportDescriptions] = this.c_CatRanges.GetAdvImportDescription(StartNumbers);
                // Saving here writes the whole DataSet after each tag, so a crash loses at most
                // the edits since the last tag.
                SaveXmlFile();
            }

        }


        /// <summary>
        /// Returns the keyword text of the current row. An exception here, for example while the
        /// index is still -1, is logged and turned into an empty string.
        /// </summary>
        public string GetCurrentRecordKeyWords()
        {
            try
            {
                return ds_XML.Tables[xdf_Field.DataTable].Rows[i_NextRowNumber2Edit][xdf_Field.KeyWords].ToString();
            }
            catch (Exception exc)
            {
                this.c_Debugging.CatchException("GetCurrentRecordKeyWords", exc.Message, exc);
                String str_MsgBoxMessage = exc.Message;
                return "";
            }
        }

        /// <summary>
        /// Writes datatable into xml
        /// </summary>
        public void SaveXmlFile()
        {
            // WriteSchema stores the table schema with the data, so reading the file back restores
            // the same columns and table name.
            this.fwr_WriteRead.WriteDataSetXmlFile(ds_XML, str_XmlFileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Creates an empty "Items" table with all file and catalogue columns, each typed as
        /// string. The lookups in this class go through xdf_Field.DataTable, so that name must
        /// match this table name.
        /// </summary>
        private DataTable GetDataTableStructure(DataTableType TableType)
        {
            // Column names come from xdf_Field, so renaming a field there changes both the saved
            // XML and the export.
            DataTable dt_FileDatatable = new DataTable("Items");

            this.dc_Category1ImportID = new DataColumn(xdf_Field.Category1ImportID, System.Type.GetType("System.String"));
            this.dc_Category1Name = new DataColumn(xdf_Field.Category1Name, System.Type.GetType("System.String"));
            this.dc_Category1Description = new DataColumn(xdf_Field.Category1Description, System.Type.GetType("System.String"));
            this.dc_Category1Image = new DataColumn(xdf_Field.Category1Image, System.Type.GetType("System.String"));
            this.dc_Category2ImportID = new DataColumn(xdf_Field.Category2ImportID, System.Type.GetType("System.String"));
            this.dc_Category2Name = new DataColumn(xdf_Field.Category2Name, System.Type.GetType("System.String"));
            this.dc_Category2Description = new DataColumn(xdf_Field.Category2Description, System.Type.GetType("System.String"));
            this.dc_Category2Image = new DataColumn(xdf_Field.Category2Image, System.Type.GetType("System.String"));
            this.dc_ProductName = new DataColumn(xdf_Field.ProdName, System.Type.GetType("System.String"));
            this.dc_ProductNumber = new DataColumn(xdf_Field.ProductNumber, System.Type.GetType("System.String"));
            this.dc_Category3 = new DataColumn(xdf_Field.Category3, System.Type.GetType("System.String"));
            this.dc_EAN = new DataColumn(xdf_Field.EAN, System.Type.GetType("System.String"));
            this.dc_ISBN = new DataColumn(xdf_Field.ISBN, System.Type.GetType("System.String"));
            this.dc_Free1 = new DataColumn(xdf_Field.Free1, System.Type.GetType("System.String"));
            this.dc_Free2 = new DataColumn(xdf_Field.Free2, System.Type.GetType("System.String"));
            this.dc_Free3 = new DataColumn(xdf_Field.Free3, System.Type.GetType("System.String"));
            this.dc_KeyWords = new DataColumn(xdf_Field.KeyWords, System.Type.GetType("System.String"));
            this.dc_ProductImage = new DataColumn(xdf_Field.ProductImage, System.Type.GetType("System.String"));
            this.dc_UnitCost = new DataColumn(xdf_Field.UnitCost, System.Type.GetType("System.String"));
            this.dc_UnitCost2 = new DataColumn(xdf_Field.UnitCost2, System.Type.GetType("System.String"));
            this.dc_UnitCost3 = new DataColumn(xdf_Field.UnitCost3, System.Type.GetType("System.String"));
            this.dc_UnitCost4 = new DataColumn(xdf_Field.UnitCost4, System.Type.GetType("System.String"));
            this.dc_UnitCost5 = new DataColumn(xdf_Field.UnitCost5, System.Type.GetType("System.String"));
            this.dc_UnitCost6 = new DataColumn(xdf_Field.UnitCost6, System.Type.GetType("System.String"));
            this.dc_Description = new DataColumn(xdf_Field.Description, System.Type.GetType("System.String"));
            this.dc_DescriptionHTML = new DataColumn(xdf_Field.DescriptionHTML, System.Type.GetType("System.String"));
            this.dc_URL = new DataColumn(xdf_Field.URL, System.Type.GetType("System.String"));
            this.dc_Stock = new DataColumn(xdf_Field.Stock, System.Type.GetType("System.String"));
            this.dc_Weight = new DataColumn(xdf_Field.Weight, System.Type.GetType("System.String"));
            this.dc_Volume = new DataColumn(xdf_Field.Volume, System.Type.GetType("System.String"));
            this.dc_Length = new DataColumn(xdf_Field.Length, System.Type.GetType("System.String"));
            this.dc_Width = new DataColumn(xdf_Field.Width, System.Type.GetType("System.String"));
            this.dc_Height = new DataColumn(xdf_Field.Height, System.Type.GetType("System.String"));
            this.dc_FreightCosts1 = new DataColumn(xdf_Field.FreightCosts1, System.Type.GetType("System.String"));
            this.dc_FreightCosts2 = new DataColumn(xdf_Field.FreightCosts2, System.Type.GetType("System.String"));
            this.dc_Featured = new DataColumn(xdf_Field.Featured, System.Type.GetType("System.String"));
            this.dc_SalePrice = new DataColumn(xdf_Field.SalePrice, System.Type.GetType("System.String"));
            this.dc_SaleStart = new DataColumn(xdf_Field.SaleStart, System.Type.GetType("System.String"));
            this.dc_SaleEnd = new DataColumn(xdf_Field.SaleEnd, System.Type.GetType("System.String"));
            this.dc_DownLoad = new DataColumn(xdf_Field.Download, System.Type.GetType("System.String"));
            this.dc_ZIPPassWord = new DataColumn(xdf_Field.ZIPPassWord, System.Type.GetType("System.String"));
            this.dc_DownLoadFile = new DataColumn(xdf_Field.DownLoadFile, System.Type.GetType("System.String"));
            this.dc_Archive = new DataColumn(xdf_Field.Archive, System.Type.GetType("System.String"));
            this.dc_CreatedByUser = new DataColumn(xdf_Field.CreatedByUser, System.Type.GetType("System.String"));
            this.dc_BulkPriceLimit1 = new DataColumn(xdf_Field.BulkPriceLimit1, System.Type.GetType("System.String"));
            this.dc_BulkPriceLimit2 = new DataColumn(xdf_Field.BulkPriceLimit2, System.Type.GetType("System.String"));
            this.dc_BulkPriceLimit3 = new DataColumn(xdf_Field.BulkPriceLimit3, System.Type.GetType("System.String"));
            this.dc_BulkPriceLimit4 = new DataColumn(xdf_Field.BulkPriceLimit4, System.Type.GetType("System.String"));
            this.dc_BulkPriceLimit5 = new DataColumn(xdf_Field.BulkPriceLimit5, System.Type.GetType("System.String"));
            this.dc_DateCreated = new DataColumn(xdf_Field.DateCreated, System.Type.GetType("System.String"));
            this.dc_RoleID = new DataColumn(xdf_Field.RoleID, System.Type.GetType("System.String"));
            this.dc_SubscriptionPeriod = new DataColumn(xdf_Field.SubscriptionPeriod, System.Type.GetType("System.String"));
            this.dc_RecurringBilling = new DataColumn(xdf_Field.RecurringBilling, System.Type.GetType("System.String"));
            this.dc_TaxExempt = new DataColumn(xdf_Field.TaxExempt, System.Type.GetType("System.String"));
            this.dc_ShipExempt = new DataColumn(xdf_Field.ShipExempt, System.Type.GetType("System.String"));
            this.dc_InsuredValue = new DataColumn(xdf_Field.InsuredValue, System.Type.GetType("System.String"));
            this.dc_PublicationStart = new DataColumn(xdf_Field.PublicationStart, System.Type.GetType("System.String"));
            this.dc_PublicationEnd = new DataColumn(xdf_Field.PublicationEnd, System.Type.GetType("System.String"));
            this.dc_Status = new DataColumn(xdf_Field.Status, System.Type.GetType("System.String"));
            this.dc_DonationItem = new DataColumn(xdf_Field.DonationItem, System.Type.GetType("System.String"));
            this.dc_PayPalSubscription = new DataColumn(xdf_Field.PayPalSubsrciption, System.Type.GetType("System.String"));
            this.dc_UseRoleFees = new DataColumn(xdf_Field.UserRoleFees, System.Type.GetType("System.String"));
            this.dc_AdvCatsImportIDs = new DataColumn(xdf_Field.AdvCatsImportIDs, System.Type.GetType("System.String"));
            this.dc_AdvCatsImportDescriptions = new DataColumn(xdf_Field.AdvCatsImportDescriptions, System.Type.GetType("System.String"));
            this.dc_HddFullFileName = new DataColumn(xdf_Field.HddFullFileName, System.Type.GetType("System.String"));
            this.dc_FileDateTime = new DataColumn(xdf_Field.FileDateTime, System.Type.GetType("System.String"));
            this.dc_ReadyForExport = new DataColumn(xdf_Field.ReadyForExport, System.Type.GetType("System.String"));
            this.dc_Deleted = new DataColumn(xdf_Field.Deleted, System.Type.GetType("System.String"));
            this.dc_ImgCropPosX = new DataColumn(xdf_Field.ImgCropPosX, System.Type.GetType("System.String"));
            this.dc_ImgCropPosY = new DataColumn(xdf_Field.ImgCropPosY, System.Type.GetType("System.String"));
            this.dc_ImgCropWidth = new DataColumn(xdf_Field.ImgCropWidth, System.Type.GetType("System.String"));
            this.dc_ImgCropHeight = new DataColumn(xdf_Field.ImgCropHeight, System.Type.GetType("System.String"));


            // The order of these Add calls sets the column ordinals. CreateXMLRecord rows are
            // copied into the working table by index in DoWork, so a loaded XML file must have its
            // columns in the same order.
            dt_FileDatatable.Columns.Add(this.dc_Category1ImportID);
            dt_FileDatatable.Columns.Add(this.dc_Category1Name);
            dt_FileDatatable.Columns.Add(this.dc_Category1Description);
            dt_FileDatatable.Columns.Add(this.dc_Category1Image);
            dt_FileDatatable.Columns.Add(this.dc_Category2ImportID);
            dt_FileDatatable.Columns.Add(this.dc_Category2Name);
            dt_FileDatatable.Columns.Add(this.dc_Category2Description);
            dt_FileDatatable.Columns.Add(this.dc_Category2Image);
            dt_FileDatatable.Columns.Add(this.dc_ProductName);
            dt_FileDatatable.Columns.Add(this.dc_ProductNumber);
            dt_FileDatatable.Columns.Add(this.dc_Category3);
            dt_FileDatatable.Columns.Add(this.dc_EAN);
            dt_FileDatatable.Columns.Add(this.dc_ISBN);
            dt_FileDatatable.Columns.Add(this.dc_Free1);
            dt_FileDatatable.Columns.Add(this.dc_Free2);
            dt_FileDatatable.Columns.Add(this.dc_Free3);
            dt_FileDatatable.Columns.Add(this.dc_KeyWords);
            dt_FileDatatable.Columns.Add(this.dc_ProductImage);
            dt_FileDatatable.Columns.Add(this.dc_UnitCost);
            dt_FileDatatable.Columns.Add(this.dc_UnitCost2);
            dt_FileDatatable.Columns.Add(this.dc_UnitCost3);
            dt_FileDatatable.Columns.Add(this.dc_UnitCost4);
            dt_FileDatatable.Columns.Add(this.dc_UnitCost5);
            dt_FileDatatable.Columns.Add(this.dc_UnitCost6);
            dt_FileDatatable.Columns.Add(this.dc_Description);
            dt_FileDatatable.Columns.Add(this.dc_DescriptionHTML);
            dt_FileDatatable.Columns.Add(this.dc_URL);
            dt_FileDatatable.Columns.Add(this.dc_Stock);
            dt_FileDatatable.Columns.Add(this.dc_Weight);
            dt_FileDatatable.Columns.Add(this.dc_Volume);
            dt_FileDatatable.Columns.Add(this.dc_Length);
            dt_FileDatatable.Columns.Add(this.dc_Width);
            dt_FileDatatable.Columns.Add(this.dc_Height);
            dt_FileDatatable.Columns.Add(this.dc_FreightCosts1);
            dt_FileDatatable.Columns.Add(this.dc_FreightCosts2);
            dt_FileDatatable.Columns.Add(this.dc_Featured);
            dt_FileDatatable.Columns.Add(this.dc_SalePrice);
            dt_FileDatatable.Columns.Add(this.dc_SaleStart);
            dt_FileDatatable.Columns.Add(this.dc_SaleEnd);
            dt_FileDatatable.Columns.Add(this.dc_DownLoad);
            dt_FileDatatable.Columns.Add(this.dc_ZIPPassWord);
            dt_FileDatatable.Columns.Add(this.dc_DownLoadFile);
            dt_FileDatatable.Columns.Add(this.dc_Archive);
            dt_FileDatatable.Columns.Add(this.dc_CreatedByUser);
            dt_FileDatatable.Columns.Add(this.dc_BulkPriceLimit1);
            dt_FileDatatable.Columns.Add(this.dc_BulkPriceLimit2);
            dt_FileDatatable.Columns.Add(this.dc_BulkPriceLimit3);
            dt_FileDatatable.Columns.Add(this.dc_BulkPriceLimit4);
            dt_FileDatatable.Columns.Add(this.dc_BulkPriceLimit5);
            dt_FileDatatable.Columns.Add(this.dc_DateCreated);
            dt_FileDatatable.Columns.Add(this.dc_RoleID);
            dt_FileDatatable.Columns.Add(this.dc_SubscriptionPeriod);
            dt_FileDatatable.Columns.Add(this.dc_RecurringBilling);
            dt_FileDatatable.Columns.Add(this.dc_TaxExempt);
            dt_FileDatatable.Columns.Add(this.dc_ShipExempt);
            dt_FileDatatable.Columns.Add(this.dc_InsuredValue);
            dt_FileDatatable.Columns.Add(this.dc_PublicationStart);
            dt_FileDatatable.Columns.Add(this.dc_PublicationEnd);
            dt_FileDatatable.Columns.Add(this.dc_Status);
            dt_FileDatatable.Columns.Add(this.dc_DonationItem);
            dt_FileDatatable.Columns.Add(this.dc_PayPalSubscription);
            dt_FileDatatable.Columns.Add(this.dc_UseRoleFees);
            dt_FileDatatable.Columns.Add(this.dc_AdvCatsImportIDs);
            dt_FileDatatable.Columns.Add(this.dc_AdvCatsImportDescriptions);
            dt_FileDatatable.Columns.Add(this.dc_HddFullFileName);
            dt_FileDatatable.Columns.Add(this.dc_FileDateTime);
            dt_FileDatatable.Columns.Add(this.dc_ReadyForExport);
            dt_FileDatatable.Columns.Add(this.dc_Deleted);
            dt_FileDatatable.Columns.Add(this.dc_ImgCropPosX);
            dt_FileDatatable.Columns.Add(this.dc_ImgCropPosY);
            dt_FileDatatable.Columns.Add(this.dc_ImgCropWidth);
            dt_FileDatatable.Columns.Add(this.dc_ImgCropHeight);

            return dt_FileDatatable;
        }

        /// <summary>
        /// Scans the upload folder for new images while showing a progress dialog. It does not
        /// return until the worker has added the missing rows and saved the XML file.
        /// </summary>
        public void ReloadNewFiles(bool AssignCategories)
        {
            DirectoryInfo di_Source = new DirectoryInfo(str_ImageUploadPath);
            // This list is used only to size the dialog. The worker lists the folder again itself.
            FileInfo[] farr_Files = di_Source.GetFiles("*.jpg");

            // The dialog's item count equals the number of *.jpg files, which matches the single
            // progress step the worker reports per file.
            ld_Thumbs = new LoadingMessageDialog(farr_Files.Length, "Checking for new image files", false);
            this.ld_Thumbs.Show();
            // The flag is passed to DoWork as e.Argument and decides whether new rows are tagged
            // and marked ready at once.
            this.bw_SearchNewThumbs.RunWorkerAsync(AssignCategories);
            // Pumping the message loop while waiting lets the progress and completed events, which
            // run on this thread, update and close the dialog. Without it those events could not
            // run while this method waits.
            while (this.bw_SearchNewThumbs.IsBusy)
            {
                System.Windows.Forms.Application.DoEvents();
            }


        }



        /// <summary>
        /// Builds the catalogue export from the working rows. It asks for settings through three
        /// dialogs, applies the catalogue values and image URL to each selected row, and then
        /// either adds download data or copies the images into an export folder. The selected rows
        /// are written to CataLook.xml in the working folder.
        /// </summary>
        public void ExportCataLookData(CataLookProperties clp_CataLookData)
        {
            DataSet ds_CataLookExport = new DataSet("CataLook Export");
            string FileName, ExportPath, sProductImageIndex,DownLoadablePathWithName;
            FileInfo fi_FileInfo;
            DataTable dt_FilesToExport = new DataTable();
            string str_SqlFilter;
            ImageControls.Resize resize = new ImageControls.Resize();

            clp_CataLookData.ShowDialog();
            resize.ShowDialog();

            // Base URL put in front of each file name to form the product image link. For example,
            // a base of ".../img/" and the name "a.jpg" give ".../img/a.jpg".
            sProductImageIndex = clp_CataLookData.tb_ImageBaseURL.Text;
            DownLoadablePathWithName = clp_CataLookData.tb_DownloadableBaseURL.Text;

            Copyright cr_Copyright = new Copyright();
            cr_Copyright.ShowDialog();

            // The export table gets the same column layout as the working table, so ImportRow can
            // copy the rows column for column.
            ds_CataLookExport.Tables.Add(this.GetDataTableStructure(DataTableType.CATALOOK));

            // "1=1" is an always-true DataTable filter that selects every row. Otherwise only rows
            // marked ready are exported.
            if (clp_CataLookData.chk_ExportAllFiles.Checked)
            {
                str_SqlFilter = "1=1";
            }
            else
            {
                str_SqlFilter = xdf_Field.ReadyForExport + "= 'true'";
            }

            // Select returns the live rows of the working table, so the values set below also
            // change ds_XML in memory.
            DataRow[] dr_AllExportFiles = ds_XML.Tables[xdf_Field.DataTable].Select(str_SqlFilter);


            if (clp_CataLookData.chk_ExportFileDownloads.Checked)
            {
                foreach (DataRow drow_Row in dr_AllExportFiles)
                {
                    DataSet ds_DownLoadableXmlInfo = new DataSet();
                    // The download list is read again for every row. A row whose file has no entry
                    // there is exported without a download.
                    ds_DownLoadableXmlInfo = fwr_WriteRead.ReadDataSetXmlFile(str_XmlFileDir + @"\zipxml.xml");

                    dt_FilesToExport = ds_DownLoadableXmlInfo.Tables[0];

                    // Catalogue defaults are applied again at export time, so the latest property
                    // values win over those stored when the row was created.
                    this.UpdateCurrentRecordWithStaticCataLookProperties(drow_Row);
                    drow_Row[xdf_Field.ProductImage] = sProductImageIndex + drow_Row[xdf_Field.ProdName].ToString();
                    // The file path is matched against the original file name column of the
                    // download list. Single quotes are doubled for the filter syntax, so a path
                    // such as O'Neil.jpg becomes 'O''Neil.jpg'.
                    str_SqlFilter = "sOrgFileFullName = '" + drow_Row[xdf_Field.HddFullFileName].ToString().Replace("'", "''") + "'"; ;
                    DataRow[] dr_Filterd_Downloadables = dt_FilesToExport.Select(str_SqlFilter);
                    // Only the first matching download entry is used. The URL of the zip file is
                    // the base download URL followed by its zip file name.
                    if (dr_Filterd_Downloadables.Length > 0)
                    {
                        DataRow dr_Temp = dr_Filterd_Downloadables[0];
                        drow_Row[xdf_Field.Download] = "true";
                        drow_Row[xdf_Field.DownLoadFile] = DownLoadablePathWithName + dr_Temp["sZipFileName"].ToString();
                        drow_Row[xdf_Field.ZIPPassWord] = dr_Temp["sPassword"].ToString();
                    }
                    // A non-empty category ID from the dialog replaces the import IDs of every
                    // exported row.
                    if (clp_CataLookData.tb_CategoryIdAllExport.Text != "")
                    {
                        drow_Row[xdf_Field.AdvCatsImportIDs] = clp_CataLookData.tb_CategoryIdAllExport.Text;
                    }
                    // ImportRow adds a copy of the row to the export table, so later changes to
                    // the working row do not reach the export.
                    ds_CataLookExport.Tables[xdf_Field.DataTable].ImportRow(drow_Row);


                    fi_FileInfo = new FileInfo(drow_Row["HddFullFileName"].ToString());
                }
            }
            else
            {
                Image imgCopyrightPortrait=null;
                Image imgCopyrightLandscape=null;
                if (cr_Copyright.DoCopyright)
                {
                    imgCopyrightPortrait = Image.FromFile(cr_Copyright.tb_CopyrightImagePortrait.Text);
                    imgCopyrightLandscape = Image.FromFile(cr_Copyright.tb_CopyrightImageLandscape.Text);
                }
                foreach (DataRow drow_Row in dr_AllExportFiles)
                {
                    // Same per-row preparation as in download mode, without the download and
                    // category fields.
                    this.UpdateCurrentRecordWithStaticCataLookProperties(drow_Row);
                    drow_Row[xdf_Field.ProductImage] = sProductImageIndex + drow_Row[xdf_Field.ProdName].ToString();
                    ds_CataLookExport.Tables[xdf_Field.DataTable].ImportRow(drow_Row);
                    
                    fi_FileInfo = new FileInfo(drow_Row["HddFullFileName"].ToString());
                    // Copies go into a CataLookExport subfolder next to each source image, which
                    // is created on first use.
                    ExportPath = fi_FileInfo.Directory + "\\CataLookExport";
                    if (!Directory.Exists(ExportPath))
                    {
                        Directory.CreateDirectory(ExportPath);
                    }
                    // The copy is named after the ProductName column, which CreateXMLRecord filled
                    // with the file name.
                    FileName = ExportPath + "\\" + drow_Row["ProductName"].ToString();
                    // An existing copy is left alone, and no overlay is drawn for it. Running the
                    // export again processes only files that have no copy yet.
                    if (!File.Exists(FileName))
                    {
                        fi_FileInfo.CopyTo(FileName);
                        if (cr_Copyright.DoCopyright && File.Exists(cr_Copyright.tb_CopyrightImagePortrait.Text))
                        {
                            Graphics graph = null;
                            Image _image = Image.FromFile(FileName);
                            graph = Graphics.FromImage(_image);
                            // An image taller than wide, such as 3000 by 4000, gets the portrait
                            // overlay. Square and wider images get the landscape one. The overlay
                            // is stretched over the whole image.
                            if (_image.Height > _image.Width)
                            {                                
                                graph.DrawImage(imgCopyrightPortrait, 0, 0, _image.Width, _image.Height);
                            }
                            else
                            {
                                graph.DrawImage(imgCopyrightLandscape, 0, 0, _image.Width, _image.Height);
                            }
                            // Graphics.Save stores the drawing state, not the file. The overlay
                            // exists only in memory until the resized image is saved below.
                            graph.Save();
                            graph.Dispose();
                            Image _original = _image;
                            //WATERMARK-SHOP  image
                            _image = resize.ResizeImage(_image as Bitmap);
                            // ChangeExtension with null strips the extension, so "IMG_01.jpg" is
                            // saved as "IMG_01_CR.jpg" beside the plain copy.
                            _image.Save(Path.ChangeExtension(FileName, null) + "_CR.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                            _image.Dispose();
                            _original.Dispose();
                        }
                    }
                }
            }

            // Only the export table is written, as CataLook.xml in the working folder. The values
            // applied to the working rows above stay in memory until the next save.
            fwr_WriteRead.WriteDataTableXmlFile(ds_CataLookExport.Tables[xdf_Field.DataTable], this.str_XmlFileDir + @"\" + this.str_CataLookXmlFileName);
        }


        #region  Properties
        /// <summary>
        /// Define if only for export not yet archived files are shown in GetNextFile() and GetPreviousFile()
        /// </summary>
        public bool ShowOnlyNewFiles
        {
            set
            {
                b_ShowOnlyNewFiles = value;
            }
            get
            {
                return b_ShowOnlyNewFiles;
            }
        }
        #endregion
        #region  Methods
        /// <summary>
        /// Sets the deleted flag of the current row. It does not save; the change is written by the
        /// next SaveXmlFile or UpdateCurrentRecord call.
        /// </summary>
        public void DeleteUnDeleteFile(bool Deleted)
        {
            if (Deleted)
            {
                ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit][xdf_Field.Deleted] = "true";
            }
            else
            {
                ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit][xdf_Field.Deleted] = "false";
            }
        }
        /// <summary>
        /// Compares against the exact lowercase "true" that this class writes. Any other text,
        /// including an empty cell, reads as not deleted.
        /// </summary>
        public bool GetCurrentRecordImageDeletedStatus()
        {
            if (ds_XML.Tables[xdf_Field.DataTable].Rows[this.i_NextRowNumber2Edit][xdf_Field.Deleted].ToString() == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Background Workers


        /// <summary>
        /// Search every file that is newly created
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_SearchNewThumbs_DoWork(object sender, DoWorkEventArgs e)
        {
            // The flag comes from ReloadNewFiles and is handed to CreateXMLRecord for each new
            // file.
            bool AssignCategories = (bool)e.Argument;
            int progress = 0;
            DirectoryInfo di_Source = new DirectoryInfo(str_ImageUploadPath);
            FileInfo[] farr_Files = di_Source.GetFiles("*.jpg");
            foreach (FileInfo fi_Source in di_Source.GetFiles("*.jpg"))
            {
                progress += 1;
                // Each file adds one step to the dialog, whose total was set to the file count.
                bw_SearchNewThumbs.ReportProgress(1);
                // A file counts as already listed when a row has the same product number and a
                // FileDateTime string at or after the file's creation time string. Quotes in the
                // name are doubled, so "it's.jpg" becomes 'it''s.jpg' in the filter.
                string str_SqlFilter = xdf_Field.ProductNumber + " = '" + fi_Source.Name.Replace("'", "''") + "' AND " + xdf_Field.FileDateTime
                    + " >= '" + fi_Source.CreationTime.ToShortDateString() + " " + fi_Source.CreationTime.ToLongTimeString() + "'";
                DataRow[] dr_Row = ds_XML.Tables[xdf_Field.DataTable].Select(str_SqlFilter);
                // Only files with no matching row get a new record. Files that are already listed
                // keep their keywords and marks.
                if (dr_Row.Length == 0)
                {
                    DataRow drow_New = CreateXMLRecord(fi_Source, AssignCategories);
                    // The new row is created from the working table so that it can be added there.
                    // The detached row from CreateXMLRecord belongs to a different table.
                    DataRow drow_Insert = ds_XML.Tables[xdf_Field.DataTable].NewRow();
                    // Values are copied by column index as strings. This relies on both tables
                    // sharing the column order set in GetDataTableStructure.
                    for (int i = drow_New.ItemArray.Length - 1; i >= 0; i--)
                    {
                        drow_Insert[i] = drow_New[i].ToString();
                    }
                    ds_XML.Tables[xdf_Field.DataTable].Rows.Add(drow_Insert);
                }
            }
            // The whole set is saved after the scan, even when no row was added.
            fwr_WriteRead.WriteDataSetXmlFile(ds_XML, str_XmlFileName, XmlWriteMode.WriteSchema);
        }

        private void bw_LoadThumbs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the dialog that ReloadNewFiles opened, which also lets its wait loop see the
            // worker is no longer busy.
            this.ld_Thumbs.Close();
        }

        private void bw_LoadThumbs_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Adds each reported step to the dialog's completed count, one per scanned file.
            this.ld_Thumbs.ItemsCompleted += e.ProgressPercentage;

        }
        #endregion
    }
}
