/*
 * Reads EXIF metadata from one image file through System.Drawing. The constructor opens the file
 * and loads the image once. Each public getter then fetches one property by its numeric tag with
 * GetPropertyItem and turns the raw bytes into a number, text or one of the nested enums. The
 * getters share the image and the ASCII encoder that the constructor sets, and each one catches
 * its own exceptions. On any error, a missing tag or an image that never loaded, a getter hands
 * the exception to DebugAndLog.Debugging and returns a fallback: -1 for shorts, "" for strings and
 * an Undefined member for enums. MyDispose belongs last, since it closes the stream and disposes
 * the image that every getter reads.
 */
using System;

namespace ImageControls
{
	[Serializable]
	public class ExifReader	{
		/// <summary>
		/// Decodes the bytes of ASCII-typed tags. It is set only after the image has loaded, so it
		/// is null exactly when image is.
		/// </summary>
		private System.Text.ASCIIEncoding ascii;
		/// <summary>
		/// Source of every property read. It stays null when the file is missing or loading throws,
		/// and each getter then falls into its catch block.
		/// </summary>
		private System.Drawing.Image image;
		private System.IO.FileStream fs;
		private System.Globalization.DateTimeFormatInfo m_dateTimeFormat = new System.Globalization.DateTimeFormatInfo();
		/// <summary>
		/// Only the raw values 0, 1, 6 and 8 have their own members. The last four names are
		/// aliases of 6 and 8, so they compare equal to Rotate_Right and Rotate_Left.
		/// </summary>
		public enum Orientation {
			Undefined = 0, //unknown
			Correct = 1, //row 0 at top, col 0 on left
			Rotate_Right = 6, //row 0 at right, col 0 at top
			Rotate_Left = 8, //row 0 at left, col 0 at bottom
			RotatedCCW = Rotate_Right,
			Rotated90CW = Rotate_Right,
			RotatedCW = Rotate_Left,
			Rotated90CCW = Rotate_Left
		} //Orientation  
		/// <summary>
		/// Members match the raw tag values 0 to 8 one to one, and GetExposureProgram maps each raw
		/// number to the member of the same value.
		/// </summary>
		public enum ProgramMode {
			UnDefined = 0,
			Manual = 1,
			Program = 2,
			Ap_Prio = 3,
			Sh_Prio = 4,
			Creative = 5,
			Action = 6,
			Portrait = 7,
			Landscape = 8
		} //ProgramMode
		public enum MeteringMode {
			Undefined = 0,
			Average = 1,
			CenterWeight = 2,
			Spot = 3,
			MultiSpot = 4,
			Matrix = 5,
			Partial = 6
		} //MeteringMode
		/// <summary>
		/// Undefined is 99 here and in the enums below because 0 already names a real setting. The
		/// getters return it for unknown raw values and on any failure, so it never collides with a
		/// stored value.
		/// </summary>
		public enum ExposureMode {
			AutoExp = 0,
			ManualExp = 1,
			AutoBracket = 2,
			Reserved = 3,
			Undefined = 99
		} //ExposureMode
		public enum WhiteBalance {
			Auto = 0,
			Manual = 1,
			Undefined = 99
		} //WhiteBalance
		public enum ContrastMode {
			Normal = 0,
			Soft = 1,
			Hard = 2,
			Undefined = 99
		} //Contrast
		public enum SaturationMode {
			Normal = 0,
			Low = 1,
			High = 2,
			Undefined = 99
		} //SaturationMode
		public enum SharpnessMode {
			Normal = 0,
			Soft = 1,
			Hard = 2,
			Undefined = 99
		} //SharpessMode
		public enum FlashUse{
			NoFlash = 0,
			Flash = 1,
			Undefined = 99
		} //FlashUse

