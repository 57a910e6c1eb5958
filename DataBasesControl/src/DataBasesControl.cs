/*
 * Wraps two OLE DB databases in in-memory DataSets: one holds the Categories, FilesCopied and
 * Images tables, the other the CC and CCSettings tables. Each constructor creates one connection
 * and one adapter per table, with a command builder that derives the write commands from a SELECT
 * *. It then fills a named DataTable for each, making up to ten attempts separated by short random
 * pauses. Callers read and edit the tables through properties, then call the matching Update
 * method to write changes back or a Refresh method to clear and reload a table. New ID values come
 * from scanning a table for its largest integer ID.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;

namespace DataBasesControl
{
    /// <summary>
    /// Helper that both control classes use to test whether a cell's text reads as a number before
    /// converting it.
    /// </summary>
    class DbValidation
    {
        /// <summary>
        /// Parses with Double.TryParse under the current culture and discards the value. With
        /// NumberStyles.Integer, "42" and " -7 " pass, while "12.5" and "" fail, because that style
        /// allows a sign and surrounding white space but no decimal point.
        /// </summary>
        public bool isNumeric(string val, NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle,
                CultureInfo.CurrentCulture, out result);
        }
    }

    /// <summary>
    /// Holds an in-memory copy of the Categories, FilesCopied and Images tables and the adapters
    /// that read and write them. The instance itself is the lock object for UpdateImages,
    /// RefreshImages and RefreshCategories.
    /// </summary>
    public class ImageDataBaseControl
    {
        #region Object declarations

        /// <summary>
        /// Single DataSet behind the Categories, FilesCopied and Images properties; the constructor
        /// replaces this initial empty set with the filled one.
        /// </summary>
        DataSet ds_Images = new DataSet();

        /// <summary>
        /// Adapters and connections are kept per table, so each Refresh and Update method works on
        /// its own table with the adapter created for it in ConnectAndFillDataSet.
        /// </summary>
        OleDbDataAdapter ole_Adapter_Categories;
        OleDbDataAdapter ole_Adapter_FilesCopied;
        OleDbDataAdapter ole_Adapter_Images;

        OleDbConnection ole_Conn_Categories;
        OleDbConnection ole_Conn_FilesCopied;
        OleDbConnection ole_Conn_Images;

        /// <summary>
        /// Each fill or refresh makes at most this many attempts.
        /// </summary>
        int i_MaxReadRetryDB = 10;
        /// <summary>
        /// These two are added and multiplied by 1000 to form the upper bound passed to
        /// Random.Next, whose result is used as a tick count for the pause between attempts.
        /// </summary>
        int i_MaxRandomDelayTime_ms = 250;
        int i_BaseDelay_ms = 100;

        String str_ImagesConnectionString;

        DbValidation c_ValidationMethods = new DbValidation();

        #endregion

        #region Constructors

        /// <summary>
        /// Fills every table during construction, so a new instance has already made its database
        /// reads before any property is used.
        /// </summary>
        public ImageDataBaseControl(String ConnectionString)
        {
            str_ImagesConnectionString = ConnectionString;
            ds_Images = ConnectAndFillDataSet(str_ImagesConnectionString);

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the three tables in the order Categories, FilesCopied, Images, each from a SELECT
        /// * over its own connection. The OleDbCommandBuilder locals are not read again, but each
        /// one attaches to its adapter and supplies the INSERT, UPDATE and DELETE commands that the
        /// Update methods later need. Every table is added to the DataSet even if all its fill
        /// attempts failed, in which case it is empty.
        /// </summary>
        private DataSet ConnectAndFillDataSet(String ConnectionString)
        {
            DataSet DataSetDataBaseImages = new DataSet();

            ole_Conn_Categories = new OleDbConnection(ConnectionString);
            OleDbCommand ole_Cmd_DisplyCategories = new OleDbCommand("SELECT * FROM " + ImagesDBTableNames.Categories, ole_Conn_Categories);
            ole_Adapter_Categories = new OleDbDataAdapter(ole_Cmd_DisplyCategories);
            OleDbCommandBuilder ole_Cmd_Categories = new OleDbCommandBuilder(ole_Adapter_Categories);
            DataSetDataBaseImages.Tables.Add(FillDataTable(ImagesDBTableNames.Categories, ConnectionString, ole_Adapter_Categories, ole_Conn_Categories));

            ole_Conn_FilesCopied = new OleDbConnection(ConnectionString);
            OleDbCommand ole_Cmd_DisplyFilesCopied = new OleDbCommand("SELECT * FROM " + ImagesDBTableNames.FilesCopied, ole_Conn_FilesCopied);
            ole_Adapter_FilesCopied = new OleDbDataAdapter(ole_Cmd_DisplyFilesCopied);
            OleDbCommandBuilder ole_Cmd_FilesCopied = new OleDbCommandBuilder(ole_Adapter_FilesCopied);
            DataSetDataBaseImages.Tables.Add(FillDataTable(ImagesDBTableNames.FilesCopied, ConnectionString, ole_Adapter_FilesCopied, ole_Conn_FilesCopied));

            ole_Conn_Images = new OleDbConnection(ConnectionString);
            OleDbCommand ole_Cmd_DisplyImages = new OleDbCommand("SELECT * FROM " + ImagesDBTableNames.Images, ole_Conn_Images);
            ole_Adapter_Images = new OleDbDataAdapter(ole_Cmd_DisplyImages);
            OleDbCommandBuilder ole_Cmd_Images = new OleDbCommandBuilder(ole_Adapter_Images);
            DataSetDataBaseImages.Tables.Add(FillDataTable(ImagesDBTableNames.Images, ConnectionString, ole_Adapter_Images, ole_Conn_Images));

            return DataSetDataBaseImages;
        }

        /// <summary>
        /// Tries up to i_MaxReadRetryDB times to open the connection and fill a new DataTable named
        /// TableName. Each failure is logged and written to the console before the next attempt.
        /// The ConnectionString parameter is not read here. When every attempt fails, the returned
        /// table has the name but no columns or rows.
        /// </summary>
        private DataTable FillDataTable(String TableName, String ConnectionString, OleDbDataAdapter oleAdapter, OleDbConnection ole_Conn)
        {
            DataTable ImagesDBTable = new DataTable(TableName);

            Boolean blnSuccess = false;
            Int32 pint_CountRetries = 0;
            Random objRandom = new Random();

            while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
            {
                pint_CountRetries++;
                try
                {
                    ole_Conn.Open();
                    oleAdapter.Fill(ImagesDBTable);
                    blnSuccess = true;
                }
                catch (Exception err)
                { 
                    DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                    debug.CatchException("FillDataTable", err.Message, err);
                    
                    Console.Write("Error: Failed to retrieve the required data from the DataBase. \n{0}", err.Message);

                }
                // The close and the random pause run after every attempt, including the one that
                // succeeds. The pause is Next((250 + 100) * 1000) = 0 to 349,999 ticks of 100 ns,
                // so under 35 ms.
                ole_Conn.Close();
                Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
            }
            return ImagesDBTable;
        }
        #endregion
     
        #region Public Methods and Properties

        #region DataBaseSubClasses
        /// <summary>
        /// Column names of the Categories table, used as DataRow indexers so the strings live in
        /// one place.
        /// </summary>
        public struct CategoriesTableColumns
        {
            public const String CategoryID = "CategoryID";
            public const String Description = "Description";
            public const String RangeStart = "RangeStart";
            public const String RangeStop = "RangeStop";
            public const String SortOrder = "SortOrder";
        }

        /// <summary>
        /// Column names of the FilesCopied table, grouped by original file, copied file, backup and
        /// thumbnail.
        /// </summary>
        public struct FilesCopiedTableColumns
        {
            public const String FilesCopiedID = "FilesCopiedID";

            public const String OriginalFileName = "OriginalFileName";
            public const String OriginalFilePath = "OriginalFilePath";
            public const String OriginalFileTime = "OriginalFileTime";

            public const String CopiedFileName = "CopiedFileName";
            public const String CopiedFilePath = "CopiedFilePath";
            public const String CopiedFileSize = "CopiedFileSize";

            public const String BackedUpFile = "BackedUpFile";
            public const String BackupFileName = "BackupFileName";
            public const String BackupFilePath = "BackupFilePath";
            public const String BackupFileSize = "BackupFileSize";

            public const String ThumbExtracted = "ThumbExtracted";
            public const String ThumbFileName = "ThumbFileName";
            public const String ThumbFilePath = "ThumbFilePath";
            public const String ThumbFileSize = "ThumbFileSize";

            public const String OriginalFileDeleted = "OriginalFileDeleted";
            public const String TimeWhenCopyStarted = "TimeWhenCopyStarted";
            public const String TimeWhenCopyCompleted = "TimeWhenCopyCompleted";
            public const String Photographer = "Photographer";
        }

         /// <summary>
         /// Table names, used both in the SELECT statements and as the DataTable names that the
         /// properties look up.
         /// </summary>
         public struct ImagesDBTableNames
        {
            public const String Categories = "Categories";
            public const String FilesCopied = "FilesCopied";
            public const String Images = "Images";
        }

        /// <summary>
        /// Column names of the Images table.
        /// </summary>
        public struct ImagesTableColumns
        {
            public const String ImageID = "ImageID";
            public const String ImageName = "ImageName";
            public const String KeyWords = "KeyWords";
            public const String Category1 = "Category1";
            public const String Category2 = "Category2";
            public const String Category3 = "Category3";
            public const String Deleted = "Deleted";
            public const String Photographer = "Photographer";
            public const String ImgCropPosX = "ImgCropPosX";
            public const String ImgCropPosY = "ImgCropPosY";
            public const String ImgCropWidth = "ImgCropWidth";
            public const String ImgCropHeight = "ImgCropHeight";
            public const String ImgRotate = "ImgRotate";
            public const String RelativeLocation = "RelativeLocation";
        }
        #endregion

        /// <summary>
        /// Returns the live table from the DataSet, not a copy, so edits made through it are what
        /// UpdateCategories writes back.
        /// </summary>
        public DataTable Categories
        {
            get { return ds_Images.Tables[ImagesDBTableNames.Categories]; }
        }

        public DataTable FilesCopied
        {
            get { return ds_Images.Tables[ImagesDBTableNames.FilesCopied]; }
        }

        public DataTable Images
        {
            get { return ds_Images.Tables[ImagesDBTableNames.Images]; }
        }

        #region Update Database

        /// <summary>
        /// Sends the Categories table's pending inserts, edits and deletes through the adapter's
        /// builder-generated commands; the adapter opens and closes its closed connection itself.
        /// Any error is logged and swallowed, so the caller gets no sign of failure and there is no
        /// retry.
        /// </summary>
        public void UpdateCategories()
        {
            try
            {
                ole_Adapter_Categories.Update(ds_Images.Tables[ImagesDBTableNames.Categories]);
            }
            catch (Exception err)
            {
                DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                debug.CatchException("UpdateCategories", err.Message, err);
            }
        }

        /// <summary>
        /// Same as UpdateCategories, but for FilesCopied; like UpdateCategories it takes no lock.
        /// </summary>
        public void UpdateFilesCopied()
        {
            try
            {
                ole_Adapter_FilesCopied.Update(ds_Images.Tables[ImagesDBTableNames.FilesCopied]);
            }
            catch (Exception err)
            {
                DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                debug.CatchException("UpdateFilesCopied", err.Message, err);
            }
        }

        /// <summary>
        /// Takes the instance lock shared with RefreshImages and RefreshCategories, so the Images
        /// table cannot be cleared and reloaded while its changes are being written. Errors are
        /// logged and swallowed.
        /// </summary>
        public void UpdateImages()
        {
            lock (this)
            {
                try
                {
                    ole_Adapter_Images.Update(ds_Images.Tables[ImagesDBTableNames.Images]);
                }
                catch (Exception err)
                {
                    DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                    debug.CatchException("UpdateImages", err.Message, err);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reloads Images, then returns the ImageID of a randomly chosen row; Next(0, Count) gives
        /// 0 to Count − 1, e.g. 0 to 4 for five rows. The table must hold at least one row, since
        /// with none Next returns 0 and Rows[0] throws. ImageID must also be stored as Int32 for
        /// the unboxing cast to succeed.
        /// </summary>
        public Int32 RandomImage()
        {
            this.RefreshImages();
            Random pobj_Random = new Random();
            int pint_RandomRow = pobj_Random.Next(0, Images.Rows.Count);
            Int32 pint_ImageID = (int)ds_Images.Tables[ImagesDBTableNames.Images].Rows[pint_RandomRow][ImagesTableColumns.ImageID];
            return (pint_ImageID);
        }

        #region Refresh Database stuff
               
        /// <summary>
        /// Under the instance lock, reloads Categories in place, so the table object held by
        /// callers stays the same. Clearing first keeps Fill from appending a second copy of each
        /// row when the table has no primary key, and it discards any edits not yet written by
        /// UpdateCategories. Each failed attempt is logged and followed by a pause under 35 ms.
        /// After ten failures the table is left as the last attempt left it, which can be empty.
        /// </summary>
        public void RefreshCategories()
        {
            lock (this)
            {
                Boolean blnSuccess = false;
                Int32 pint_CountRetries = 0;
                Random objRandom = new Random();

                while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
                {
                    pint_CountRetries++;
                    try
                    {
                        ole_Conn_Categories.Open();
                        ds_Images.Tables[ImagesDBTableNames.Categories].Clear(); // Clear old table from before updating, hopefully this will get around the problem of some rows dissapearing
                        ole_Adapter_Categories.Fill(ds_Images.Tables[ImagesDBTableNames.Categories]);
                        blnSuccess = true;
                    }
                    catch (Exception err)
                    {
                        DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                        debug.CatchException("RefreshCategories", err.Message, err);

                        blnSuccess = false;
                        Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                    }
                    finally
                    {
                        // Runs after every attempt, so the connection is closed before the next
                        // Open, which would throw on an already open connection.
                        ole_Conn_Categories.Close();
                    }
                }
            }
        }
      
        /// <summary>
        /// Same clear-and-fill loop as RefreshCategories, but for the Images table and under the
        /// same lock, so it waits for any UpdateImages in progress.
        /// </summary>
        public void RefreshImages()
        {
            lock (this)
            {
                Boolean blnSuccess = false;
                Int32 pint_CountRetries = 0;
                Random objRandom = new Random();

                while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
                {
                    pint_CountRetries++;
                    try
                    {
                        ole_Conn_Images.Open();
                        ds_Images.Tables[ImagesDBTableNames.Images].Clear(); // Clear old table from before updating, hopefully this will get around the problem of some rows dissapearing
                        ole_Adapter_Images.Fill(ds_Images.Tables[ImagesDBTableNames.Images]);
                        blnSuccess = true;
                    }
                    catch (Exception err)
                    {
                        DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                        debug.CatchException("RefreshImages", err.Message, err);

                        blnSuccess = false;
                        Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                    }
                    finally
                    {
                        ole_Conn_Images.Close();
                    }
                }
            }
        }
        #endregion
        #region General Methods used for working with the DataBase

        /// <summary>
        /// Returns one more than the largest positive integer in IDColumn; cells whose text does
        /// not parse as an integer, such as DBNull, are skipped. Example: values 3, 7, null and 5
        /// give 8; an empty table, or one with only zero and negative values, gives 1. A numeric
        /// text beyond the Int32 range passes the check but makes Convert.ToInt32 throw. The result
        /// comes from the in-memory rows only.
        /// </summary>
        public Int32 CreateUniqueID(DataTable FromTable, String IDColumn)
        {
            Int32 pint_NextID = 0;
            for (int lpint = 0; lpint < FromTable.Rows.Count; lpint++)
            {
                if (c_ValidationMethods.isNumeric((FromTable.Rows[lpint][IDColumn].ToString()), NumberStyles.Integer) && Convert.ToInt32(FromTable.Rows[lpint][IDColumn]) > pint_NextID)
                {
                    pint_NextID = Convert.ToInt32(FromTable.Rows[lpint][IDColumn]);
                }
            }
            pint_NextID++;
            return pint_NextID;
        }

        /// <summary>
        /// Returns one more than the largest SortOrder in Categories, or 0 for an empty table; e.g.
        /// orders 0, 2 and 1 give 3. Each row must hold an Int32 SortOrder, as the unboxing cast
        /// throws on DBNull or any other type.
        /// </summary>
        public Int32 CreateNewCategorySortOrder()
        {
            Int32 newSortOrder = 0;
            for (int lpint = 0; lpint < ds_Images.Tables[ImagesDBTableNames.Categories].Rows.Count; lpint++)
            {
                if (((int)ds_Images.Tables[ImagesDBTableNames.Categories].Rows[lpint][CategoriesTableColumns.SortOrder]) >= newSortOrder)
                {
                    newSortOrder = ((int)ds_Images.Tables[ImagesDBTableNames.Categories].Rows[lpint][CategoriesTableColumns.SortOrder]) + 1;
                }
            }
            return newSortOrder;
        }

        /// <summary>
        /// Runs an ALTER TABLE ... ADD statement, built by joining the table, column and type
        /// names, on a new connection of its own. An error while executing is caught and dropped,
        /// so a column that already exists leaves no trace, while a failure to open the connection
        /// reaches the caller. The using block disposes the command when done.
        /// </summary>
        private void AddColumn(String Table, String ConnectionString, String ColumnName, String ColumnType)
        {
            OleDbCommand ole_Cmd_AddType = new OleDbCommand();
            OleDbConnection conn = new OleDbConnection(ConnectionString);
            ole_Cmd_AddType.CommandText = "ALTER TABLE " + Table + " ADD " + ColumnName + " " + ColumnType;

            using (OleDbCommand objComm = ole_Cmd_AddType)
            {
                ole_Cmd_AddType.Connection = conn;
                ole_Cmd_AddType.Connection.Open();
                try
                {
                    ole_Cmd_AddType.ExecuteScalar();
                }
                catch (Exception err)
                {
                    String strMsg = err.Message;
                }
                finally
                {
                    ole_Cmd_AddType.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites SortOrder with each row's current position (0, 1, 2 and so on) in whatever
        /// table is named, which must have a SortOrder column. Only for Categories are the new
        /// values written back and the table reloaded; for any other table the change stays in
        /// memory.
        /// </summary>
        private void SetInitialSortOrder(String Table)
        {
            DataTable pobj_Table = ds_Images.Tables[Table];
            for (int lpin_Row = 0; lpin_Row < pobj_Table.Rows.Count; lpin_Row++)
            {
                pobj_Table.Rows[lpin_Row][CategoriesTableColumns.SortOrder] = lpin_Row;
            }
            if (Table == ImagesDBTableNames.Categories)
            {
                UpdateCategories();
                RefreshCategories();
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Follows the same pattern as ImageDataBaseControl for a database holding CC and CCSettings
    /// tables, with one adapter and connection per table, except that its Update methods retry and
    /// report a result.
    /// </summary>
    public class CreditCardDbControl
    {
        #region Object declarations

        DataSet ds_CCDataBase = new DataSet();

        OleDbDataAdapter ole_Adapter_CC;
        OleDbDataAdapter ole_Adapter_CCSettings;

        OleDbConnection ole_Conn_CC;
        OleDbConnection ole_Conn_CCSettings;


        /// <summary>
        /// Same retry count and pause bounds as the image class.
        /// </summary>
        int i_MaxReadRetryDB = 10;
        int i_MaxRandomDelayTime_ms = 250;
        int i_BaseDelay_ms = 100;

        String str_CCConnectionString;

        DbValidation c_ValidationMethods = new DbValidation();

        #endregion

        #region Constructors

        public CreditCardDbControl(String ConnectionString)
        {
            str_CCConnectionString = ConnectionString;
            ds_CCDataBase = ConnectAndFillDataTable(ConnectionString);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds CC first and CCSettings second, each from a SELECT * on its own connection. The
        /// command builders attach to their adapters to provide the write commands used by UpdateCC
        /// and UpdateCCSettings.
        /// </summary>
        private DataSet ConnectAndFillDataTable(String ConnectionString)
        {
            DataSet ccDataSet = new DataSet();

            ole_Conn_CC = new OleDbConnection(ConnectionString);
            OleDbCommand ole_Cmd_CC = new OleDbCommand("SELECT * FROM CC", ole_Conn_CC);
            ole_Adapter_CC = new OleDbDataAdapter(ole_Cmd_CC);
            OleDbCommandBuilder ole_Cmd_builderCC = new OleDbCommandBuilder(ole_Adapter_CC);
            ccDataSet.Tables.Add(FillDataTable("CC", ole_Adapter_CC, ole_Conn_CC));

            ole_Conn_CCSettings = new OleDbConnection(ConnectionString);
            OleDbCommand ole_Cmd_CCSettings = new OleDbCommand("SELECT * FROM CCSettings", ole_Conn_CCSettings);
            ole_Adapter_CCSettings = new OleDbDataAdapter(ole_Cmd_CCSettings);
            OleDbCommandBuilder ole_Cmd_builderCCSettings = new OleDbCommandBuilder(ole_Adapter_CCSettings);
            ccDataSet.Tables.Add(FillDataTable("CCSettings", ole_Adapter_CCSettings, ole_Conn_CCSettings));

            return ccDataSet;
        }

        /// <summary>
        /// Makes up to ten open-and-fill attempts. Unlike the image class's version, the pause
        /// under 35 ms follows only failed attempts, and the connection is closed in finally. After
        /// ten failures the named table comes back empty, without columns.
        /// </summary>
        private DataTable FillDataTable(String TableName, OleDbDataAdapter oleAdapter, OleDbConnection ole_Conn)
        {
            DataTable ccDataTable = new DataTable(TableName);

            Boolean blnSuccess = false;
            Int32 pint_CountRetries = 0;
            Random objRandom = new Random();

            while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
            {
                pint_CountRetries++;
                try
                {
                    ole_Conn.Open();
                    oleAdapter.Fill(ccDataTable);
                    blnSuccess = true;

                }
                catch (Exception err)
                {
                    DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                    debug.CatchException("FillDataTable", err.Message, err);
                    
                    Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                }
                finally
                {
                    ole_Conn.Close();
                }
            }

            return ccDataTable;
        }

        #endregion

        #region DataBase Sub-Classes

        /// <summary>
        /// Table names used as DataTable keys by the properties and the Refresh and Update methods;
        /// the SELECT statements in ConnectAndFillDataTable spell the same names out as literals.
        /// </summary>
        public struct CcDbTableNames
        {
            public const String CC = "CC";
            public const String CCSettings = "CCSettings";
        }


        /// <summary>
        /// Column names of the CC table.
        /// </summary>
        public struct CcDbCcTableColumns
        {
            public const String CCID = "CCID";
            public const String CCNumber = "CCNumber";
            public const String CCType = "CCType";
            public const String NameOnCard = "NameOnCard";
            public const String ExpireDate = "ExpireDate";
            public const String StartDate = "StartDate";
            public const String CV2 = "CV2";
            public const String IssueNumber = "IssueNumber";
            public const String StreetAddress = "StreetAddress";
            public const String City = "City";
            public const String State = "State";
            public const String Zip = "Zip";
            public const String Country = "Country";
            public const String Phone = "Phone";
            public const String AmountAuthorized = "AmountAuthorized";
            public const String Agreed = "Agreed";
            public const String CardCharged = "CardCharged";
        }

        /// <summary>
        /// Column names of the CCSettings table: the accepted card types, which fields each card
        /// type requires, and general form settings.
        /// </summary>
        public struct CcDbSettingsTableColumns
        {
            public const String ID = "ID";
            public const String PaymentDescription = "PaymentDescription";
            public const String HeaderInstruction = "HeaderInstruction";
            public const String Instruction = "Instruction";
            public const String AcceptVisa = "AcceptVisa";
            public const String AcceptMastercard = "AcceptMastercard";
            public const String AcceptMaestro = "AcceptMaestro";
            public const String AcceptAmex = "AcceptAmex";
            public const String AcceptJcb = "AcceptJcb";
            public const String AcceptDiscover = "AcceptDiscover";
            public const String AcceptDiners = "AcceptDiners";
            public const String AcceptEnRoute = "AcceptEnRoute";
            public const String AcceptSolo = "AcceptSolo";
            public const String AcceptSwitch = "AcceptSwitch";
            public const String AcceptVisaElectron = "AcceptVisaElectron";
            public const String VisaStartDate = "VisaStartDate";
            public const String VisaCv2 = "VisaCv2";
            public const String MastercardStartDate = "MastercardStartDate";
            public const String MastercardCv2 = "MastercardCv2";
            public const String AmexCv2 = "AmexCv2";
            public const String MaestroCv2 = "MaestroCv2";
            public const String MaestroIssueNumber = "MaestroIssueNumber";
            public const String SoloCv2 = "SoloCv2";
            public const String SoloIssueNumber = "SoloIssueNumber";
            public const String VisaElectronCv2 = "VisaElectronCv2";
            public const String DinersCv2 = "DinersCv2";
            public const String DiscoverCv2 = "DiscoverCv2";
            public const String EnRouteCv2 = "EnRouteCv2";
            public const String JcbCv2 = "JcbCv2";
            public const String SwitchCv2 = "SwitchCv2";
            public const String SwitchIssueNumber = "SwitchIssueNumber";
            public const String GeneralFullAddress = "GeneralFullAddress";
            public const String GeneralPhone = "GeneralPhone";
            public const String GeneralRequireAuthorization = "GeneralRequireAuthorization";
            public const String AuthorizationText = "AuthorizationText";
            public const String AutoMarkAsPaid = "AutoMarkAsPaid";
        }
        
        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// Live tables from the DataSet; edits made through them are what UpdateCC and
        /// UpdateCCSettings write back.
        /// </summary>
        public DataTable CC
        {
            get { return ds_CCDataBase.Tables[CcDbTableNames.CC]; }
        }

        public DataTable CCSettings
        {
            get { return ds_CCDataBase.Tables[CcDbTableNames.CCSettings]; }
        }

        #region Refresh Database stuff

        /// <summary>
        /// Clears and refills CC under the instance lock, with up to ten attempts. Unsaved edits
        /// are discarded, and if all attempts fail after the clear, the table can be left empty.
        /// </summary>
        public void RefreshCC()
        {
            lock (this)
            {
                Boolean blnSuccess = false;
                Int32 pint_CountRetries = 0;
                Random objRandom = new Random();

                while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
                {
                    pint_CountRetries++;
                    try
                    {
                        ole_Conn_CC.Open();
                        ds_CCDataBase.Tables[CcDbTableNames.CC].Clear(); // Clear old table from before updating, hopefully this will get around the problem of some rows dissapearing
                        ole_Adapter_CC.Fill(ds_CCDataBase.Tables[CcDbTableNames.CC]);
                        blnSuccess = true;
                    }
                    catch (Exception err)
                    {
                        DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                        debug.CatchException("RefreshCC()", err.Message, err);
                        
                        blnSuccess = false;
                        Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                    }
                    finally
                    {
                        ole_Conn_CC.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes CC's pending changes, retrying up to ten times with a pause under 35 ms after
        /// each failure. Returns the row count the adapter reports on success, or -1 if the last
        /// attempt failed. Unlike RefreshCC, it takes no lock.
        /// </summary>
        public Int32 UpdateCC()
        {
            Boolean blnSuccess = false;
            Int32 pint_CountRetries = 0;
            Int32 pint_UpdateReturnValue = 0;
            Random objRandom = new Random();

            while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
            {
                pint_CountRetries++;
                try
                {
                    pint_UpdateReturnValue = ole_Adapter_CC.Update(ds_CCDataBase.Tables[CcDbTableNames.CC]);
                    blnSuccess = true;
                }
                catch (Exception err)
                {
                    DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                    debug.CatchException("UpdateCC()", err.Message, err);

                    // Marks the failure; a later successful attempt overwrites it with the row
                    // count.
                    pint_UpdateReturnValue = -1;
                    Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                }
            }

            return pint_UpdateReturnValue;
        }

        /// <summary>
        /// Same clear-and-fill loop as RefreshCC, but for CCSettings.
        /// </summary>
        public void RefreshCCSettings()
        {
            lock (this)
            {
                Boolean blnSuccess = false;
                Int32 pint_CountRetries = 0;
                Random objRandom = new Random();

                while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
                {
                    pint_CountRetries++;
                    try
                    {
                        ole_Conn_CCSettings.Open();
                        ds_CCDataBase.Tables[CcDbTableNames.CCSettings].Clear(); // Clear old table from before updating, hopefully this will get around the problem of some rows dissapearing
                        ole_Adapter_CCSettings.Fill(ds_CCDataBase.Tables[CcDbTableNames.CCSettings]);
                        blnSuccess = true;
                    }
                    catch (Exception err)
                    {
                        DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                        debug.CatchException("RefreshCCSettings()", err.Message, err);

                        blnSuccess = false;
                        Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                    }
                    finally
                    {
                        ole_Conn_CCSettings.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same retry loop as UpdateCC, but for CCSettings: returns the rows affected on success,
        /// or -1 after ten failures.
        /// </summary>
        public Int32 UpdateCCSettings()
        {
            Boolean blnSuccess = false;
            Int32 pint_CountRetries = 0;
            Int32 pint_UpdateReturnValue = 0;
            Random objRandom = new Random();

            while (blnSuccess == false && pint_CountRetries < i_MaxReadRetryDB)
            {
                pint_CountRetries++;
                try
                {
                    pint_UpdateReturnValue = ole_Adapter_CCSettings.Update(ds_CCDataBase.Tables[CcDbTableNames.CCSettings]);
                    blnSuccess = true;
                }
                catch (Exception err)
                {
                    DebugAndLog.Debugging debug = new DebugAndLog.Debugging();
                    debug.CatchException("UpdateCCSettings()", err.Message, err);

                    pint_UpdateReturnValue = -1;
                    Thread.Sleep(new TimeSpan(objRandom.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                }
            }

            return pint_UpdateReturnValue;
        }

        #endregion
        #region General Methods used for working with the DataBase

        /// <summary>
        /// Same rule as ImageDataBaseControl.CreateUniqueID: the largest positive integer in
        /// IDColumn plus one, or 1 for an empty table, with non-numeric cells skipped.
        /// </summary>
        public Int32 CreateUniqueID(DataTable FromTable, String IDColumn)
        {
            Int32 pint_NextID = 0;
            for (int lpint = 0; lpint < FromTable.Rows.Count; lpint++)
            {
                if (c_ValidationMethods.isNumeric((FromTable.Rows[lpint][IDColumn].ToString()), NumberStyles.Integer) && Convert.ToInt32(FromTable.Rows[lpint][IDColumn]) > pint_NextID)
                {
                    pint_NextID = Convert.ToInt32(FromTable.Rows[lpint][IDColumn]);
                }
            }
            pint_NextID++;
            return pint_NextID;
        }

        #endregion
        #endregion
    }
}
