// Products_partial.cs
using System;
using System.Collections;  // for ArrayList
using System.Data;         // for DataSet
using System.Drawing;      // for Point
using System.IO;           // for FileInfo
using System.Windows.Forms;// for MessageBox

// Project usings
using SoldaRa;
using DebugAndLog;

namespace ClientView
{
    /// <summary>
    /// Helper class for accessing product media and cropping dimensions
    /// </summary>
    internal class ProductData
    {
        /// <summary>
        /// Path of the media XML list; it is read again on every call.
        /// </summary>
        private string str_MediaXmlFile;

        public ProductData(string MediaXmlFile)
        {
            str_MediaXmlFile = MediaXmlFile;
        }

        /// <summary>
        /// Returns rectangle whose location and size define how image should be cropped
        /// </summary>
        public PictureBoxExtra.CropDimensions GetCropDimensions(FileInfo CurrentPhoto)
        {
            // Fractions are kept so the crop fits any displayed size, e.g. X 0.25 on an 800 pixel
            // wide photo starts 200 pixels in.
            PictureBoxExtra.CropDimensions cd = new PictureBoxExtra.CropDimensions();

            FileWriteRead fwr = new FileWriteRead();
            DataSet dsPictures = new DataSet();
            int Index = 0;

            // read crop dimensions from the media file; dimensions are relative and represent 
            // percentage of real width and height of photo  
            dsPictures = fwr.ReadDataSetXmlFile(this.str_MediaXmlFile);
            // Only the first table of the media list is searched.
            DataRowCollection txtRowColl = dsPictures.Tables[0].Rows;
            // find selected photo in dataset
            for (Index = 0; Index < txtRowColl.Count; Index++)
            {
                // Rows match on file name alone; when none matches, Index ends equal to Count and
                // each row lookup below throws.
                if (txtRowColl[Index]["ProductName"].ToString() == CurrentPhoto.Name) break;
            }

            // X coordinate of top left corner
            try
            {
                cd.CP_Percent.X = (float)System.Convert.ToDouble(txtRowColl[Index]["ImgCropPosX"].ToString());
            }
            catch (Exception e)
            {
                // Log it
                Debugging Debugger = new Debugging();
                // Each value is parsed and logged on its own, so one bad field does not reset the
                // others.
                Debugger.CatchException("GetCropDimensions", e.Message, e);

                // Fallbacks 0, 0, 1, 1 together select the whole photo.
                cd.CP_Percent.X = 0;
            }

            // Y coordinate of top left corner
            try
            {
                cd.CP_Percent.Y = (float)System.Convert.ToDouble(txtRowColl[Index]["ImgCropPosY"].ToString());
            }
            catch (Exception e)
            {
                // Log it
                Debugging Debugger = new Debugging();
                Debugger.CatchException("GetCropDimensions", e.Message, e);

                cd.CP_Percent.Y = 0;
            }

            // width
            try
            {
                cd.CS_Percent.Width = (float)System.Convert.ToDouble(txtRowColl[Index]["ImgCropWidth"].ToString());
            }
            catch (Exception e)
            {
                // Log it
                Debugging Debugger = new Debugging();
                Debugger.CatchException("GetCropDimensions", e.Message, e);

                // A fallback of 1 is the full width, not one pixel.
                cd.CS_Percent.Width = 1;
            }

            // height
            try
            {
                cd.CS_Percent.Height = (float)System.Convert.ToDouble(txtRowColl[Index]["ImgCropHeight"].ToString());
            }
            catch (Exception e)
            {
                // Log it
                Debugging Debugger = new Debugging();
                Debugger.CatchException("GetCropDimensions", e.Message, e);

                cd.CS_Percent.Height = 1;
            }
            return cd;
        }

        /// <summary>
        /// Returns the photo that lies Step positions away from the current one in the media file
        /// </summary>
        public FileInfo FindPhoto(FileInfo CurrentPhoto, int Step, string ImageLocation)
        {
            FileWriteRead fwr = new FileWriteRead();
            DataSet dsPictures = new DataSet();
            int Index = 0;
            bool Error = false;

            // read photo src from the media file 
            dsPictures = fwr.ReadDataSetXmlFile(this.str_MediaXmlFile);
            FileInfo CurrentSelPic;
            // find selected photo in dataset
            DataRowCollection txtRowColl = dsPictures.Tables[0].Rows;
            for (Index = 0; Index < txtRowColl.Count; Index++)
            {
                if (txtRowColl[Index]["ProductName"].ToString() == CurrentPhoto.Name) break;
            }

            // The target must fall inside the list; e.g. with 10 rows, Index 9 and Step 1 give 10,
            // which goes to the end-of-list message.
            if ((Index + Step) < txtRowColl.Count && (Index + Step) > -1)
            {
                Index += Step;

                // check whether this is last one in dataset
                if (Index > txtRowColl.Count - 1)
                {
                    MessageBox.Show("This is last photo", "Final photo has been reached");
                    Error = true;
                    Index -= Step;
                }
                // check whether this is first one in dataset
                if (Index < 0)
                {
                    MessageBox.Show("This is first photo", "First photo has been reached");
                    Error = true;
                    Index -= Step;
                }
                if (!Error)
                { string tempSrc = txtRowColl[Index]["HddFullFileName"].ToString();
                } 
            } else
            {
                // When the current photo is missing, Index equals Count, so a forward step reports
                // the last photo while Step -1 lands on the last row.
                if (Index + Step > txtRowColl.Count - 1)
                {
                    MessageBox.Show("This is last photo", "Final photo has been reached");
                    Error = true;
                }
                // check whether this is first one in dataset
                if ((Index + Step) < 0)
                {
                    MessageBox.Show("This is first photo", "First photo has been reached");
                    Error = true;
                }
            }
            // On success the file is rebuilt from ImageLocation plus the row's ProductName;
            // ImageLocation must not already end with a backslash.
            if (!Error)
            {
                CurrentSelPic = new FileInfo(ImageLocation + "\\" + txtRowColl[Index]["ProductName"].ToString());
            } else
            {
                // At either end the caller gets back the same FileInfo it passed in, after the
                // user has seen a message.
                CurrentSelPic = CurrentPhoto;
            }
            return CurrentSelPic;
        }
    }
}
