/*
 * Helpers for a multi-product ordering feature, working over `System.Data` tables and
 * `System.Drawing` images. The table methods filter rows with string-built `DataTable.Select`
 * expressions and read integer columns by casting. The image methods load a file, shrink it with
 * `ImageControls.Resize`, and stamp a centered label on it over stacked shaded boxes.
 * `CreateCollage` then lays such images out three per row, with a caption taken from each image's
 * `Tag`.
 */
using System.Data;

namespace MultiProduct
{
    public class MultiProductHelper
    {
        /// <summary>
        /// Removes rows that repeat a value in `Column`, changing and returning the same table, and
        /// keeps one row per value. Each pass selects all rows matching the current row's value,
        /// deletes the second match and calls `AcceptChanges`. That removes the row from `Rows`, so
        /// the loop breaks and rescans from the top rather than enumerating a changed collection.
        /// For example, three rows with value 5 take three passes: two deletions, then a clean pass
        /// that ends the loop.
        /// </summary>
        public DataTable DistinctDataTable(DataTable DataBase, string Column)
        {
            bool UnfilteredTable;
            do
            {
                UnfilteredTable = true;
                int ProdID;
                System.Data.DataRow[] drID;
                foreach (DataRow Row in DataBase.Rows)
                {
                    // The column must hold an int, or this cast throws.
                    ProdID = (int)Row[Column];
                    drID = (DataBase.Select(Column + " = " + ProdID)) as System.Data.DataRow[];

                    if (drID.Length > 1)
                    {
                        drID[1].Delete();
                        DataBase.AcceptChanges();
                        UnfilteredTable = false;
                        break;
                    }
                }
            } while (UnfilteredTable == false);
            return DataBase;
        }

        /// <summary>
        /// Returns each distinct `MultiProductID` among the customer's rows, in first-seen order.
        /// `IDs` is sized to the matching row count as an upper bound and then trimmed to `j`. For
        /// example, rows with IDs 7, 7, 9 fill `IDs` as [7, 9, 0] with `j` = 2, giving [7, 9].
        /// </summary>
        public int[] GetDistinctProductIDs(DataTable DataBase, int CustomerID)
        {
            System.Data.DataRow[] drow = (DataBase.Select("CustomerID = " + CustomerID)) as System.Data.DataRow[];
            int totalrows = drow.Length;
            int[] IDs = new int[totalrows];
            int j = 0;
            int rows,nRows;
            for (rows = 0; rows < totalrows; rows++)
            {
                nRows = (int)drow[rows]["MultiProductID"];
                if (MultiProductIDUnique(IDs, nRows) == true)
                {
                    IDs[j] = nRows;
                    j++;

                }
            }
            int[] ids = new int[j];
            for (int i = 0; i < j; i++)
            {
                ids[i] = IDs[i];
            }
            return ids;
        }

