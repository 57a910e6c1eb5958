/*
 * Declares a copy-mode enum and a mutable struct holding per-file names, paths, sizes, flags and
 * copy start and end times.
 */
using System;

namespace CopyCopy
{
	public enum COPYMODE
	{
		/// <summary>
		/// Zero, so a COPYMODE that was never assigned reads as UNDEFINED.
		/// </summary>
		UNDEFINED = 0,
		NORMAL = 1,
		ALL21CATEGORY = 2,
		BYTIME = 3
	}

	/// <summary>
	/// Value type: assigning it copies every field, and unset strings are null.
	/// </summary>
	internal struct FileDataFields
	{
		public string OriginalFileName;
		public string OriginalFilePath;
		public long OriginalFileTime;

		public string CopiedFileName;
		public string CopiedFilePath;
		public long CopiedFileSize;

		public bool BackedupFile;
		public string BackupFileName;
		public string BackupFilePath;
		public long BackupFileSize;

		public bool ThumbExtracted;
		public string ThumbFileName;
		public string ThumbFilePath;
		public long ThumbFileSize;

		public bool OriginalFileDeleted;

		public DateTime TimeWhenCopyStarted;
		public DateTime TimeWhenCopyCompleted;

		public string Photographer;
	};
}
