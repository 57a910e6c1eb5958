/*
 * Records details of copied files in the FilesCopied table held by a DataBaseClient, and asks that
 * client whether a file was already copied. The constructor stores the client and prepares one
 * blank row from its table. AddXMLRecord fills a fresh row for each file from a FileDataFields and
 * hands it to the client, while GetDataTable and FilesCopiedDataTable expose that same shared
 * table. GetIfAlreadyCopied matches a local file's name and creation time against what the client
 * reports for the DATABASE_INPUT location. GetDataTableStructure separately builds a standalone
 * table named File with eighteen typed columns.
 */
namespace CopyCopy
{
	using System;
	using System.IO;
	using System.Data;
	using System.Windows.Forms;
	using DataBaseClient;

	internal class FileDataXml
	{
		/// <summary>
		/// Supplied by the caller and shared with it, so every table read and write here goes
		/// through this client.
		/// </summary>
		DataBaseClient c_DbClient;
		private DataTable dt_XML = new DataTable();
		private SoldaRa.FileWriteRead c_FileWriteRead = new SoldaRa.FileWriteRead();

		/// <summary>
		/// Created once per instance, so GetDataRow hands back this same object on every call.
		/// </summary>
		private DataRow dr_NewDataRow;
		#region Constructor
		public FileDataXml(DataBaseClient DbClient)
		{
			c_DbClient = DbClient;
					
			// NewRow gives a detached row with the FilesCopied schema; it is not part of the table
			// until something adds it.
			dr_NewDataRow = c_DbClient.FilesCopied.NewRow();
		}
		#endregion

		public System.Data.DataTable GetDataTable()
		{
			return c_DbClient.FilesCopied; ;
		}

		/// <summary>
		/// Each assignment looks up a column by name, so every name here must exist in the
		/// FilesCopied schema, or the DataRow indexer throws.
		/// </summary>
		public void AddXMLRecord(FileDataFields fileData)
		{
			// A fresh row per call keeps one record's values from leaking into the next.
			DataRow dr_DataRow = c_DbClient.FilesCopied.NewRow();

			dr_DataRow["OriginalFileName"] = fileData.OriginalFileName;
			dr_DataRow["OriginalFilePath"] = fileData.OriginalFilePath;
			dr_DataRow["OriginalFileTime"] = fileData.OriginalFileTime;

			dr_DataRow["CopiedFileName"] = fileData.CopiedFileName;
			dr_DataRow["CopiedFilePath"] = fileData.CopiedFilePath;
			dr_DataRow["CopiedFileSize"] = fileData.CopiedFileSize;

			dr_DataRow["BackedUpFile"] = fileData.BackedupFile;
			dr_DataRow["BackupFileName"] = fileData.BackupFileName;
			dr_DataRow["BackupFilePath"] = fileData.BackupFilePath;
			dr_DataRow["BackupFileSize"] = fileData.BackupFileSize;
			
			dr_DataRow["ThumbExtracted"] = fileData.ThumbExtracted;;
			dr_DataRow["ThumbFileName"] = fileData.ThumbFileName;
			dr_DataRow["ThumbFilePath"] = fileData.ThumbFilePath;
			dr_DataRow["ThumbFileSize"] = fileData.ThumbFileSize;
			
			dr_DataRow["OriginalFileDeleted"] = fileData.OriginalFileDeleted;
			dr_DataRow["TimeWhenCopyStarted"] = fileData.TimeWhenCopyStarted;
			dr_DataRow["TimeWhenCopyCompleted"] = fileData.TimeWhenCopyCompleted;
			dr_DataRow["Photographer"] = fileData.Photographer;

			// The row becomes stored data only through the client; building it above changes
			// nothing on its own.
			c_DbClient.AddFilesCopied(dr_DataRow);
		}

