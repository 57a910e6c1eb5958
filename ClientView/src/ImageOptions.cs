/*
 * Edits, stores and applies a table of placement options for fitting a photo into a template
 * image. The constructor loads options.xml from the working directory if it exists; otherwise it
 * builds an empty table with the schema from GetDataTable. The grid is bound to that table, so
 * grid edits change ds_Options directly. The Done button writes the whole dataset back to the
 * file. CreateOptionPreview reads one row's centre, size and template path, resizes the photo to
 * fit that size, and draws it under the template.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ImageControls;
using SoldaRa;

namespace ClientView
{
    public partial class ImageOptions : Form
    {
        //Opertions structure
        public string TableName="Options";
        /// <summary>
        /// These column names are used both to build the schema and to look up values in
        /// CreateOptionPreview. Renaming one breaks lookups against a saved options.xml that still
        /// uses the old name, because the DataRow indexer throws for an unknown column.
        /// </summary>
        public string TemplateImageFile = "TemplateImageFile";
        public string ActiveOption = "ActiveOption";
        public string PortraitOrientation = "PortraitOrientation";
        public string LandscapeOrientation = "LandscapeOrientation";
        public string LayInCntr_X = "LayInCntr_X";
        public string LayInCntr_Y = "LayInCntr_Y";
        public string LayInHeight = "LayInHeight";
        public string LayInWidth = "LayInWidth";
        public string OptionName = "OptionName";
        public string OptionDescription = "OptionDescription";
        public string OptionPrice = "OptionPrice";
        public string ShowPrice = "ShowPrice";


        /// <summary>
        /// Holds a single table named TableName, whether it was read from XML or built fresh.
        /// </summary>
        private DataSet ds_Options = new DataSet();
        private string str_OptionsFileName = "options.xml";
        private string str_OptionsFullFileName = "";
        Resize c_Resize = new Resize();
        FileWriteRead c_FileWriteRead = new FileWriteRead();


        public ImageOptions()
        {
            InitializeComponent();
            // The path is built from the current working directory at construction. Setting
            // OptionsFullFileName later only changes where Done saves, since loading has already
            // happened.
            OptionsFullFileName = Directory.GetCurrentDirectory() + "\\" + str_OptionsFileName;
            if (File.Exists(OptionsFullFileName))
                ds_Options =  c_FileWriteRead.ReadDataSetXmlFile(OptionsFullFileName);
            else 
            {
                DataTable t = new DataTable(TableName);
                t = GetDataTable();
                // A freshly built table has columns but no rows, so the grid starts empty.
                ds_Options.Tables.Add(t);
 
            }


            // Binding to the live table means rows added in the grid or by AddEmptyRow are the
            // same rows GetOptions returns.
            dgv_Options.DataSource = ds_Options.Tables[TableName];
        }

        /// <summary>
        /// Every column of the new row is DBNull. Calling CreateOptionPreview on such a row throws
        /// at the int casts until the numeric cells are filled in.
        /// </summary>
        public void AddEmptyRow()
        {
            DataRow dr;
            dr = ds_Options.Tables[TableName].NewRow();
            ds_Options.Tables[TableName].Rows.Add(dr);
        }

        /// <summary>
        /// Column order here sets the grid's column order for a new table.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable dtOptions = new DataTable(TableName);


            //Create the columns
            DataColumn dcTemplateImageFile = new DataColumn(TemplateImageFile, System.Type.GetType("System.String"));
            DataColumn dcActiveOption = new DataColumn(ActiveOption, System.Type.GetType("System.Boolean"));
            DataColumn dcPortraitOrientation = new DataColumn(PortraitOrientation, System.Type.GetType("System.Boolean"));
            DataColumn dcLandscapeOrientation = new DataColumn(LandscapeOrientation, System.Type.GetType("System.Boolean"));
            DataColumn dcLayInCntr_X = new DataColumn(LayInCntr_X, System.Type.GetType("System.Int32"));
            DataColumn dcLayInCntr_Y = new DataColumn(LayInCntr_Y, System.Type.GetType("System.Int32"));
            DataColumn dcLayInHeight = new DataColumn(LayInHeight, System.Type.GetType("System.Int32"));
            DataColumn dcLayInWidth = new DataColumn(LayInWidth, System.Type.GetType("System.Int32"));
            DataColumn dcOptionName = new DataColumn(OptionName, System.Type.GetType("System.String"));
            DataColumn dcOptionDescription = new DataColumn(OptionDescription, System.Type.GetType("System.String"));
            DataColumn dcOptionPrice = new DataColumn(OptionPrice, System.Type.GetType("System.Double"));
            DataColumn dcShowPrice = new DataColumn(ShowPrice, System.Type.GetType("System.Boolean"));

            //Add the columns to the datatable
            dtOptions.Columns.Add(dcTemplateImageFile);
            dtOptions.Columns.Add(dcActiveOption);
            dtOptions.Columns.Add(dcPortraitOrientation);
            dtOptions.Columns.Add(dcLandscapeOrientation);
            dtOptions.Columns.Add(dcLayInCntr_X);
            dtOptions.Columns.Add(dcLayInCntr_Y);
            dtOptions.Columns.Add(dcLayInHeight);
            dtOptions.Columns.Add(dcLayInWidth);
            dtOptions.Columns.Add(dcOptionName);
            dtOptions.Columns.Add(dcOptionDescription);
            dtOptions.Columns.Add(dcOptionPrice);
            dtOptions.Columns.Add(dcShowPrice);

            return dtOptions;

        }

        public DataTable GetOptions()
        {
            return ds_Options.Tables[TableName];
       }



        /// <summary>
        /// Example: LayInCntr 400,300 and a photo resized to 200x100 give a draw origin of
        /// 400-100=300 and 300-50=250, so the photo is centred on the point. OptionIndex must be a
        /// valid row index.
        /// </summary>
        public Image CreateOptionPreview(int OptionIndex, FileInfo fi_File)
        {
            DataTable dt = GetOptions();
            int x = (int)dt.Rows[OptionIndex][LayInCntr_X];
            int y = (int)dt.Rows[OptionIndex][LayInCntr_Y];
            int height = (int)dt.Rows[OptionIndex][LayInHeight];
            int width = (int)dt.Rows[OptionIndex][LayInWidth];
            string imn = dt.Rows[OptionIndex][TemplateImageFile].ToString();
            Graphics g = null;

            // Image.FromFile keeps each file open until the image is disposed.
            Image imgPhotoToInsert = Image.FromFile(fi_File.FullName);
            Image imgPaste = Image.FromFile(dt.Rows[OptionIndex][TemplateImageFile].ToString());

            // The canvas takes the template's size, so the preview always matches the template's
            // dimensions.
            Image imgTmp = new Bitmap(imgPaste.Width, imgPaste.Height);
            g = Graphics.FromImage(imgTmp);

            Size FitInSize = new Size(width, height);

            Image imgResized = c_Resize.ResizeImageMaximumSize(FitInSize, (Bitmap)imgPhotoToInsert, ResizeMode.ResizedWidthHeigth, InterpolationMode.Default);
            // The resizer may hand back the same instance. Disposing it in that case would destroy
            // the image about to be drawn.
            if (!ReferenceEquals(imgResized, imgPhotoToInsert))
                imgPhotoToInsert.Dispose();
            imgPhotoToInsert = imgResized;

            // Integer division rounds down, so an odd width or height shifts the photo half a
            // pixel left or up.
            g.DrawImage(imgPhotoToInsert, new Point(x - (int)(imgPhotoToInsert.Width / 2), y - (int)(imgPhotoToInsert.Height / 2)));
            // The template is drawn last and covers the photo. Only its transparent pixels let the
            // photo show through.
            g.DrawImage(imgPaste, new Point(0, 0));
            g.Save();
            imgPhotoToInsert.Dispose();
            imgPaste.Dispose();
            // The caller owns the returned bitmap and must dispose it.
            return imgTmp;
        }

        public string OptionsFullFileName
        {
            get 
            {
                return str_OptionsFullFileName;
            }
            set 
            {
                str_OptionsFullFileName = value;
            }
        }

        private void btn_Done_Click(object sender, EventArgs e)
        {
            // Writing the schema keeps the Boolean, Int32 and Double column types when the file is
            // read back in the constructor.
            c_FileWriteRead.WriteDataSetXmlFile(ds_Options, OptionsFullFileName, XmlWriteMode.WriteSchema);
            this.Close();
        }
    }
}
