/*
 * Keeps a local copy of the database client's Images table and steps through its rows with one
 * shared cursor, i_NextRowNumber2Edit, which the navigation, lookup and update methods all use.
 * GetNextFile and GetPreviousFile move the cursor, and when ShowOnlyNewFiles is set they skip rows
 * that already have keywords or are flagged deleted. Edits go to the database client by the
 * cursor's index and the changed row is then copied back by the same index, so both tables must
 * keep the same row order. New rows are built by CreateXMLRecord and stored by AddRecord, which
 * also makes them current.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing.Imaging;
using static SoldaRa.PictureBoxExtra;
using ImageControls;
using DebugAndLog;
using ProductBulkLoadXMLDataFields = SoldaRa.BulkLoadXmlDataFields;
using DataBaseClient;

namespace SoldaRa
{

    /// <summary>
    /// This class is responsible for all of the handling of the xml ProductTable used to store 
    /// all the information about the photographs,. The class contains all the methods that are used 
    /// to edit the records currently in the memory from both the actual ui and the edit data ui.
    /// </summary>
    public class ProductBulkLoadXML
    {
        #region XML Dataset Datamember definitions
        /// <summary>
        /// Column objects that GetDataTableStructure creates and adds to a fresh table named Items;
        /// the navigation and edit methods do not use them and look columns up by name instead.
        /// </summary>
        private DataColumn dc_ProductName;
        private DataColumn dc_ProductNumber;
        private DataColumn dc_KeyWords;
        private DataColumn dc_Deleted;

        private DataColumn dc_ImgCropPosX;
        private DataColumn dc_ImgCropPosY;
        private DataColumn dc_ImgCropWidth;
        private DataColumn dc_ImgCropHeight;
        private DataColumn dc_ImgRotate;
        #endregion

        private DataTable dt_LocalImagesDataTable;
        private DataBaseClient.DataBaseClient c_DbClient;

        /// <summary>
        /// Index of the current row in dt_LocalImagesDataTable. Starting at -1 means the first
        /// GetNextFile call lands on row 0, and the current-row getters throw until some navigation
        /// or SetCurrentFileNumber call has set a valid index.
        /// </summary>
        private int i_NextRowNumber2Edit = -1;
        private FileWriteRead c_FileWriteRead = new FileWriteRead();
        private CataLookProperties clp;
        private CategoryRanges c_CatRanges;
        /// <summary>
        /// Read on every step of both navigation loops, so a change takes effect on the next move
        /// without moving the cursor itself.
        /// </summary>
        private bool b_ShowOnlyNewFiles;
        /// <summary>
        /// Created by ReloadNewFiles and closed by bw_LoadThumbs_RunWorkerCompleted; the progress
        /// handler adds to its completed count.
        /// </summary>
        private LoadingMessageDialog ld_Thumbs;
        
        /// <summary>
        /// Rows are read from a copy taken here. Later changes to the client's Images table are seen
        /// through this table only where UpdateCurrentRecord and AddRecord make them.
        /// </summary>
        public ProductBulkLoadXML(CataLookProperties CataLookProps, CategoryRanges CatRanges, DataBaseClient.DataBaseClient DbClient)
        {
            clp = CataLookProps;
            c_CatRanges = CatRanges;
            c_DbClient = DbClient;
            // Updates, deletion flags and new images are passed to the database client by row
            // index, and the changed row is then brought into this copy.
            dt_LocalImagesDataTable = c_DbClient.Images.Copy();
        }

        /// <summary>
        /// Counts every row in the local copy, including rows whose Deleted value is "true".
        /// </summary>
        public int GetNumberOfLoadedFiles()
        {
            return dt_LocalImagesDataTable.Rows.Count;
        }

        /// <summary>
        /// Moves forward until a row qualifies. Example with the filter on and the cursor at 0: row
        /// 1 has keywords, row 2 is deleted, row 3 is new, so row 3 is returned. If row 3 also had
        /// keywords, the end message is shown, the cursor goes back to 0 and row 0 is returned.
        /// </summary>
        public DataRow GetNextFile()
        {
            try
            {
                // Kept so that reaching the end without a match leaves the cursor where it started
                // rather than on the last skipped row.
                int i_OldRowNumber2Edit = i_NextRowNumber2Edit;
                bool MakeItDone = false;
                while (MakeItDone == false)
                {
                    // Comparing against Count - 1 keeps the index that is about to be incremented
                    // inside the table.
                    if (i_NextRowNumber2Edit < dt_LocalImagesDataTable.Rows.Count - 1)
                    {
                        i_NextRowNumber2Edit++;
                        
                        if (ShowOnlyNewFiles)
                        {
                            // A DBNull KeyWords value also gives an empty string here, so rows
                            // with no keywords count as new. Deleted is lower-cased, so "True" and
                            // "TRUE" are both skipped.
                            if (dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit]["KeyWords"].ToString() == String.Empty &&
                                dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit]["Deleted"].ToString().ToLower() != "true")
                            {
                                MakeItDone = true;
                            }
                            else
                            {
                                MakeItDone = false;
                            }
                        }
                        else
                        {
                            MakeItDone = true;
                        }
                    }
                    else
                    {
                        // On an empty table the cursor is restored to -1, and the Rows[-1] read
                        // below throws and is handled by the catch block.
                        MessageBox.Show("This is last photo", "Error showing next picture");
                        i_NextRowNumber2Edit = i_OldRowNumber2Edit;
                        MakeItDone = true;
                    }
                }
                return dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit];
            }
            catch (Exception Exp)
            {
                MessageBox.Show("BulkLoadXML.GetNextFile(), " + Exp.Message, "Error getting next file");
                // The fallback row is never added to the table. It still gets a fresh ImageID from
                // the client, and its image name is the file name of NoImage.jpg in the current
                // directory.
                FileInfo fi_NoImage = new FileInfo(Directory.GetCurrentDirectory() + "\\NoImage.jpg");
                DataRow dr_NoImageRow = dt_LocalImagesDataTable.NewRow();
                dr_NoImageRow = CreateXMLRecord(fi_NoImage.Name, false, "", "");
                return dr_NoImageRow;
            }
        }

        /// <summary>
        /// Gets the previous row in the table. If the current rows index is 0 the current row is returned.
        /// If the row checked has deleted equals true or keywords not empty then the search continues with
        /// the previous row number
        /// </summary>
        /// <returns>Returns the previous row. If the current row is 0, the current row is returned</returns>
        public DataRow GetPreviousFile()
        {
            try
            {
                // Restored when the start is reached without a match, as in GetNextFile.
                int i_OldRowNumber2Edit = i_NextRowNumber2Edit;
                bool MakeItDone = false;
                while (MakeItDone == false)
                {
                    // A cursor of 0, or -1 before any navigation, goes straight to the message. At
                    // -1 the read below throws and the catch block returns the fallback row.
                    if (i_NextRowNumber2Edit > 0)
                    {
                        i_NextRowNumber2Edit--;
                        if (ShowOnlyNewFiles)
                        {
                            if (dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit]["KeyWords"].ToString().ToLower() == String.Empty &&
                                dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit]["Deleted"].ToString().ToLower() != "true")
                            {
                                MakeItDone = true;
                            }
                            else
                            {
                                MakeItDone = false;
                            }
                        }
                        else
                        {
                            MakeItDone = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("This is the first photo", "Error showing previous picture");
                        i_NextRowNumber2Edit = i_OldRowNumber2Edit;
                        MakeItDone = true;
                    }
                }
                return dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit];
            }
            catch (Exception Exp)
            {
                // Same detached fallback row as GetNextFile returns.
                MessageBox.Show("BulkLoadXML.GetNextFile(), " + Exp.Message, "Error getting next file");
                FileInfo fi_NoImage = new FileInfo(Directory.GetCurrentDirectory() + "\\NoImage.jpg");
                DataRow dr_NoImageRow = dt_LocalImagesDataTable.NewRow();
                dr_NoImageRow = CreateXMLRecord(fi_NoImage.Name, false, "", "");
                return dr_NoImageRow;
            }
        }

        /// <summary>
        /// The index is stored as given. Later reads throw if it is outside 0 to Rows.Count - 1,
        /// and GetCurrentRecordKeyWords turns that into an empty string.
        /// </summary>
        public void SetCurrentFileNumber(int FileNumber)
        {
            i_NextRowNumber2Edit = FileNumber;
        }

        public DataRow GetCurrentFile()
        {
            return dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit];
        }

        public int GetCurrentFileIndex()
        {
            return i_NextRowNumber2Edit;
        }

        /// <summary>
        /// Returns the same table object the cursor walks over, so rows a caller adds or removes
        /// change what navigation sees.
        /// </summary>
        public DataTable GetFilesDataTable()
        {
            return dt_LocalImagesDataTable;
        }

        /// <summary>
        /// Values are copied by position, so FileRecord must have the local table's column order
        /// and no more columns than it. The row goes to the database client and to the local copy,
        /// where it becomes the current record.
        /// </summary>
        public void AddRecord(DataRow FileRecord)
        {
            DataRow dr_MyRow = dt_LocalImagesDataTable.NewRow();

            for (int i = 0; i < FileRecord.ItemArray.Length; i++)
            {
                dr_MyRow[i] = FileRecord[i];
            }

            // The client is given the row before the local copy takes it, so if AddImage throws,
            // the local table and the cursor are left unchanged.
            c_DbClient.AddImage(dr_MyRow);
            dt_LocalImagesDataTable.Rows.Add(dr_MyRow);

            // The new row is last in the local table, so it becomes the current record.
            SetCurrentFileNumber(dt_LocalImagesDataTable.Rows.Count - 1);
        }

        /// <summary>
        /// Builds a detached row from the local table's schema. It must be passed to AddRecord to
        /// be stored. The new ID comes from the client, computed over the local table's ImageID
        /// column. Crop position starts at 0,0 with width and height 1, and rotation starts at
        /// NONE.
        /// </summary>
        public DataRow CreateXMLRecord(string UniqueFileName, bool AssignCategories, string Photographer, string CategoryFolder)
        {
            DataRow dr_MyRow = dt_LocalImagesDataTable.NewRow();

            dr_MyRow["ImageID"] = c_DbClient.CreateUniqueIDImages(dt_LocalImagesDataTable, "ImageID");
            dr_MyRow["ImageName"] = UniqueFileName;
            dr_MyRow["ImgCropPosX"] = 0;
            dr_MyRow["ImgCropPosY"] = 0;
            dr_MyRow["ImgCropWidth"] = 1;
            dr_MyRow["ImgCropHeight"] = 1;
            dr_MyRow["ImgRotate"] = ImageRotateControl.RotationDirection.NONE;
            dr_MyRow["Photographer"] = Photographer;
            dr_MyRow["RelativeLocation"] = CategoryFolder;
            
            // Deleted is stored as text, which matches the lower-cased string tests used by
            // navigation and GetCurrentRecordImageDeletedStatus.
            UpdateCurrentRecordWithStaticExtendedData(dr_MyRow);

            return dr_MyRow;
        }

        private void UpdateCurrentRecordWithStaticExtendedData(DataRow dr_Update)
        {
            dr_Update["Deleted"] = "false";
        }

        public void UpdateCurrentRecord(string StartNumbers, bool Deleted, CropDimensions CropDimension, ImageRotateControl.RotationDirection ImgRotation)
        {
            // An empty keyword string passes even though it is within no range, so keywords can be
            // cleared. Any other string outside the ranges stops the update with nothing changed
            // on either side.
            bool bKeywordWithInRages = c_CatRanges.KeywordWithinRanges(StartNumbers);
            if (!bKeywordWithInRages && StartNumbers != string.Empty)
            {
                MessageBox.Show("At least one Keyword input was outside all category ranges.\r\nImage will not be displayed in ClientView", "No category range for input");
                return;
            }

            // Crop position and size come from the percentage members of CropDimensions. Rotation
            // is sent as the enum member's name, such as "NONE".
            c_DbClient.UpdateImageRecord(i_NextRowNumber2Edit,
                    StartNumbers,
                    Deleted,
                    CropDimension.CP_Percent.X,
                    CropDimension.CP_Percent.Y,
                    CropDimension.CS_Percent.Width,
                    CropDimension.CS_Percent.Height,
                    ImgRotation.ToString());
            // The server may also have moved and renamed the photo, so the whole row is read back.
            dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit].ItemArray = c_DbClient.Images.Rows[i_NextRowNumber2Edit].ItemArray;
        }

        public string GetCurrentRecordKeyWords()
        {
            try
            {
                // If the cursor is outside the table, the exception is logged through Debugging
                // and an empty string is returned instead.
                return dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit]["KeyWords"].ToString();
            }
            catch (Exception Exp)
            {
                Debugging db = new Debugging();
                db.CatchException("GetCurrentRecordKeyWords", Exp.Message, Exp);
                return "";
            }
        }

        /// <summary>
        /// Each call builds a new table named Items with string-typed columns and replaces the dc_
        /// fields with the new column objects.
        /// </summary>
        private DataTable GetDataTableStructure(DataTableType TableType)
        {
            DataTable dTable = new DataTable("Items");

            dc_ProductName = new DataColumn("ImageName", System.Type.GetType("System.String"));
            dc_KeyWords = new DataColumn("KeyWords", System.Type.GetType("System.String"));
            dc_Deleted = new DataColumn("Deleted", System.Type.GetType("System.String"));

            dc_ImgCropPosX = new DataColumn("ImgCropPosX", System.Type.GetType("System.String"));
            dc_ImgCropPosY = new DataColumn("ImgCropPosY", System.Type.GetType("System.String"));
            dc_ImgCropWidth = new DataColumn("ImgCropWidth", System.Type.GetType("System.String"));
            dc_ImgCropHeight = new DataColumn("ImgCropHeight", System.Type.GetType("System.String"));
            dc_ImgRotate = new DataColumn("ImgRotate", System.Type.GetType("System.String"));


            dTable.Columns.Add(dc_ProductName);
            dTable.Columns.Add(dc_ProductNumber);
            dTable.Columns.Add(dc_KeyWords);
            dTable.Columns.Add(dc_Deleted);
            dTable.Columns.Add(dc_ImgCropPosX);
            dTable.Columns.Add(dc_ImgCropPosY);
            dTable.Columns.Add(dc_ImgCropWidth);
            dTable.Columns.Add(dc_ImgCropHeight);
            dTable.Columns.Add(dc_ImgRotate);

            return dTable;
        }

        private enum DataTableType { FULL, CATALOOK };

        public void ReloadNewFiles()
        {
            // Lists only *.jpg files directly in the client's ORIGINAL-location directory. The
            // dialog's item total is that file count.
            System.IO.DirectoryInfo dirInfo = c_DbClient.RemoteDirectoryInfo(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.ORIGINAL);
            System.IO.FileInfo[] files = dirInfo.GetFiles("*.jpg");
            ld_Thumbs = new LoadingMessageDialog(files.Length, "Checking for new image files", false);
            ld_Thumbs.Show();
            ld_Thumbs.Refresh();


            bw_Arguments bw_Para = new bw_Arguments();
            bw_Para.dt_XmlFile = dt_LocalImagesDataTable;
        }

        private struct bw_Arguments
        {
            public DataTable dt_XmlFile;
        }

        private void bw_SearchNewThumbs_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Linear search of the installed GDI+ encoders for an exact MIME string such as
        /// "image/jpeg". Returns null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        public bool ShowOnlyNewFiles
        {
            get
            {
                return b_ShowOnlyNewFiles;
            }
            set
            {
                b_ShowOnlyNewFiles = value;
            }
        }

        /// <summary>
        /// Only the database client is told. The local copy's Deleted value, which the navigation
        /// filter and GetCurrentRecordImageDeletedStatus read, is not reloaded here.
        /// </summary>
        public void DeleteUnDeleteFile(bool Deleted)
        {
            c_DbClient.DeleteUnDeleteImage(i_NextRowNumber2Edit, Deleted);
        }
        
        public bool GetCurrentRecordImageDeletedStatus()
        {
            // Any text other than "true" in some letter case, including an empty or DBNull value,
            // counts as not deleted.
            if (dt_LocalImagesDataTable.Rows[i_NextRowNumber2Edit]["Deleted"].ToString().ToLower() == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void bw_LoadThumbs_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ld_Thumbs.Close();
        }

        private void bw_LoadThumbs_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Each report's ProgressPercentage is added to the running total, so reports carry
            // increments. Two reports of 1 give a completed count of 2.
            ld_Thumbs.ItemsCompleted += e.ProgressPercentage;
        }
    }

    /// <summary>
    /// Column and element name strings held as instance fields, so each instance carries its own
    /// copies.
    /// </summary>
    public class BulkLoadXmlDataFields
    {
        public string DataSet = "DataSet";
        public string DataTable = "Items";
        public string ProdName = "ProductName";//Keep it for backward compannability
        public string ProductNumber = "ProductNumber";
        public string KeyWords = "KeyWords";
        public string AdvCatsImportIDs = "AdvCatsImportIDs";
        public string AdvCatsImportDescriptions = "AdvCatsImportDescriptions";
        public string HddFullFileName = "HddFullFileName";
        public string FileDateTime = "FileDateTime";
        public string ReadyForExport = "ReadyForExport";
        public string Deleted = "Deleted";

        public string ImgCropPosX = "ImgCropPosX";
        public string ImgCropPosY = "ImgCropPosY";
        public string ImgCropWidth = "ImgCropWidth";
        public string ImgCropHeight = "ImgCropHeight";
        public string ImgRotate = "ImgRotate";
    }
}