		/// <summary>
		/// Returns true only when a file with this name exists remotely and its creation ticks
		/// equal the local ones. For example, the same name with a creation time one tick later
		/// gives false.
		/// </summary>
		public bool GetIfAlreadyCopied(FileInfo fi_File)
		{
			if (c_DbClient.RemoteFileExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.DATABASE_INPUT, fi_File.Name) == true)
			{
				if (fi_File.CreationTime.Ticks == c_DbClient.RemoteFileCreationTimeTicks(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.DATABASE_INPUT, fi_File.Name))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Same test as the single-argument overload, but the name is looked up inside SubFolder of
		/// the DATABASE_INPUT location.
		/// </summary>
		public bool GetIfAlreadyCopied(string SubFolder, FileInfo fi_File)
		{
			if (c_DbClient.RemoteFileExist(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.DATABASE_INPUT, SubFolder, fi_File.Name))
			{
				if (fi_File.CreationTime.Ticks == c_DbClient.RemoteFileCreationTimeTicks(DataBaseServerLibrary.RemoteDbAccess.FILELOCATION.DATABASE_INPUT, SubFolder, fi_File.Name))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Always returns the row made in the constructor, so two callers that fill it write over
		/// each other's values.
		/// </summary>
		public DataRow GetDataRow()
		{
			DataRow dr_DataRow = dr_NewDataRow;
			return dr_DataRow;
		}

		/// <summary>
		/// Sizes and OriginalFileTime are Int64, the three flags are Boolean and the two copy
		/// timestamps are DateTime.
		/// </summary>
		private DataTable GetDataTableStructure()
		{
			DataTable dt_File = new DataTable("File");
			DataColumn dc_OriginalFileName = new DataColumn("OriginalFileName", Type.GetType("System.String"));
			DataColumn dc_OriginalFilePath = new DataColumn("OriginalFilePath", Type.GetType("System.String"));
			DataColumn dc_OriginalFileTime = new DataColumn("OriginalFileTime", Type.GetType("System.Int64"));
			
			DataColumn dc_CopiedFileName = new DataColumn("CopiedFileName", Type.GetType("System.String"));
			DataColumn dc_CopiedFilePath = new DataColumn("CopiedFilePath", Type.GetType("System.String"));
			DataColumn dc_CopiedFileSize = new DataColumn("CopiedFileSize", Type.GetType("System.Int64"));
			
			DataColumn dc_BackedUpFile = new DataColumn("BackedUpFile", Type.GetType("System.Boolean"));
			DataColumn dc_BackupFileName = new DataColumn("BackupFileName", Type.GetType("System.String"));
			DataColumn dc_BackupFilePath = new DataColumn("BackupFilePath", Type.GetType("System.String"));
			DataColumn dc_BackupFileSize = new DataColumn("BackupFileSize", Type.GetType("System.Int64"));
			
			DataColumn dc_ThumbExtracted = new DataColumn("ThumbExtracted", Type.GetType("System.Boolean"));
			DataColumn dc_ThumbFileName = new DataColumn("ThumbFileName", Type.GetType("System.String"));
			DataColumn dc_ThumbFilePath = new DataColumn("ThumbFilePath", Type.GetType("System.String"));
			DataColumn dc_ThumbFileSize = new DataColumn("ThumbFileSize", Type.GetType("System.Int64"));
			
			DataColumn dc_OriginalFileDeleted = new DataColumn("OriginalFileDeleted", Type.GetType("System.Boolean"));
			DataColumn dc_TimeWhenCopyStarted = new DataColumn("TimeWhenCopyStarted", Type.GetType("System.DateTime"));
			DataColumn dc_TimeWhenCopyCompleted = new DataColumn("TimeWhenCopyCompleted", Type.GetType("System.DateTime"));
			DataColumn dc_Photographer = new DataColumn("Photographer", Type.GetType("System.String"));
						


			dt_File.Columns.Add(dc_OriginalFileName);
			dt_File.Columns.Add(dc_OriginalFilePath);
			dt_File.Columns.Add(dc_OriginalFileTime);
			dt_File.Columns.Add(dc_CopiedFileName);
			dt_File.Columns.Add(dc_CopiedFilePath);
			dt_File.Columns.Add(dc_CopiedFileSize);

			dt_File.Columns.Add(dc_BackedUpFile);
			dt_File.Columns.Add(dc_BackupFileName);
			dt_File.Columns.Add(dc_BackupFilePath);
			dt_File.Columns.Add(dc_BackupFileSize);
			
			dt_File.Columns.Add(dc_ThumbExtracted);
			dt_File.Columns.Add(dc_ThumbFileName);
			dt_File.Columns.Add(dc_ThumbFilePath);
			dt_File.Columns.Add(dc_ThumbFileSize);
			
			dt_File.Columns.Add(dc_OriginalFileDeleted);
			dt_File.Columns.Add(dc_TimeWhenCopyStarted);
			dt_File.Columns.Add(dc_TimeWhenCopyCompleted);
			dt_File.Columns.Add(dc_Photographer);

			return dt_File;
		}

		#region Properties
		/// <summary>
		/// Returns the same table object as GetDataTable.
		/// </summary>
		public DataTable FilesCopiedDataTable
		{
			get
			{
				return c_DbClient.FilesCopied;
			}
		}
		#endregion
	}
}
