/*
 * Loads, crops, rotates, squares and resizes GDI+ images, and writes them out as JPEG files.
 * MakeThumbnailFromOriginalFile and MakePreviewFile each decode a file into a Bitmap, resize it
 * through Resize, and turn it by the orientation ExifReader reports. They then hand it to
 * SaveJpeg, which finds the JPEG encoder through GetEncoderInfo. CropAndRotateImage reads
 * fractional crop values and a rotate code from a DataRow, passes the fractions to setCropPercent
 * and rotates the result. GetThumbnail pulls a thumbnail stored in a file's property items instead
 * of scaling the picture.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using ValidationControls;
using System.Globalization;
using DebugAndLog;


namespace ImageControls
{
    public class ImageManipulation
    {
        // Exif informaiton

        const int THUMBNAIL_DATA = 0x501B;
             

        // Declare

        ValidationMethods c_ValidationMethods = new ValidationMethods();

        // Constructor

        public ImageManipulation()
        {
            
        }


        //Save

        public void SaveJpeg(string path, Image img, int quality)
        {
            // The range check runs before any encoder work, so 0 and 100 pass while 101 or -1
            // throw at once.
            if (quality < 0 || quality > 100)
                throw new ArgumentOutOfRangeException("quality must be between 0 and 100.");
            // Encoder parameter for image quality
            EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
            // Jpeg image codec
            ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");

            // The parameter set has one slot, so quality is the only setting the encoder gets.
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;
            try
            {
                img.Save(path, jpegCodec, encoderParams);
            }
            catch (Exception ex)
            {
                // Logs the failure and then rethrows with a bare throw, which keeps the original
                // stack; MakeThumbnailFromOriginalFile turns this into a false result, and
                // MakePreviewFile logs it a second time.
                Debugging Debug = new Debugging();
                Debug.CatchException("SaveJpeg", ex.Message, ex, "The file might already exist and be used so can not be deleted", false);
                throw;
            }
        }


     
        /// <summary>
        /// Scans the installed encoders in order and returns the first whose MIME type equals the
        /// argument exactly (ordinal, case-sensitive comparison); returns null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            for (int i = 0; i < encoders.Length; i++)
            {
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            }
            return null;
        }


        public Bitmap GetThumbnail(string path)
        {
            const int EXIF_THUMB = 0x501B;

            FileStream fs = File.OpenRead(path);
            
            // Decodes without embedded colour management and without validating image data; only
            // the property list is needed here.
            Image _img = Image.FromStream(fs, false, false);
            PropertyItem item = null;

            // check to see if we have an exif thumb

            bool bFound = false;
            int i;
            // The loop stops at the first id equal to EXIF_THUMB, so bFound is true only if that
            // tag is present.
            for (i = 0; i < _img.PropertyIdList.Length; i++)
            {
                // look for the 0x501B tag
                if (_img.PropertyIdList[i] == EXIF_THUMB)
                {
                    bFound = true;
                    break;
                }
            }

            // Without the tag the stream and image are released and null is returned, so callers
            // must check for null before using the result.
            if(bFound == false)
            {
                fs.Close(); fs.Dispose();
                _img.Dispose();
                return null;
            }

            // The property item is read before the image is disposed, because a disposed Image can
            // no longer return it; the byte array in item.Value is what survives.
            item = _img.GetPropertyItem(EXIF_THUMB);
            fs.Close(); fs.Dispose();
            _img.Dispose();

            // convert the byte array into a stream so that we can load it into a Bitmap

            byte[] b = item.Value;
            // The stream is left open and rewound to its start after being written;
            // it must stay alive while the returned Bitmap is in use, since GDI+ reads from it
            // lazily.
            MemoryStream oMem = new MemoryStream(b.Length);
            oMem.Write(b, 0, b.Length);
            oMem.Position = 0;
            // The tag's bytes are decoded as a standalone image and cast to Bitmap.
            Bitmap bm = (Bitmap)Bitmap.FromStream(oMem);

            return bm;
        }

       

        public Image MakeImageSquare(Image img, Color BackgroundColor)
        {
            int width = img.Width;
            int height = img.Height;
            int side;
            // side is the larger dimension; when width equals height, height is chosen, which
            // gives the same value.
            if (width > height)
            {
                side = width;
            }
            else
            {
                side = height;
            }

            Image squareImage = new Bitmap(side, side);
            Graphics g = Graphics.FromImage(squareImage);
            SolidBrush brush = new SolidBrush(BackgroundColor);
            g.FillRectangle(brush, 0, 0, side, side);
            // Centres the original with integer halves of the slack: a 400x301 image gives side
            // 401 and offsets (0, 50), while a 400x300 one gives offsets (0, 50) on side 400.
            g.DrawImageUnscaled(img, (side - width) / 2, (side - height) / 2);
            return squareImage;
        }

        

        /// <summary>
        /// Returns true only if decoding, resizing, rotating and saving all succeed; any exception
        /// yields false without logging, and both bitmaps are disposed either way.
        /// </summary>
        public bool MakeThumbnailFromOriginalFile(string OrigFilenamePath, string ThumbFilenamePath, Size ThumbSize, int JpgQual)
        {
            bool status;
            Bitmap orig = null;
            Bitmap img = null;
            try
            {

                img = new Bitmap(OrigFilenamePath);
                // orig keeps the decoded bitmap because img is replaced by the resize result, so
                // the finally block can release both.
                orig = img;
                Resize rsz = new Resize();
                // Resizing happens before rotation, so after a quarter-turn the saved width and
                // height are swapped relative to the resized image.
                img = rsz.ResizeImageMaximumSize(ThumbSize, img, ResizeMode.KeepImageRatio, InterpolationMode.Default);


               

                ExifReader exifreader = new ExifReader(OrigFilenamePath);
                ExifReader.Orientation Orientation = exifreader.GetOrientation(); 
                    // Only the two quarter-turn orientations change the image; every other value
                    // leaves it as decoded.
                    switch (Orientation)
                    {
                        case ExifReader.Orientation.Rotate_Right:
                            img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            break;
                        case ExifReader.Orientation.Rotate_Left:
                            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            break;
                    }
                SaveJpeg(ThumbFilenamePath, img, JpgQual);
                
              
                status = true;
            }
            catch
            {
                    status = false;
            }
            finally
            {
                if (img != null) img.Dispose();
                if (orig != null) orig.Dispose();
            }
            return status;
        }


        /// <summary>
        /// Only names ending in .jpg, compared in lower case, are processed; other files are
        /// ignored, an existing preview is left as it is, and errors are logged rather than thrown.
        /// </summary>
        public void MakePreviewFile(string OriginalFilePath, string PreviewFilePath, int Width, int Height, int Quality)
        {
            Resize rsz = new Resize();
            FileInfo fil = new FileInfo(OriginalFilePath);

            if (fil.Name.ToLower().EndsWith(".jpg"))
            {
                Bitmap img = null;
                Bitmap orig = null;
                try
                {
                    if (!File.Exists(PreviewFilePath))
                    {
                        img = new Bitmap(fil.FullName);
                        orig = img;
                        ExifReader exifreader = new ExifReader(fil.FullName);
                        switch(exifreader.GetOrientation())
                        {
                            case ExifReader.Orientation.Rotate_Right:
                                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            case ExifReader.Orientation.Rotate_Left:
                                img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                        }
                        // Here rotation comes before resizing, unlike in
                        // MakeThumbnailFromOriginalFile, so Width and Height apply to the upright
                        // image.
                        img = rsz.ResizeImageMinimumSize(new Size(Width, Height), img, ResizeMode.KeepImageRatio, InterpolationMode.Default);
                        SaveJpeg(PreviewFilePath, img, Quality);
                    }
                }
                catch(Exception ex)
                {
                    Debugging Debug = new Debugging();
                    Debug.CatchException("MakePreviewFile()", ex.Message, ex, "Original image probably corrupt or missing", false);
                }
                finally
                {
                    if (img != null) img.Dispose();
                    if (orig != null) orig.Dispose();
                }
            }

        }

        /// <summary>
        /// CropPosition and CropSize are fractions of the source dimensions. For a 1000x800 source,
        /// position (0.1, 0.25) and size (0.5, 0.5) give the source rectangle (100, 200, 500, 400).
        /// </summary>
        public System.Drawing.Image setCropPercent(PointF CropPosition, SizeF CropSize, System.Drawing.Image img_OrgImage, Size NewSize)
        {
            // Calculate Crop and resize
            Resize rsz = new Resize();
            Size tempSize = new Size();
            // The output size is fitted from the whole image's size, not from the crop rectangle,
            // so the cropped region is drawn into a box shaped like the full original.
            tempSize = rsz.GetFittedSize(img_OrgImage.Size, NewSize, ResizeMode.KeepImageRatio);
            System.Drawing.Image ImageVar = new Bitmap(tempSize.Width, tempSize.Height);
            //Create a new image with the required dimensions.
            Graphics g = null;
            g = Graphics.FromImage(ImageVar);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            // The float-to-int casts truncate toward zero, so 0.999 of a 10-pixel width becomes 9.
            int x = (int)(img_OrgImage.Width * (float)CropPosition.X);
            int y = (int)(img_OrgImage.Height * (float)CropPosition.Y);
            int width = (int)(img_OrgImage.Width * (float)CropSize.Width);
            int height = (int)(img_OrgImage.Height * (float)CropSize.Height);

            g.DrawImage(img_OrgImage, new Rectangle(0, 0,
                tempSize.Width, tempSize.Height), new Rectangle(x, y,
                width, height), GraphicsUnit.Pixel);
            g.Save();
            return ImageVar;
        }




        /// <summary>
        /// The row must have ImgCropPosX, ImgCropPosY, ImgCropWidth, ImgCropHeight and ImgRotate
        /// columns, or the DataRow indexer throws. A value that fails isNumeric falls back to 0 for
        /// positions and 1 for sizes, so an empty row crops to the whole image.
        /// </summary>
        public System.Drawing.Image CropAndRotateImage(DataRow dr_Product, System.Drawing.Image img, Size NewSize)
        {

            // ----- Do Crop -----
            
            float ImgCropPosX;
            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropPosX"].ToString(), NumberStyles.AllowDecimalPoint))
            {
                ImgCropPosX = (float)Convert.ToDouble(dr_Product["ImgCropPosX"].ToString());
            }
            else
            {
                ImgCropPosX = 0f;
            }

            float ImgCropPosY;
            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropPosY"].ToString(), NumberStyles.AllowDecimalPoint))
            {
                ImgCropPosY = (float)Convert.ToDouble(dr_Product["ImgCropPosY"].ToString());
            }
            else
            {
                ImgCropPosY = 0f;
            }

            float ImgCropWidth;
            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropWidth"].ToString(), NumberStyles.AllowDecimalPoint))
            {
                ImgCropWidth = (float)Convert.ToDouble(dr_Product["ImgCropWidth"].ToString());
            }
            else
            {
                ImgCropWidth = 1f;
            }

            float ImgCropHeight;
            if (c_ValidationMethods.isNumeric(dr_Product["ImgCropHeight"].ToString(), NumberStyles.AllowDecimalPoint))
            {
                ImgCropHeight = (float)Convert.ToDouble(dr_Product["ImgCropHeight"].ToString());
            }
            else
            {
                ImgCropHeight = 1f;
            }


            // Cropping runs before rotating, so the fractions always refer to the unrotated
            // original.
            img = setCropPercent(new PointF(ImgCropPosX, ImgCropPosY), new SizeF(ImgCropWidth, ImgCropHeight), img, NewSize);

            // ---- Do Rotate -----
            string ImgRotateCode = dr_Product["ImgRotate"].ToString();

            // The codes are compared exactly and case-sensitively; an unknown or empty code leaves
            // the image unrotated, the same as NONE.
            switch (ImgRotateCode)
            {
                case "NONE":
                    break;
                case "CW90":   // Clockwise 90Deg
                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case "CW180":    // Clockwise 180Deg
                    img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case "CW270":    // Clockwise 270Deg        
                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
            return img;
        }
    }

    /// <summary>
    /// Many names are aliases sharing one of the values 0 to 4, so at run time KeepImageRatio,
    /// Automatic and FULLFIT_NOSTREACH are the same value, and a switch can have only one case for
    /// each value.
    /// </summary>
    public enum ResizeMode
    {
        KeepImageRatio = 0,
        FreeResize = 1,
        keepOriginalRatio = KeepImageRatio,
        FULLFIT_NOSTREACH = KeepImageRatio,
        Automatic = KeepImageRatio,
        NORMAL = FreeResize,
        RESIZE = FreeResize,
        EntireImage = FreeResize,
        ResizedWidthHeigth = FreeResize,
        IncludeAllContent = FreeResize,
        DoNotMakeLarger = 2,    // fits inside the size, but a smaller image keeps its own size
        FixedWidth = 3,         // the width is set, the height follows the image's ratio
        TE_SYMMETRIC_CROP = 4   // covers the size, then the overhang is cut evenly from both sides
    }
}
