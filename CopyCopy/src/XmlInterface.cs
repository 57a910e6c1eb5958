/*
 * Builds the empty DataTable that describes one row of previous settings, with fifteen typed
 * columns named by the string fields at the end of the class. Those fields are public and writable
 * on each instance, so callers can read them to address cells by column name, and any change made
 * before GetDataTable is called renames the table or column it produces.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CopyCopy
{
	/// <summary>
	/// Provides the table layout used for storing previous settings as XML
	/// </summary>
	internal class XmlInterface
	{

		/// <summary>
		/// Generates an empty table with one column per stored setting
		/// </summary>
		/// <returns>DataTable holding the columns for the stored settings</returns>
		public DataTable GetDataTable()
		{
			// The table name comes from the TableName field, so code that looks the table up must
			// use the same value.
			DataTable XmlTabel = new DataTable(TableName);

			DataColumn CopyFromCol = 
				new DataColumn(CopyFrom, Type.GetType("System.String"));
			DataColumn CopyToCol = 
				new DataColumn(CopyTo, Type.GetType("System.String"));
			// Locals from here on share names with the string fields, so this. is needed to pick
			// the field as the column name; CopyFromCol and CopyToCol avoid the clash.
			DataColumn IsMemoryCard = 
				new DataColumn(this.IsMemoryCard, Type.GetType("System.Boolean"));
			DataColumn DeleteAfterCopy = 
				new DataColumn(this.DeleteAfterCopy, Type.GetType("System.Boolean"));
			DataColumn FormatAfterCopy = 
				new DataColumn(this.FormatAfterCopy, Type.GetType("System.Boolean"));
			DataColumn FileTypes = 
				new DataColumn(this.FileTypes, Type.GetType("System.String"));
			DataColumn ConvertToJpg = 
				new DataColumn(this.ConvertToJpg, Type.GetType("System.Boolean"));
			DataColumn MakeBackup = 
				new DataColumn(this.MakeBackup, Type.GetType("System.Boolean"));
			DataColumn MakeIntermediate = 
				new DataColumn(this.MakeIntermediate, Type.GetType("System.Boolean"));
			DataColumn MakeThumbnails = 
				new DataColumn(this.MakeThumbnails, Type.GetType("System.Boolean"));
			DataColumn BackupTo = 
				new DataColumn(this.BackupTo, Type.GetType("System.String"));
			DataColumn IntermediateTo = 
				new DataColumn(this.IntermediateTo, Type.GetType("System.String"));
			DataColumn ThumbnailsTo = 
				new DataColumn(this.ThumbnailsTo, Type.GetType("System.String"));
			DataColumn InstantPreview = 
				new DataColumn(this.InstantPreview, Type.GetType("System.Boolean"));
			DataColumn CategoryRangeFile = 
				new DataColumn(this.CategoryRangeFile, Type.GetType("System.String"));

			// Columns are added in this fixed order, which sets their indexes (CopyFrom is 0,
			// CategoryRangeFile is 14); DataColumnCollection.Add throws if two fields hold the
			// same name.
			XmlTabel.Columns.Add(CopyFromCol);
			XmlTabel.Columns.Add(CopyToCol);
			XmlTabel.Columns.Add(IsMemoryCard);
			XmlTabel.Columns.Add(DeleteAfterCopy);
			XmlTabel.Columns.Add(FormatAfterCopy);
			XmlTabel.Columns.Add(FileTypes);
			XmlTabel.Columns.Add(ConvertToJpg);
			XmlTabel.Columns.Add(MakeBackup);
			XmlTabel.Columns.Add(MakeIntermediate);
			XmlTabel.Columns.Add(MakeThumbnails);
			XmlTabel.Columns.Add(BackupTo);
			XmlTabel.Columns.Add(IntermediateTo);
			XmlTabel.Columns.Add(ThumbnailsTo);
			XmlTabel.Columns.Add(InstantPreview);
			XmlTabel.Columns.Add(CategoryRangeFile);
			

			// The returned table has no rows; the caller fills or loads them.
			return XmlTabel;
		}

		#region Strings for naming nodes

		/// <summary>
		/// Each value below becomes a column name in GetDataTable, while TableName names the table
		/// itself.
		/// </summary>
		public string TableName = "PrevSettings";
		public string CopyFrom = "CopyFrom";
		public string CopyTo = "CopyTo";
		public string IsMemoryCard = "IsMemoryCard";
		public string DeleteAfterCopy = "DeleteAfterCopy";
		public string FormatAfterCopy = "FormatAfterCopy";
		public string FileTypes = "FileTypes";
		public string ConvertToJpg = "ConvertToJpg";
		public string MakeBackup = "MakeBackup";
		public string MakeIntermediate = "MakeIntermediate";
		public string MakeThumbnails = "MakeThumbnails";
		public string BackupTo = "BackupTo";
		public string IntermediateTo = "IntermediateTo";
		public string ThumbnailsTo = "ThumbnailsTo";
		public string InstantPreview = "InstantPreview";
		public string CategoryRangeFile = "CategoryRangeFile";

		#endregion
	}
}