		/// <summary>
		/// The object is created even when the file is missing or loading throws. In that case the
		/// fields stay null, and every getter logs the resulting exception and returns its
		/// fallback.
		/// </summary>
		public ExifReader(string file){
			if (System.IO.File.Exists(file)){
				try {
					// The stream opens before the image loads. If FromFile then throws, fs is
					// already open and is released only by MyDispose.
					fs = System.IO.File.OpenRead(file);
					// The stream stays open for the life of the reader; it is closed only in
					// MyDispose, after which no getter can be used.
					// The image is loaded from the file's path: loaded from a stream, Mono's GDI+
					// (libgdiplus) reads no EXIF properties.
					image = System.Drawing.Image.FromFile(file);
					ascii = new System.Text.ASCIIEncoding();
				} catch (System.Exception ex){
					// Failures are logged and swallowed, so the caller gets no exception and
					// learns of the failure only through fallback values from the getters.
					DebugAndLog.Debugging d = new DebugAndLog.Debugging();
					d.CatchException("ExifReader", ex.Message, ex);
					System.Console.WriteLine("Reading Image Error: " + ex);
				} //catch
			} else {
				System.Console.WriteLine("Reading Image Error: ");
			}//else
		} //constructor

		/// <summary>
		/// Tag 256. GetPropertyItem throws ArgumentException when the tag is absent, which lands in
		/// the catch and yields -1. Otherwise the first two bytes of the value are read as a signed
		/// 16-bit integer in machine byte order.
		/// </summary>
		public short GetImageWidth() {
			try{
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(256);
				short width = System.BitConverter.ToInt16(p.Value, 0);
				return width;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetImageWidth", ex.Message, ex);
			} //catch
			return -1;
		} //GetImageWidth

