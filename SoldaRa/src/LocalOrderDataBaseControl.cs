/*
 * Loads the ProductOption, CompanyInfo and SalesSettings tables through one OLE DB connection
 * string into a DataSet held for the object's lifetime, and writes changes back. The constructor
 * fills all three through FillDataTable, which retries failed reads. Each table keeps its own
 * connection and adapter, with a command builder supplying the insert, update and delete commands
 * that the private Update methods use. The public UpdateDefault methods copy caller data into the
 * cached rows and then push them to the database, and the Refresh methods reload a table in place.
 * The two properties hand out the cached tables themselves.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace SoldaRa
{
    class LocalOrderDataBaseControl
    {
        /// <summary>
        /// These names serve as the DataTable names given in FillDataTable and as the keys for
        /// every lookup in ds_LocalOrderDataBase, and they match the table names in the SELECT
        /// texts.
        /// </summary>
        public struct LocalOrderTableNames
        {
            public const string ProductOption = "ProductOption";
            public const string CompanyInfo = "CompanyInfo";
            public const string SalesSettings = "SalesSettings";

        }
        /// <summary>
        /// The same attempt cap is used by FillDataTable and by the product option and sales
        /// settings writers.
        /// </summary>
        private int i_MaxReadRetryDB = 10;  //the number of times to retry DB connection if first fail
        private int i_MaxRandomDelayTime_ms = 250;    // the max time to attempt another connection
        private int i_BaseDelay_ms = 100;     //added to the max random delay
        /// <summary>
        /// There is one adapter per table, reused for both filling and writing, so the commands its
        /// builder generates are derived from that table's SELECT.
        /// </summary>
        private OleDbDataAdapter ole_Adapter_CompanyInfo, ole_Adapter_ProductOption, ole_Adapter_SalesSettings;
        private OleDbConnection ole_Conn_CompanyInfo, ole_Conn_ProductOption, ole_Conn_SalesSettings;
        /// <summary>
        /// This empty set is replaced in the constructor by the one ConnectAndFillDataTable
        /// returns; all later reads and writes go through that replacement.
        /// </summary>
        private DataSet ds_LocalOrderDataBase = new DataSet();
        /// <summary>
        /// Read from the application settings when the object is created, before the constructor
        /// body runs.
        /// </summary>
        private string str_CurrentCartConnectionString = Properties.Settings.Default.ConnectionStringLocalOrder;

        private ValidationControls.ValidationMethods c_ValidationMethods = new ValidationControls.ValidationMethods();
        private DebugAndLog.Debugging c_Debugging = new DebugAndLog.Debugging();


        //----------------------------------------
        //Constructors and top level methods
        //----------------------------------------
        public LocalOrderDataBaseControl()
        {
            // Runs the reads immediately, so creating the object blocks until all three tables
            // have loaded or their retries have run out, at up to ten pauses of under 35 ms each
            // per table.
            ds_LocalOrderDataBase = ConnectAndFillDataTable(str_CurrentCartConnectionString);
        }


        #region Main methods to create, connect, fill and update database

        //----------------------------------------
        //Connect and initialize DB methods
        //----------------------------------------
        private DataSet ConnectAndFillDataTable(string ConnectionString)
        {
            // Collects all three tables, not only ProductOption.
            DataSet ProductOptionDataSet = new DataSet();

            // Each table gets its own connection, so opening and closing one in FillDataTable or a
            // Refresh method does not touch the others.
            ole_Conn_ProductOption = new OleDbConnection(ConnectionString);
            OleDbCommand oleCmd_ProductOption = new OleDbCommand("SELECT * FROM ProductOption", ole_Conn_ProductOption);
            ole_Adapter_ProductOption = new OleDbDataAdapter(oleCmd_ProductOption);
            // The builder is kept only in a local, but it attaches itself to the adapter and
            // generates the INSERT, UPDATE and DELETE commands that a later adapter Update needs;
            // for that, the SELECT * result must include a primary key.
            OleDbCommandBuilder oleBuilder_ProductOption = new OleDbCommandBuilder(ole_Adapter_ProductOption);
            // The table is added even when every fill attempt failed, so the name lookups
            // elsewhere still find it, though it may then have no rows or columns.
            ProductOptionDataSet.Tables.Add(FillDataTable(LocalOrderTableNames.ProductOption,
                                                          ole_Adapter_ProductOption, ole_Conn_ProductOption));

            ole_Conn_CompanyInfo = new OleDbConnection(ConnectionString);
            OleDbCommand oleCmd_CompanyInfo = new OleDbCommand("SELECT * FROM CompanyInfo", ole_Conn_CompanyInfo);
            ole_Adapter_CompanyInfo = new OleDbDataAdapter(oleCmd_CompanyInfo);
            OleDbCommandBuilder oleBuilder_CompanyInfo = new OleDbCommandBuilder(ole_Adapter_CompanyInfo);
            ProductOptionDataSet.Tables.Add(FillDataTable(LocalOrderTableNames.CompanyInfo,
                                                          ole_Adapter_CompanyInfo, ole_Conn_CompanyInfo));

            ole_Conn_SalesSettings = new OleDbConnection(ConnectionString);
            OleDbCommand oleCmd_SalesSettings = new OleDbCommand("SELECT * FROM SalesSettings", ole_Conn_SalesSettings);
            ole_Adapter_SalesSettings = new OleDbDataAdapter(oleCmd_SalesSettings);
            OleDbCommandBuilder oleBuilder_SalesSettings = new OleDbCommandBuilder(ole_Adapter_SalesSettings);
            ProductOptionDataSet.Tables.Add(FillDataTable(LocalOrderTableNames.SalesSettings,
                                                          ole_Adapter_SalesSettings, ole_Conn_SalesSettings));

            return ProductOptionDataSet;
        }


        //
        //This is the main initialization method.  Sets the DB to open (multiple try)
        //and fills the tables.
        //
        private DataTable FillDataTable(string TableName, OleDbDataAdapter oleAdapter, OleDbConnection ole_Conn)
        {
            // Named with the table constant so that the DataSet lookups by that name find it.
            DataTable InitTable = new DataTable(TableName);
            bool b_Done = false;
            int i_NumTries = 0;
            Random rdelay = new Random();

            // Allows up to i_MaxReadRetryDB (10) attempts; the loop ends at the first attempt that
            // both opens the connection and fills the table.
            while (b_Done == false && i_NumTries < i_MaxReadRetryDB)
            {
                i_NumTries++;
                try
                {
                    // Opening explicitly keeps the connection open through Fill; otherwise Fill
                    // would open and close it by itself.
                    ole_Conn.Open();
                    oleAdapter.Fill(InitTable);
                    b_Done = true;    //if this is not hit before a possible exception 
                    //is thrown, the while loop will continue N more times.
                }
                catch (Exception DataBaseFillException)
                {
                    // The failure is logged on every attempt, not only on the last one.
                    c_Debugging.CatchException("FillDataTable",
                                               DataBaseFillException.Message,
                                               DataBaseFillException);

                    // TimeSpan(long) counts 100-nanosecond ticks, so Next((250 + 100) * 1000) =
                    // Next(350000) gives a pause from 0 up to just under 35 ms before the next
                    // try; the base delay is part of the random range, not a minimum.
                    System.Threading.Thread.Sleep(new TimeSpan(rdelay.Next(((int)(i_MaxRandomDelayTime_ms)
                                                                          + (int)(i_BaseDelay_ms)) * 1000)));
                }
                finally
                {
                    //Close connection down whether or not there was an open failure.
                    ole_Conn.Close();
                }
            }
            // After ten failures this holds whatever the attempts loaded, possibly nothing.
            return InitTable;
        }


        //
        //This method is used to acquire the Unique ID keys for the local orders
        //It will also be used by custom orders to request the Unique ID keys
        //from the local orders DB.  Will NOT write to database (must be followed
        //by a call to UpdateDefaultProductOptions
        //
        public int CreateUniqueID(DataTable FromTable, string IDColumn)
        {
            // Scans every row of FromTable for the largest value in IDColumn and returns one more.
            // Values the numeric check rejects are skipped, and the search starts from 0, so an
            // empty table, or one whose IDs are all non-numeric or negative, yields 1. Example:
            // IDs 3, "x" and 7 give 8.
            int highest = 0;
            for (int index = 0; index < FromTable.Rows.Count; index++)
            {
                // The value is checked as text first, so Convert.ToInt32 runs only on values that
                // pass the check; a DBNull becomes an empty string here.
                if ((c_ValidationMethods.isNumeric((FromTable.Rows[index][IDColumn]).ToString(), System.Globalization.NumberStyles.Integer))
                     && (Convert.ToInt32(FromTable.Rows[index][IDColumn]) > highest))
                {
                    highest = Convert.ToInt32(FromTable.Rows[index][IDColumn]);
                }
            }
            highest = highest + 1;   //make sure you have not used this now, so increment.
            return highest;
        }

        //
        //This method will overwrite the ProductOption Table.
        //And provide the input data table (passed by reference, we hope)
        //as the new ProductOption columns.
        //
        public void UpdateDefaultProductOptions(DataTable ProductOption)
        {
            // Marks every cached row as deleted; the matching database rows are removed only by
            // the Update call that follows.
            foreach (DataRow oldrow in ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption].Rows)  
            {
                oldrow.Delete();
            }

            //you have to refresh the product options and database in order to force
            //it empty on the database side.
            if (UpdateProductOptions() == -1)
            {
                // The delete was not written, so the marked rows are restored and nothing is added.
                ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption].RejectChanges();
                // Nothing from the input table is added on this path.
                return;
            }
            // Reloads the emptied table from the database, so it holds no rows before the new ones
            // are added.
            RefreshProductOptions();

            {
                // Copies eleven named columns from each input row. The ID column is not copied, so
                // the database assigns it, and the refresh below brings it back. An input table
                // missing any of these columns makes the DataRow indexer throw.
                for (int index = 0; index < ProductOption.Rows.Count; index++)
                {
                    DataRow newrow = ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption].NewRow();
                    newrow["Description"] = ProductOption.Rows[index]["Description"];
                    newrow["SizeDescription"] = ProductOption.Rows[index]["SizeDescription"];
                    newrow["Price"] = ProductOption.Rows[index]["Price"];
                    newrow["LayoutTemplateFile"] = ProductOption.Rows[index]["LayoutTemplateFile"];
                    newrow["Cost"] = ProductOption.Rows[index]["Cost"];
                    newrow["SortOrder"] = ProductOption.Rows[index]["SortOrder"];
                    newrow["MustShip"] = ProductOption.Rows[index]["MustShip"];
                    newrow["MustShipPrice"] = ProductOption.Rows[index]["MustShipPrice"];
                    newrow["MinPhotos"] = ProductOption.Rows[index]["MinPhotos"];
                    newrow["MaxPhotos"] = ProductOption.Rows[index]["MaxPhotos"];
                    newrow["ForceNote"] = ProductOption.Rows[index]["ForceNote"];
                    ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption].Rows.Add(newrow);
                }
                UpdateProductOptions();   // '<< send DB, not yet refresh-will have NEW ProductOption.
                RefreshProductOptions();  // '<<from SQLDB, to get true IDs, and SQL refined values.
            }
        }

        //
        //This method overwrites the values of the CompanyInfo Data Table
        //for the default info.
        //
        public void UpdateDefaultCompanyInfo(DataRow CompanyInfo)
        {
            // Overwrites row 0 only, so the cached CompanyInfo table must already hold a row; each
            // value goes through ToString, which turns a DBNull into an empty string.
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyName"] = CompanyInfo["CompanyName"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyStreetAddress"] = CompanyInfo["CompanyStreetAddress"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyZipCode"] = CompanyInfo["CompanyZipCode"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyCity"] = CompanyInfo["CompanyCity"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyRegion"] = CompanyInfo["CompanyRegion"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyPhone"] = CompanyInfo["CompanyPhone"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyFax"] = CompanyInfo["CompanyFax"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyEmail"] = CompanyInfo["CompanyEmail"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyWebSite"] = CompanyInfo["CompanyWebSite"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyTaxNumber"] = CompanyInfo["CompanyTaxNumber"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyFreeText1"] = CompanyInfo["CompanyFreeText1"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyFreeText2"] = CompanyInfo["CompanyFreeText2"].ToString();
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Rows[0]["CompanyFreeText3"] = CompanyInfo["CompanyFreeText3"].ToString();
            // Makes a single write attempt. Its result, including -1 on failure, is not passed on,
            // and the cache keeps the new values either way.
            UpdateCompanyInfo();
        }


        //
        //This method overwrites the SalesSettings table with the default data
        //(from, e.g. the LantaVanConfig or a previous order (XML save) or whatever.
        //
        public void UpdateDefaultSalesSettings(DataRow SalesSettings)
        {
            // Copies each value as an object, without ToString, into row 0 of the cached
            // SalesSettings table, which must already exist; every named column must be present in
            // both rows.
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ProductTaxRate"] = SalesSettings["ProductTaxRate"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ShippingTaxRate"] = SalesSettings["ShippingTaxRate"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ShippingCost"] = SalesSettings["ShippingCost"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["PrintShipOptionID"] = SalesSettings["PrintShipOptionID"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["FirstNameRequired"] = SalesSettings["FirstNameRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["LastNameRequired"] = SalesSettings["LastNameRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["StreetAddressRequired"] = SalesSettings["StreetAddressRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["CityRequired"] = SalesSettings["CityRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["RegionRequired"] = SalesSettings["RegionRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["PostCodeRequired"] = SalesSettings["PostCodeRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["EmailRequired"] = SalesSettings["EmailRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["PhoneRequired"] = SalesSettings["PhoneRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["MobilePhoneRequired"] = SalesSettings["MobilePhoneRequired"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["EmailListOption"] = SalesSettings["EmailListOption"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["CurrencyDenomination"] = SalesSettings["CurrencyDenomination"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["UsStyleTax"] = SalesSettings["UsStyleTax"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["InvoiceStartNo"] = SalesSettings["InvoiceStartNo"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["AutoPrintInvoice"] = SalesSettings["AutoPrintInvoice"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ValidateEmail"] = SalesSettings["ValidateEmail"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["EmailRegularExpr"] = SalesSettings["EmailRegularExpr"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["CopyrightText"] = SalesSettings["CopyrightText"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["CopyrightFont"] = SalesSettings["CopyrightFont"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["CopyrightColor"] = SalesSettings["CopyrightColor"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["CopyrightOpacity"] = SalesSettings["CopyrightOpacity"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["CopyrightCoverage"] = SalesSettings["CopyrightCoverage"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["SmallestChange"] = SalesSettings["SmallestChange"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ClientViewBackground"] = SalesSettings["ClientViewBackground"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["PreviewBackground"] = SalesSettings["PreviewBackground"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ShoppingCartBackground"] = SalesSettings["ShoppingCartBackground"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ThumbSizeX"] = SalesSettings["ThumbSizeX"];
            ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings].Rows[0]["ThumbSizeY"] = SalesSettings["ThumbSizeY"];
            // Written with the same retry loop as the product options; the count it returns is not
            // passed on.
            UpdateSalesSettings();
        }
        #endregion

        #region Database Update and Refresh methods

        //----------------------------------------
        //Updates and Refreshing of DB
        //----------------------------------------
        private int UpdateProductOptions()
        {
            // Writes the pending inserts, updates and deletes through the adapter, which opens and
            // closes its connection itself. Returns the number of rows affected, or -1 when all
            // ten attempts failed; a failed attempt followed by a success returns the success
            // count.
            bool b_Done = false;
            int i_NumTries = 0;
            int i_ItemsWritten = 0;
            Random rdelay = new Random();

            while (b_Done == false && i_NumTries < i_MaxReadRetryDB)
            {
                i_NumTries++;
                try
                {
                    i_ItemsWritten = ole_Adapter_ProductOption.Update(ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption]);
                    b_Done = true;
                }
                catch (Exception UpdateException)
                {
                    c_Debugging.CatchException("UpdateProductOptions",
                                               UpdateException.Message,
                                               UpdateException);
                    i_ItemsWritten = -1;
                    System.Threading.Thread.Sleep(new TimeSpan(rdelay.Next(((int)(i_MaxRandomDelayTime_ms)
                                                                          + (int)(i_BaseDelay_ms)) * 1000)));
                }
            }
            return i_ItemsWritten;
        }


        //
        //write the CompanyInfo table to the database.
        //
        private int UpdateCompanyInfo()
        {
            // Unlike the other writers, this makes only one attempt; on failure it logs, pauses
            // for up to about 35 ms and returns -1.
            int i_ItemsWritten = 0;
            Random rdelay = new Random();

            try
            {
                i_ItemsWritten = ole_Adapter_CompanyInfo.Update(ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo]);
            }
            catch (Exception UpdateException)
            {
                c_Debugging.CatchException("UpdateCompanyInfo",
                                           UpdateException.Message,
                                           UpdateException);
                i_ItemsWritten = -1;
                System.Threading.Thread.Sleep(new TimeSpan(rdelay.Next(((int)(i_MaxRandomDelayTime_ms)
                                                                      + (int)(i_BaseDelay_ms)) * 1000)));
            }
            return i_ItemsWritten;
        }

        //
        //Update the SalesSettins in the default Database
        //
        private int UpdateSalesSettings()
        {
            // Follows the same retry pattern as UpdateProductOptions and returns the rows
            // affected, or -1 after ten failures.
            bool b_Done = false;
            int i_NumTries = 0;
            int i_ItemsWritten = 0;
            Random rdelay = new Random();

            while (b_Done == false && i_NumTries < i_MaxReadRetryDB)
            {
                i_NumTries++;
                try
                {
                    i_ItemsWritten = ole_Adapter_SalesSettings.Update(ds_LocalOrderDataBase.Tables[LocalOrderTableNames.SalesSettings]);
                    b_Done = true;
                }
                catch (Exception UpdateException)
                {
                    c_Debugging.CatchException("UpdateSalesSettings",
                                               UpdateException.Message,
                                               UpdateException, "", true);
                    i_ItemsWritten = -1;
                    System.Threading.Thread.Sleep(new TimeSpan(rdelay.Next(((int)(i_MaxRandomDelayTime_ms)
                                                                          + (int)(i_BaseDelay_ms)) * 1000)));
                }
            }
            return i_ItemsWritten;
        }


        //
        //This method refreshes the CompanyInfo Table in the default DB
        //from the database.
        //
        public void RefreshCompanyInfo()
        {
            // Open comes before Clear, so when the database cannot be opened the cached rows stay
            // as they were, while a failure during Fill leaves the table cleared or partly filled.
            // Clearing first means the table ends up holding only what the database returned.
            try
            {
                ole_Conn_CompanyInfo.Open();
                ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo].Clear();
                ole_Adapter_CompanyInfo.Fill(ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo]);
            }
            catch (Exception ex_ReadingDataBase)
            {
                // Logs through a new Debugging object rather than through the c_Debugging field.
                DebugAndLog.Debugging b_RefreshCompanyInfo = new DebugAndLog.Debugging();
                b_RefreshCompanyInfo.CatchException("RefreshCompanyInfo()", ex_ReadingDataBase.Message, ex_ReadingDataBase);
            }
            finally
            {
                // Runs whether or not Open succeeded; closing a connection that is not open does
                // nothing.
                ole_Conn_CompanyInfo.Close();
            }
        }

        //
        //This method refreshes the ProductOption Table in the default DB
        //from the database.
        //
        public void RefreshProductOptions()
        {
            // Uses the same open, clear and fill sequence as RefreshCompanyInfo;
            // UpdateDefaultProductOptions calls it to pick up the IDs the database assigned.
            try
            {
                ole_Conn_ProductOption.Open();
                ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption].Clear();
                ole_Adapter_ProductOption.Fill(ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption]);
            }
            catch (Exception ex_ReadingDataBase)
            {
                DebugAndLog.Debugging f_RefreshProductOptions = new DebugAndLog.Debugging();
                f_RefreshProductOptions.CatchException("RefreshProductOptions()", ex_ReadingDataBase.Message, ex_ReadingDataBase);
            }
            finally
            {
                ole_Conn_ProductOption.Close();
            }
        }

        #endregion

        #region Access (properties) methods

        //----------------------------------------
        //Access methods
        //----------------------------------------
        public DataTable ProductOption
        {
            // Returns the cached table itself, not a copy, so edits made through it change what
            // later writes send to the database; UpdateDefaultProductOptions replaces its rows.
            get { return ds_LocalOrderDataBase.Tables[LocalOrderTableNames.ProductOption]; }
        }

        public DataTable CompanyInfo
        {
            // Also returns the live cached table, whose row 0 is the one UpdateDefaultCompanyInfo
            // writes into.
            get { return ds_LocalOrderDataBase.Tables[LocalOrderTableNames.CompanyInfo]; }
        }
        #endregion


    }
}
