/*
 * Gives the copied-file record's table name and column names as public string fields, so code can
 * refer to columns through a field instead of repeating the literal.
 */
using System.Windows.Forms;

namespace CopyCopy
{
	internal class XmlFields
	{
		/// <summary>
		/// Matches the name GetDataTableStructure gives its table. These are instance fields rather
		/// than constants, so an XmlFields object is needed to read them.
		/// </summary>
		public string CopiedFileTableName = "File";

		public string OriginalFileName = "OriginalFileName";
		public string OriginalFilePath = "OriginalFilePath";
		public string OriginalFileTime = "OriginalFileTime";

		public string CopiedFileName = "CopiedFileName";		
		public string CopiedFilePath = "CopiedFilePath";
		public string CopiedFileSize = "CopiedFileSize";
		
		public string BackedupFile = "BackedupFile";
		public string BackupFileName = "BackupFileName";
		public string BackupFilePath = "BackupFilePath";
		public string BackupFileSize = "BackupFileSize";
		
		public string ThumbExtracted = "ThumbExtracted";
		public string ThumbFileName = "ThumbFileName";
		public string ThumbFilePath = "ThumbFilePath";
		public string ThumbFileSize = "ThumbFileSize";
		
		public string OriginalFileDeleted = "OriginalFileDeleted";
		public string TimeWhenCopyStarted = "TimeWhenCopyStarted";
		public string TimeWhenCopyCompleted = "TimeWhenCopyCompleted";
		public string Photographer = "Photographer";
	}
}