        /// <summary>
        /// Same decoding as GetImageWidth, but the number comes back as text, with "" in place of
        /// -1 on failure, so it can be shown directly.
        /// </summary>
        public string GetImageWidthString()
        {
            try
            {
                System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(256);
                string width = System.BitConverter.ToInt16(p.Value, 0).ToString();
                return width;
            }
            catch (System.Exception ex)
            {
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();
                d.CatchException("GetImageWidthString", ex.Message, ex);
            } //catch
            return "";
        } //GetImageWidth
		/// <summary>
		/// Tag 257, the image height, decoded the same way as the width from the first two bytes of
		/// the value.
		/// </summary>
		public short GetImageLength() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(257);
				short hight = System.BitConverter.ToInt16(p.Value, 0);
				return hight;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetImageLength", ex.Message, ex);
			} //catch
			return -1;
		} //GetImageLength
        public string GetImageLengthString() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(257);
				string hight = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return hight;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetImageLengthString", ex.Message, ex);
			} //catch
			return "";
		} //GetImageLength
		/// <summary>
		/// Tag 258 holds one entry per channel; only the first two bytes, the first channel's
		/// count, are read.
		/// </summary>
		public short GetBitsPerSample() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(258);
				short BitsPerSample = System.BitConverter.ToInt16(p.Value, 0);
				return BitsPerSample;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetBitPerSample", ex.Message, ex);
			} //catch
			return -1;
		} //GetBitsPerSample
		/// <summary>
		/// Tag 259; the raw code number is returned without being mapped to a name.
		/// </summary>
		public short GetCompression() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(259);
				short compression = System.BitConverter.ToInt16(p.Value, 0);
				return compression;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetCompression", ex.Message, ex);
			} //catch
			return -1;
		} //GetCompression
		/// <summary>
		/// Tag 271 decoded as ASCII. Any trailing NUL byte in the tag value is kept as a '\0'
		/// character in the returned string.
		/// </summary>
		public string GetMake() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(271);
				string make = ascii.GetString(p.Value);
				return make;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetMake", ex.Message, ex);
			} //catch
			return "";
		} //GetMake
		public string GetModel() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(272);
				string model = ascii.GetString(p.Value);
				return model;
			} catch (System.Exception ex){
		       DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetModel", ex.Message, ex);
			} //catch
			return "";
		} //GetModel
		/// <summary>
		/// Raw values other than 0, 1, 6 and 8, for example 3, reach the default branch and return
		/// Undefined, the same result as a missing tag.
		/// </summary>
		public Orientation GetOrientation() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(274);
				int v = System.BitConverter.ToInt16(p.Value, 0);
				switch(v) {
					case 0:
						return Orientation.Undefined;
					case 1:
						return Orientation.Correct;
					case 6:
						return Orientation.Rotate_Right;
					case 8:
						return Orientation.Rotate_Left;
				    default:
						return Orientation.Undefined;
				}
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				// Unlike the other getters, this call passes an extra note and a false flag to
				// CatchException.
				d.CatchException("Orientation", ex.Message, ex, "Probably missing Exif", false);
			} //catch
			return Orientation.Undefined;
		} //GetOrientation
		public string GetSoftware() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(305);
				string software = ascii.GetString(p.Value);
				return software;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetSoftware", ex.Message, ex);
			} //catch
			return "";
		} //GetSoftware
		/// <summary>
		/// Tag 306; the text is returned exactly as stored and is never parsed into a DateTime.
		/// </summary>
		public string GetDateTime() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(306);
				string dt = ascii.GetString(p.Value);
				return dt;
			} catch (System.Exception ex){
		       DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetDateTime", ex.Message, ex);
			} //catch
			return "";
		} //GetDateTime
		public string GetArtist() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(315);
				string art = ascii.GetString(p.Value);
				return art;
			} catch (System.Exception ex){
		       DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetArtist", ex.Message, ex);
			} //catch
			return "";
		} //GetArtist
		public string GetCopyright() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(33432);
				return ascii.GetString(p.Value);
			} catch (System.Exception ex){
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetCopyRight", ex.Message, ex);
			} //catch
			return "";
		} //GetCopyright
		/// <summary>
		/// Tag 33434 is a rational value. The first two bytes at offset 0 (numerator) and at offset
		/// 4 (denominator) are read as numbers and then combined as text.
		/// </summary>
		public string GetExposureTime() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(33434);
				string topPlaceString = System.BitConverter.ToInt16(p.Value, 0).ToString();
				string bottomPlaceString = System.BitConverter.ToInt16(p.Value, 4).ToString();
				// A shared trailing zero is cut from both parts, one digit only. For example, 10
				// and 600 become "1" and "60", giving "1/60".
				if (topPlaceString.EndsWith("0") && bottomPlaceString.EndsWith("0")) {
					topPlaceString = topPlaceString.Substring(0, topPlaceString.Length - 1);
					bottomPlaceString = bottomPlaceString.Substring(0, bottomPlaceString.Length - 1);
				}
				// A denominator of "1" makes the result a whole number of seconds. For example, 10
				// over 10 becomes "1" over "1" after the cut and returns "1".
				if (bottomPlaceString == "1")  {
					return topPlaceString;
				} else {
					return topPlaceString + "/" + bottomPlaceString;
				}
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetExposureTime", ex.Message, ex);
			} //catch
			return "";
		} //GetExposureTime
		/// <summary>
		/// Tag 33437. Only the first two bytes of the value, the numerator, are read, and their
		/// digits are reshaped into an f-number without using the denominator.
		/// </summary>
		public string GetFNumber() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(33437);
				string FNumber = System.BitConverter.ToInt16(p.Value, 0).ToString();
				// A three-digit value keeps only its first two digits, so 220 becomes "22".
				if (FNumber.Length == 3) FNumber = FNumber.Substring(0, 2);
				// Except for "22", "32" and values starting with "1", a decimal point goes before
				// the last digit: 28 becomes "2.8", 56 becomes "5.6" and 80 becomes "8.0".
				if ((FNumber != "22" && FNumber != "32") && !FNumber.StartsWith("1")) FNumber = FNumber.Substring(0, FNumber.Length - 1) + "." + FNumber.Substring(FNumber.Length - 1, 1);
				// Drops ".0" from whole numbers, so "8.0" becomes "8" and "4.0" becomes "4".
				FNumber = FNumber.Replace(".0", "");
				return FNumber;
			} catch (System.Exception ex){

				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetFNumber", ex.Message, ex);
			} //catch
			return "";
		} //GetFNumber
		/// <summary>
		/// Tag 34850; raw values 0 to 8 map to the members of the same value, and anything else
		/// gives UnDefined.
		/// </summary>
		public ProgramMode GetExposureProgram() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(34850);
				short mode = System.BitConverter.ToInt16(p.Value, 0);
				switch(mode) {
					case 0:
						return ProgramMode.UnDefined;
					case 1:
						return ProgramMode.Manual;
					case 2:
						return ProgramMode.Program;
					case 3:
						return ProgramMode.Ap_Prio;
					case 4:
						return ProgramMode.Sh_Prio;
					case 5:
						return ProgramMode.Creative;
					case 6:
						return ProgramMode.Action;
					case 7:
						return ProgramMode.Portrait;
					case 8:
						return ProgramMode.Landscape;
					default:
						return ProgramMode.UnDefined;
				}
			} catch (System.Exception ex){
			  DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			  d.CatchException("GetExposureProgram", ex.Message, ex);
			} //catch
			return ProgramMode.UnDefined;
		} //GetExposureProgram
		public string GetSpectralSensitivity() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(34852);
				string Sensitivity = ascii.GetString(p.Value);
				return Sensitivity;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetSpectralSensitivity", ex.Message, ex);
			} //catch
			return "";
		} //GetSpectralSensitivity
		/// <summary>
		/// Tag 34855; the first two bytes are returned as decimal text, with "" when the tag is
		/// missing.
		/// </summary>
		public string GetISO() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(34855);
				string ISO = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return ISO;
			} catch (System.Exception ex){

			   DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetISO", ex.Message, ex);
			} //catch
			return "";
		} //GetISO
		/// <summary>
		/// Tag 34856 holds four ASCII digits that are turned into a dotted version string.
		/// </summary>
		public string GetExifVersion() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(34856);
				string ExifVersion = ascii.GetString(p.Value);
				// A dot goes after the first two characters, so "0220" becomes "02.20". A value
				// shorter than two characters throws here and yields "".
				ExifVersion = ExifVersion.Substring(0, 2) + "." + ExifVersion.Substring(2, ExifVersion.Length - 2);
				// One leading zero is dropped, so "02.20" becomes "2.20".
				if (ExifVersion.StartsWith("0")) ExifVersion = ExifVersion.Substring(1, ExifVersion.Length - 1);
				return ExifVersion;
			} catch (System.Exception ex){
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();
                d.CatchException("GetExifVersion", ex.Message, ex);
			} //catch
			return "";
		} //GetExifVersion
		public string GetDateTimeOriginal() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(36867);
				string DateTimeOriginal = ascii.GetString(p.Value);
				return DateTimeOriginal;
			} catch (System.Exception ex){
			   DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetDateTimeOriginal", ex.Message, ex);
			} //catch
			return "";
		} //GetDateTimeOriginal
		public string GetDateTimeDigitized() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(36868);
				string DateTimeDigitized = ascii.GetString(p.Value);
				return DateTimeDigitized;
			} catch (System.Exception ex){
			   DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetDateTimeDigitized", ex.Message, ex);
			} //catch
			return "";
		} //GetDateTimeDigitized
		/// <summary>
		/// Tag 0x9204. The first two bytes, read as a signed number, are halved, so 2 gives 1 and
		/// -1 gives -0.5.
		/// </summary>
		public string GetExposureBiasValue() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(0x9204);
				float ExposureBias = (System.BitConverter.ToInt16(p.Value, 0)) / 2.0F;
				// float.ToString uses the current culture, so the decimal separator can be a
				// comma.
				string erg = ExposureBias.ToString();
				// Non-negative results get an explicit sign: 1 becomes "+1" and 0 becomes "+0",
				// while negatives keep their own "-".
				if (!erg.StartsWith("-")) erg = "+" + erg;
				return erg;
			} catch (System.Exception ex){
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();
                d.CatchException("GetExposureBiasValue", ex.Message, ex);
			} //catch
			return "";
		} //GetExposureBiasValue
		public string GetSubjectDistance() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(37382);
				string SubjectDistance = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return SubjectDistance;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetSubjectDistance", ex.Message, ex);
			} //catch
			return "";
		} //GetSubjectDistance
		/// <summary>
		/// Tag 37383; raw values 0 to 6 map to the members of the same value, and any other number
		/// gives Undefined.
		/// </summary>
		public MeteringMode GetMeteringMode() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(37383);
				short mode = System.BitConverter.ToInt16(p.Value, 0);
				switch(mode) {
					case 0:
						return MeteringMode.Undefined;
					case 1:
						return MeteringMode.Average;
					case 2:
						return MeteringMode.CenterWeight;
					case 3:
						return MeteringMode.Spot;
					case 4:
						return MeteringMode.MultiSpot;
					case 5:
						return MeteringMode.Matrix;
				    case 6:
						return MeteringMode.Partial;
					default:
						return MeteringMode.Undefined;
				}
			} catch (System.Exception ex){
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();
                d.CatchException("GetMeteringMode", ex.Message, ex);
			} //catch
			return MeteringMode.Undefined;
		} //GetMeteringMode
		/// <summary>
		/// Only raw 0 and 1 are recognised. Any other stored value, such as 9, returns Undefined,
		/// the same as a missing tag.
		/// </summary>
		public FlashUse GetFlash() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(37385);
				short fl = System.BitConverter.ToInt16(p.Value, 0);
				switch(fl) {
					case 0:
						return FlashUse.NoFlash;
					case 1:
						return FlashUse.Flash;
					default:
						return FlashUse.Undefined;
				}
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetFlash", ex.Message, ex);
			} //catch
			return FlashUse.Undefined;
		} //GetFlash
		/// <summary>
		/// Tag 37386. Only the first two bytes, the numerator of the rational value, are read; the
		/// denominator is ignored.
		/// </summary>
		public string GetFocalLength() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(37386);
				string FLength = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return FLength;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetFocalLength", ex.Message, ex);
			} //catch
			return "";
		} //GetFocalLength
		/// <summary>
		/// Tag 37396 can hold several numbers; only the first two bytes, the first number, are
		/// returned.
		/// </summary>
		public string GetSubjectArea() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(37396);
				string Area = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return Area;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetSubjectArea", ex.Message, ex);
			} //catch
			return "";
		} //GetSubjectArea

		/// <summary>
		/// Tag 40961; the raw code is returned as decimal text without being mapped to a name.
		/// </summary>
		public string GetColorSpace() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(40961);
				string space = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return space;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetColorSpace", ex.Message, ex);
			} //catch
			return "";
		} //GetColorSpace
		/// <summary>
		/// Tag 41492; only the first two bytes, the first of its stored numbers, are turned into
		/// text.
		/// </summary>
		public string GetSubjectLocation() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41492);
				string Location = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return Location;
			} catch (System.Exception ex){
			   DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetSubjectLocation", ex.Message, ex);
			} //catch
			return "";
		} //GetSubjectLocation
		/// <summary>
		/// Tag 41986; raw 0 to 3 map one to one, so Reserved is returned for a stored 3 and
		/// Undefined for anything else.
		/// </summary>
		public ExposureMode GetExposureMode() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41986);
				short mode = System.BitConverter.ToInt16(p.Value, 0);
				switch(mode) {
					case 0:
						return ExposureMode.AutoExp;
					case 1:
						return ExposureMode.ManualExp;
					case 2:
						return ExposureMode.AutoBracket;
					case 3:
						return ExposureMode.Reserved;
					default:
						return ExposureMode.Undefined;
				}
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetExposureMode", ex.Message, ex);
			} //catch
			return ExposureMode.Undefined;
		} //GetExposureMode
		/// <summary>
		/// Tag 41987; raw 0 and 1 give Auto and Manual, and any other value gives Undefined.
		/// </summary>
		public WhiteBalance GetWhiteBalance() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41987);
				short wb = System.BitConverter.ToInt16(p.Value, 0);
				switch(wb) {
					case 0:
						return WhiteBalance.Auto;
					case 1:
						return WhiteBalance.Manual;
					default:
		                return WhiteBalance.Undefined;
				}
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetWhiteBalance", ex.Message, ex);
			} //catch
			return WhiteBalance.Undefined;
		} //GetWhiteBalance
		/// <summary>
		/// Tag 41988; only the first two bytes of the value, the numerator, are read.
		/// </summary>
		public string GetDigitalZoomRatio() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41988);
				string IsZoomUsed = System.BitConverter.ToInt16(p.Value, 0).ToString();
				// A numerator of 0 is replaced by a descriptive sentence instead of the digit.
				if (IsZoomUsed == "0") return "No Digital Zoom Used";
				return IsZoomUsed;
			} catch (System.Exception ex){
			   DebugAndLog.Debugging d = new DebugAndLog.Debugging();
			   d.CatchException("GetDigitalZoomRatio", ex.Message, ex);
			} //catch
			return "";
		} //GetDigitalZoomRatio
		/// <summary>
		/// Tag 41989; the first two bytes are returned as decimal text.
		/// </summary>
		public string GetFocalLengthIn35mmFilm() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41989);
				string Focal35mm = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return Focal35mm;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetFocalLengthIn35mmFilm", ex.Message, ex);
			} //catch
			return "";
		} //GetFocalLengthIn35mmFilm
		/// <summary>
		/// Tag 41992. Raw 0, 1 and 2 map to Normal, Soft and Hard; this order is shared with
		/// GetSharpness, while GetSaturation maps 1 and 2 to Low and High.
		/// </summary>
		public ContrastMode GetContrast() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41992);
				short Contrast = System.BitConverter.ToInt16(p.Value, 0);
				switch(Contrast) {
					case 0:
						return ContrastMode.Normal;
					case 1:
						return ContrastMode.Soft;
					case 2:
						return ContrastMode.Hard;
					default:
						return ContrastMode.Undefined;
				}
			} catch (System.Exception ex){
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();
                d.CatchException("GetContrast", ex.Message, ex);
			} //catch
			return ContrastMode.Undefined;
		} //GetContrast
		public SaturationMode GetSaturation() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41993);
				short Saturation = System.BitConverter.ToInt16(p.Value, 0);
				switch(Saturation) {
					case 0:
						return SaturationMode.Normal;
					case 1:
						return SaturationMode.Low;
					case 2:
						return SaturationMode.High;
					default:
						return SaturationMode.Undefined;
				}
			} catch (System.Exception ex){
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();  
			    d.CatchException("GetSaturation", ex.Message, ex);
			} //catch
			return SaturationMode.Undefined;
		} //GetSaturation
		public SharpnessMode GetSharpness() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41994);
				short Sharpness = System.BitConverter.ToInt16(p.Value, 0);
				switch(Sharpness) {
					case 0:
						return SharpnessMode.Normal;
					case 1:
						return SharpnessMode.Soft;
					case 2:
						return SharpnessMode.Hard;
					default:
						return SharpnessMode.Undefined;
				}
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetSharpness", ex.Message, ex);
			} //catch
			return SharpnessMode.Undefined;
		} //GetSharpness
		/// <summary>
		/// Tag 41996; the raw code is returned as decimal text without being mapped to a name.
		/// </summary>
		public string GetSubjectDistanceRange() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(41996);
				string DisRange = System.BitConverter.ToInt16(p.Value, 0).ToString();
				return DisRange;
			} catch (System.Exception ex){
                DebugAndLog.Debugging d = new DebugAndLog.Debugging();
                d.CatchException("GetSubjectDistanceRange", ex.Message, ex);
			} //catch
			return "";
		} //GetSubjectDistanceRange
		/// <summary>
		/// Tag 42016 decoded as ASCII; a trailing NUL byte in the stored value stays in the string.
		/// </summary>
		public string GetImageUniqueID() {
			try {
				System.Drawing.Imaging.PropertyItem p = image.GetPropertyItem(42016);
				string ImageUniqueID = ascii.GetString(p.Value);
				return ImageUniqueID;
			} catch (System.Exception ex){
				DebugAndLog.Debugging d = new DebugAndLog.Debugging();
				d.CatchException("GetImageUniqueID", ex.Message, ex);
			} //catch
			return "";
		} //GetImageUniqueID

		/// <summary>
		/// Releases the file handle and the image, after which every getter falls back to its
		/// default value. The empty catch absorbs failures from a reader whose construction failed
		/// or from repeated calls.
		/// </summary>
		public void MyDispose() {
			try 
			{
                // The stream closes first. If fs is null, the exception also skips image.Dispose,
                // but that only happens when no image was loaded, since fs is assigned before
                // image.
                fs.Close();
				image.Dispose();
			} 
			catch 
			{
			} //catch
		} //MyDispose
	} //ExifReader
} // namespace