        /// <summary>
        /// True when the first row matching `ProductOptionID` allows more than one photo. If no row
        /// matches, `drow[0]` throws `IndexOutOfRangeException`.
        /// </summary>
        public bool IsMultiProduct(DataTable ProductOption, int ProductOptionID)
        {
            System.Data.DataRow[] drow = (ProductOption.Select("ProductOptionID = " + ProductOptionID.ToString())) as System.Data.DataRow[];

            if (((int)drow[0]["MaxPhotos"]) > 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Linear scan over the whole array, including slots not yet filled.
        /// </summary>
        private bool MultiProductIDUnique(int[] IDs, int MultiProductID)
        {
            foreach (int i in IDs)
            {
                if (i == MultiProductID)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a thumbnail from the file at `ImagePath` and overlays `ImageText` in a centered
        /// box. The caller owns and must dispose the returned image.
        /// </summary>
        public System.Drawing.Image MultiProductImage(string ImageText, string ImagePath, System.Drawing.Size ThumbSize)
        {
            System.Drawing.Image bmp;

            ImageControls.Resize resize = new ImageControls.Resize();
            System.Drawing.Image src = new System.Drawing.Bitmap(ImagePath);
            bmp = resize.ResizeImageMaximumSize(ThumbSize, (System.Drawing.Bitmap)src, ImageControls.ResizeMode.RESIZE,
              System.Drawing.Drawing2D.InterpolationMode.Low);
            // The resizer may return the very bitmap it was given, so the source is disposed only
            // when a new image came back.
            if (!ReferenceEquals(bmp, src)) src.Dispose();
            System.Drawing.Graphics grp = System.Drawing.Graphics.FromImage(bmp);

            System.Drawing.Font f = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            var stringSize = grp.MeasureString(ImageText, f);

            // Center align
            var x = (int)((bmp.Width - stringSize.Width) / 2);
            // Example: a 100-pixel-wide thumbnail and text 40 pixels wide give x = 30. Height is
            // centered the same way.
            var y = (int)((bmp.Height / 2) - stringSize.Height / 2);

            // The two darker rectangles start one pixel up-left and are slightly larger than the
            // light box drawn last. Together they leave a thin dark border around the label.
            using (var br1 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(34, 34, 34))) grp.FillRectangle(br1, new System.Drawing.Rectangle(x - 1, y - 1, (int)(stringSize.Width + 4), (int)(stringSize.Height + 4)));
            using (var br2 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(64, 64, 64))) grp.FillRectangle(br2, new System.Drawing.Rectangle(x - 1, y - 1, (int)(stringSize.Width + 3), (int)(stringSize.Height + 3)));
            using (var br3 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(180, 180, 180))) grp.FillRectangle(br3, new System.Drawing.Rectangle(x, y, (int)stringSize.Width + 2, (int)stringSize.Height + 2));
            grp.DrawString(ImageText, f, b, x, y);
            grp.Dispose();
            f.Dispose();
            b.Dispose();

            return bmp;
        }

        /// <summary>
        /// Same thumbnail and label as the other overload, but the text is generated as a count.
        /// For example, 3 current, 5 max and 2 min gives "3/5" over "Min 2". The inner box turns
        /// pink when `CurrentImages` is below `MinImages`.
        /// </summary>
        public System.Drawing.Image MultiProductImage(int MaxImages, int MinImages, int CurrentImages, string ImagePath, System.Drawing.Size ThumbSize)
        {
            string ImageText = CurrentImages + "/" + MaxImages + "\r\nMin " + MinImages;
            System.Drawing.Color rectColor;
            if (CurrentImages < MinImages)
            {
                rectColor = System.Drawing.Color.Pink;
            }
            else
            {
                rectColor = System.Drawing.Color.FromArgb(180, 180, 180);
            }
            System.Drawing.Image bmp;

            ImageControls.Resize resize = new ImageControls.Resize();
            System.Drawing.Image src = new System.Drawing.Bitmap(ImagePath);
            bmp = resize.ResizeImageMaximumSize(ThumbSize, (System.Drawing.Bitmap)src, ImageControls.ResizeMode.RESIZE,
              System.Drawing.Drawing2D.InterpolationMode.Low);
            if (!ReferenceEquals(bmp, src)) src.Dispose();
            System.Drawing.Graphics grp = System.Drawing.Graphics.FromImage(bmp);

            System.Drawing.Font f = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            var stringSize = grp.MeasureString(ImageText, f);

            // Center align
            var x = (int)((bmp.Width - stringSize.Width) / 2);
            var y = (int)((bmp.Height / 2) - stringSize.Height / 2);

            grp.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(34, 34, 34)), new System.Drawing.Rectangle(x - 1, y - 1, (int)(stringSize.Width + 4), (int)(stringSize.Height + 4)));
            grp.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(64, 64, 64)), new System.Drawing.Rectangle(x - 1, y - 1, (int)(stringSize.Width + 3), (int)(stringSize.Height + 3)));
            grp.FillRectangle(new System.Drawing.SolidBrush(rectColor), new System.Drawing.Rectangle(x, y, (int)stringSize.Width + 2, (int)stringSize.Height + 2));
            grp.DrawString(ImageText, f, b, x, y);
            grp.Dispose();
            f.Dispose();
            b.Dispose();

            return bmp;
        }

        /// <summary>
        /// Tiles `Images` into a grid with fixed-size cells. Each image is drawn unscaled, with its
        /// `Tag` text drawn below it. Every image needs a non-null `Tag`, since `ToString` is
        /// called on it.
        /// </summary>
        public System.Drawing.Image CreateCollage(System.Drawing.Image[] Images)
        {
            //INIT VARS
            int IMAGESPACING = 5;
            int IMAGEPADDINGY = 5;
            int TEXTSIZE = 14;
            System.Drawing.Font F = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, TEXTSIZE, System.Drawing.FontStyle.Bold);

            int maxWidth = 0;
            int maxHeight = 0;

            int MAX_IMAGES_PER_ROW = 3;

            //LOOP THROUGH EACH OF
            //THE IMAGES TO DETERMINE
            //THE LARGEST IMAGE'S SIZE
            foreach (System.Drawing.Image Image in Images)
            {
                //CHECK WIDTH
                if (Image.Width > maxWidth)
                    maxWidth = Image.Width;

                //CHECK HEIGHT
                if (Image.Height > maxHeight)
                    maxHeight = Image.Height;
            }
            //ADD SOME PIXELS FOR SPACING
            maxWidth += IMAGESPACING;
            // Each cell is as wide as the widest image plus spacing and as tall as the tallest
            // image plus padding and one line of caption text.
            maxHeight += IMAGEPADDINGY + F.Height;

            // Ceiling division: 7 images give (6 / 3) + 1 = 3 rows. An empty array gives -1 / 3 =
            // 0 under truncation, so one row.
            int rows = ((Images.Length - 1) / MAX_IMAGES_PER_ROW) + 1;

            //SET UP THE SIZE OF THE IMAGE
            System.Drawing.Size size = new System.Drawing.Size(maxWidth * MAX_IMAGES_PER_ROW, maxHeight * rows);

            // The width is always three cells, even when fewer than three images are passed.
            System.Drawing.Image bmp = new System.Drawing.Bitmap(size.Width, size.Height);

            System.Drawing.Graphics grp = System.Drawing.Graphics.FromImage(bmp);

            //NOW LOOP THROUGH AND DRAW ALL OF THE IMAGES
            int x = 0, y = 0;
            for (int i = 0; i < Images.Length; i++)
            {
                // `IMAGESPACING / 2` is integer division, so each image sits 2 pixels in from its
                // cell's left and top edges.
                grp.DrawImageUnscaled(Images[i], (x * maxWidth) + IMAGESPACING / 2, (y * maxHeight) + IMAGEPADDINGY / 2);

                int stringx = (x * maxWidth) + ((int)(Images[i].Width - grp.MeasureString(Images[i].Tag.ToString(), F).Width / 2) - (int)(grp.MeasureString(Images[i].Tag.ToString(), F).Width / 2));
                // The caption starts directly under the image's own height, not under the tallest
                // image in the row.
                int stringy = (y * maxHeight) + Images[i].Height + IMAGEPADDINGY / 2;


                grp.DrawString(Images[i].Tag.ToString(), F, new System.Drawing.SolidBrush(System.Drawing.Color.Silver),
                new System.Drawing.PointF(stringx, stringy));
                // `x` counts columns and wraps to 0 after the third image, moving `y` down one
                // row.
                x++;

                if (x == MAX_IMAGES_PER_ROW)
                {
                    x = 0;
                    y++;
                }
            }

            return bmp;
        }
    }
}
